// The site's own script: the functions that the controls' emitted scripts call.

// The pickers' dates are yyyy/mm/dd, the form the ROC conversions split.
$.datepicker.setDefaults({ dateFormat: 'yy/mm/dd' });

// A z-index above every element of the top page.
function getMaxZindex() {
    var iMax = 0;
    top.$('*').each(function () {
        var iZ = parseInt(top.$(this).css('z-index'), 10);
        if (iZ > iMax) iMax = iZ;
    });
    return iMax + 1;
}

// True while an alert, confirm or picker of the dialog control is open.
function isDialogOpen() {
    return top.$('input[id*=hidOpen]').val() == 'open';
}

// The dialog control's loading overlay.
function showBlockUI() {
    top.$('input[id*=openBlockUI]').click();
}

function closeBlockUI() {
    top.$('input[id*=closeBlockUI]').click();
}

function getBrowserHeight() {
    return top.$(top).height();
}

function getBrowserWidth() {
    return top.$(top).width();
}

function getFullCookieName(sName) {
    return sName;
}

function Right(sText, iLength) {
    return sText.substr(sText.length - iLength);
}

// The text box of the picker that the dialog control has open: the one before its icon.
function getPickerField() {
    var sFrame = top.$('input[id*=hidFrame]').val();
    var $doc = sFrame != '' ? top.$('iframe[name=' + sFrame + ']').contents() : top.$(top.document);
    return $doc.find('#' + top.$('input[id*=hidTrigger]').val()).prevAll('input:text:first');
}

// Writes a picked value into the field and closes the picker through its overlay.
function setPickerValue(sValue) {
    getPickerField().val(sValue).focus().blur();
    top.$('.blockOverlay').click();
}

// The close button sId of an inline picker (which has none of its own), added to its button panel once.
function getCloseButton($picker, sId) {
    if ($picker.find('#' + sId).length == 0) {
        $picker.find('.ui-datepicker-buttonpane').append('<button type="button" id="' + sId + '" class="ui-state-default ui-priority-primary ui-corner-all">' + $.datepicker._defaults.closeText + '</button>');
    }
    return $picker.find('#' + sId);
}

// The year-month picker: the inline datepicker without its day grid, and a close button that
// writes the shown year and month (ROC years for RocYM) into the field. Redone after each redraw.
function setYMClose() {
    var $picker = top.$('#divYMpicker');
    $picker.find('.ui-datepicker-calendar').hide();
    getCloseButton($picker, 'btnYMClose').off('click').click(function () {
        var iYear = parseInt($picker.find('select.ui-datepicker-year').val(), 10);
        var sMonth = Right('0' + (parseInt($picker.find('select.ui-datepicker-month').val(), 10) + 1), 2);
        var sYear = top.$('input[id*=hidType]').val() == 'RocYM' ? Right('000' + (iYear - 1911), 3) : iYear + '';
        setPickerValue(sYear + '/' + sMonth);
    });
    $picker.off('change.ym click.ym').on('change.ym click.ym', function () { setTimeout(setYMClose, 0); });
}

// The time picker: a close button that writes the shown time into the field.
function setClockClose() {
    var $picker = top.$('#divTimepicker');
    getCloseButton($picker, 'btnClockClose').off('click').click(function () {
        setPickerValue($picker.find('.ui_tpicker_time').text());
    });
}

// Hands the clicked icon of a datetimepicker to the dialog control's picker: the icon's id, the
// frame it is in, where to open and its year range; then clicks the picker's open button.
function openPicker($icon, x, y, sOpenId) {
    top.$('input[id*=hidTrigger]').val($icon.attr('id'));
    top.$('input[id*=hidFrame]').val(window != top ? window.name : '');
    top.$('input[id*=hidDatepickerX]').val(x);
    top.$('input[id*=hidDatepickerY]').val(y + $icon.height());
    top.$('input[id*=hidRegion]').val($icon.attr('beforeYears') + ',' + $icon.attr('afterYears'));
    top.$('input[id*=hidType]').val($icon.prevAll('input:text:first').attr('sType'));
    top.$('input[id*=' + sOpenId + ']').click();
}

function datepicker($icon, x, y) {
    openPicker($icon, x, y, 'openCalendar');
}

function ympicker($icon, x, y) {
    openPicker($icon, x, y, 'openYMCalendar');
}

function timepicker($icon, x, y, sInterval) {
    top.$('input[id*=hidInterval]').val(sInterval);
    openPicker($icon, x, y, 'openClock');
}

// Restarts the idle timer of the session: when it runs out the page is loaded again, and the
// larger system's sign-in takes over.
function setDefaultTimeOut(iMilliseconds) {
    clearTimeout(top.iIdleTimer);
    top.iIdleTimer = setTimeout(function () { top.location.reload(); }, iMilliseconds);
}

// Gives the buttons of content just loaded into a tab the jQuery UI look.
function setControl() {
    $('input:button, input:submit').button();
}

function browserType() {
    var sAgent = navigator.userAgent.toLowerCase();
    if (sAgent.indexOf('opera') > -1 || sAgent.indexOf('opr/') > -1) return 'opera';
    if (sAgent.indexOf('chrome') > -1) return 'chrome';
    if (sAgent.indexOf('safari') > -1) return 'safari';
    if (sAgent.indexOf('firefox') > -1) return 'firefox';
    return 'msie';
}
