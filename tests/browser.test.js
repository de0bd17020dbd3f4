// The controls in headless Chromium against the running site (SITE_URL); test.sh starts it.
const test = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');

const SITE = process.env.SITE_URL || 'http://127.0.0.1:8080/';
let browser;

test.before(async () => {
	browser = await chromium.launch({ executablePath: '/usr/bin/chromium', args: ['--no-sandbox', '--disable-gpu', '--disable-quic',
		'--no-first-run', '--disable-background-networking', '--disable-component-update', '--disable-sync'] });
});
test.after(() => browser.close());

// A signed-in page of the site; its script errors are gathered in page.errors.
async function open(sPath) {
	const page = await browser.newPage();
	page.errors = [];
	page.on('pageerror', e => page.errors.push(e.message));
	page.on('console', m => { if (m.type() == 'error' && !/favicon/.test(m.location().url)) page.errors.push(m.text()); });
	await page.goto(SITE + 'SignIn.axd?user=u1&group=G01&ReturnUrl=' + encodeURIComponent('/' + sPath));
	return page;
}

async function closed(page) {
	await page.waitForSelector('.blockUI', { state: 'detached' });
	assert.strictEqual(await page.inputValue('#ctl00_Main_ucDialog_hidOpen'), 'close');
}

test('the pickers write what is picked into the box', async () => {
	const page = await open('Default.aspx');
	const box = sId => '#ctl00_Main_' + sId + '_datetimepicker';
	const icon = sId => '#ctl00_Main_' + sId + '_imgDatetimepicker';

	await page.fill(box('dtpRocDate'), '113/03/01');
	await page.click(icon('dtpRocDate'));
	await page.click('#divDatepicker a:text-is("5")');
	assert.strictEqual(await page.inputValue(box('dtpRocDate')), '113/03/05');
	await closed(page);

	await page.fill(box('dtpAdDate'), '2024/03/01');
	await page.click(icon('dtpAdDate'));
	await page.click('#divDatepicker a:text-is("9")');
	assert.strictEqual(await page.inputValue(box('dtpAdDate')), '2024/03/09');
	await closed(page);

	await page.click(icon('dtpRocYM'));
	await page.selectOption('#divYMpicker select.ui-datepicker-month', '5');
	await page.click('#btnYMClose');
	assert.strictEqual(await page.inputValue(box('dtpRocYM')), '113/06');
	await closed(page);

	await page.fill(box('dtpTime'), '08:40');
	await page.click(icon('dtpTime'));
	await page.focus('#divTimepicker .ui_tpicker_minute .ui-slider-handle');
	await page.keyboard.press('ArrowRight');
	await page.click('#btnClockClose');
	assert.strictEqual(await page.inputValue(box('dtpTime')), '08:50');
	await closed(page);
	assert.deepStrictEqual(page.errors, []);
});

test('alert opens and closes, confirm OK re-clicks its trigger and Cancel does not', async () => {
	const page = await open('Default.aspx');
	await page.click('#btnAlert');
	await page.waitForSelector('.blockMsg:has-text("這是提示訊息")');
	await page.click('#ctl00_Main_ucDialog_closeAlert');
	await closed(page);

	await page.click('#ctl00_Main_btnSave');
	await page.click('#ctl00_Main_ucDialog_confirmCancel');
	await closed(page);
	assert.strictEqual(await page.inputValue('#ctl00_Main_ucDialog_hidConfirm'), 'false');
	assert.strictEqual(await page.textContent('#ctl00_Main_lblResult'), '');

	await page.click('#ctl00_Main_btnSave');
	await Promise.all([page.waitForNavigation(), page.click('#ctl00_Main_ucDialog_confirmOK')]);
	assert.strictEqual(await page.textContent('#ctl00_Main_lblResult'), '已存檔：20240305 1130305 11303 1230');
	assert.deepStrictEqual(page.errors, []);
});

test('tabs load under the overlay, the accordion opens, the drop-down remembers the page', async () => {
	const page = await open('Default.aspx');
	await page.waitForSelector('text=基本資料 (T01)');
	await page.evaluate(() => new MutationObserver(() => { window.bBlocked = window.bBlocked || $('.blockUI').length > 0; })
		.observe(document.body, { childList: true }));
	await page.click('a:text-is("明細資料")');
	await page.waitForSelector('text=明細資料 (T02)');
	assert.ok(await page.evaluate(() => window.bBlocked));
	await page.waitForSelector('.blockUI', { state: 'detached' });

	assert.ok(!await page.isVisible('text=點選圖示選擇日期、年月或時間。'));
	await page.click('a:text-is("使用說明")');
	await page.waitForSelector('text=點選圖示選擇日期、年月或時間。', { state: 'visible' });

	await page.click('a.ui-selectmenu');
	await Promise.all([page.waitForURL(/Example2\.aspx$/), page.click('ul.ui-selectmenu-menu a:text-is("第二版範例")')]);
	await page.goto(SITE + 'Default.aspx');
	assert.match(page.url(), /Example2\.aspx$/);
	assert.deepStrictEqual(page.errors, []);
});

test('second editions: alert and confirm dialogs, tab strip loading its URLs', async () => {
	const page = await open('Example2.aspx');
	await page.evaluate(() => openAlert());
	await page.waitForSelector('#divAlertDialog:visible');
	assert.match(await page.textContent('#pAlertMsg'), /提示訊息/);
	assert.match(await page.textContent('#pTimerMsg'), /5秒/);
	await page.evaluate(() => closeAlert());
	await page.waitForSelector('#divAlertDialog', { state: 'hidden' });

	await page.click('input[value="確認訊息"]');
	await page.waitForSelector('#divConfirmDialog:visible');
	assert.strictEqual(await page.textContent('#pConfirmMsg'), '確定要執行嗎？');
	assert.ok(await page.isVisible('#confirmCancel'));
	await page.click('#confirmOK');
	await page.waitForSelector('#divConfirmDialog', { state: 'hidden' });

	await page.waitForSelector('#divTabs >> text=明細資料 (T02)');
	await page.click('#divTabs a:has-text("基本資料")');
	await page.waitForSelector('#divTabs >> text=基本資料 (T01)');
	assert.deepStrictEqual(page.errors, []);
});

test('jQuery UI 1.8 tab options: ?select=, the remembered tab, the load-error text, sSelectedIndex', async () => {
	const page = await open('Default.aspx?select=T02');
	const active = async () => (await page.textContent('li.ui-tabs-active')).trim();
	await page.waitForSelector('text=明細資料 (T02)');
	assert.strictEqual(await active(), '明細資料');

	await page.goto(SITE + 'Default.aspx');
	await page.waitForSelector('text=基本資料 (T01)');
	await page.click('a:text-is("明細資料")');
	await page.waitForSelector('text=明細資料 (T02)');
	await page.goto(SITE + 'Default.aspx');
	await page.waitForSelector('text=明細資料 (T02)');
	assert.strictEqual(await active(), '明細資料');

	await page.goto(SITE + 'TestPages/Tab.aspx?name=A,B&url=/Programs/T01.html,/Programs/Missing.html');
	await page.click('a:text-is("B")');
	await page.waitForSelector('text=無法連結此網頁');
	assert.strictEqual(await page.textContent('div.ui-tabs-panel:visible'), '無法連結此網頁');

	await page.goto(SITE + 'Example2.aspx');
	await page.waitForSelector('#divTabs >> text=明細資料 (T02)');
	assert.strictEqual(await active(), '明細資料');
	assert.deepStrictEqual(page.errors.filter(s => !/404/.test(s)), []);
});
