-- Schema and seed data of the Core database (SQLite); start.sh makes App_Data/Core.db from it.
CREATE TABLE SYS_PGM (
	PGM_ID TEXT PRIMARY KEY,
	PGM_NAME TEXT NOT NULL,
	PGM_URL TEXT,
	PGM_PARENT TEXT,
	PGM_SYSTYPE TEXT NOT NULL,
	PGM_KIND INTEGER NOT NULL DEFAULT 1,
	PGM_ENABLED TEXT NOT NULL DEFAULT 'y',
	PGM_TESTING TEXT NOT NULL DEFAULT '0',
	PGM_ORDER INTEGER
);
CREATE TABLE SYS_PGMGRP (
	PG_SYSTYPE TEXT NOT NULL,
	PG_GRPID TEXT NOT NULL,
	PG_PGMID TEXT NOT NULL,
	PRIMARY KEY (PG_SYSTYPE, PG_GRPID, PG_PGMID)
);
-- M01: a menu of several pages; M02: a menu of one; T01-T06: the tabs of P01, one a rule.
INSERT INTO SYS_PGM VALUES ('M01', '共用作業', NULL, NULL, 'WEB', 1, 'y', '0', 1);
INSERT INTO SYS_PGM VALUES ('P01', '元件範例', '~/Default.aspx', 'M01', 'WEB', 1, 'y', '0', 1);
INSERT INTO SYS_PGM VALUES ('P02', '第二版範例', '~/Example2.aspx', 'M01', 'WEB', 1, 'y', '0', 2);
INSERT INTO SYS_PGM VALUES ('P03', '系統管理', '~/Programs/P03.html', 'M01', 'WEB', 2, 'y', '0', 3);
INSERT INTO SYS_PGM VALUES ('M02', '報表作業', NULL, NULL, 'WEB', 1, 'y', '0', 2);
INSERT INTO SYS_PGM VALUES ('R01', '月報表', '~/Programs/R01.html', 'M02', 'WEB', 1, 'y', '0', 1);
INSERT INTO SYS_PGM VALUES ('T01', '基本資料', '~/Programs/T01.html', 'P01', 'WEB', 1, 'y', '0', 1);
INSERT INTO SYS_PGM VALUES ('T02', '明細資料', '~/Programs/T02.html', 'P01', 'WEB', 1, 'y', '0', 2);
INSERT INTO SYS_PGM VALUES ('T03', '權限設定', '~/Programs/T03.html', 'P01', 'WEB', 2, 'y', '0', 3);
INSERT INTO SYS_PGM VALUES ('T04', '停用作業', '~/Programs/T04.html', 'P01', 'WEB', 1, 'n', '0', 4);
INSERT INTO SYS_PGM VALUES ('T05', '測試作業', '~/Programs/T05.html', 'P01', 'WEB', 1, 'y', '1', 5);
INSERT INTO SYS_PGM VALUES ('T06', '他組作業', '~/Programs/T06.html', 'P01', 'WEB', 1, 'y', '0', 6);
-- administrator: every program; G01 (an ordinary group): all but T06; G02: T06 alone.
INSERT INTO SYS_PGMGRP SELECT 'WEB', 'administrator', PGM_ID FROM SYS_PGM;
INSERT INTO SYS_PGMGRP SELECT 'WEB', 'G01', PGM_ID FROM SYS_PGM WHERE PGM_ID <> 'T06';
INSERT INTO SYS_PGMGRP VALUES ('WEB', 'G02', 'T06');
