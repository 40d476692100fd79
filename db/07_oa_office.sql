-- OA office work: processed items, annual leave, duty roster, knowledge base, meeting memos, notices,
-- sentry patrol tasks, performance, camera alarms, visitors in the barracks, leave-type dictionary

-- done items; OA_WAITPROCESSED has the same columns in the same order (insert ... select * moves a row)
CREATE TABLE OA_ALREADYPROCESSED (
  ID varchar(36) NOT NULL,
  TASK_ID varchar(36),
  TASK_TYPE varchar(20),
  PPL_ID varchar(36),
  PPL_NAME varchar(36),
  R_TIME varchar(50),
  SORT int,
  STATE varchar(2),
  A_TIME varchar(50),
  A_OPINION text,
  APPLE_ID varchar(36),
  APPLE_NAME varchar(36),
  PRIMARY KEY (ID),
  KEY IX_OA_ALREADYPROCESSED_PPL (PPL_ID)
);

CREATE TABLE OA_WAITPROCESSED (
  ID varchar(36) NOT NULL,
  TASK_ID varchar(36),
  TASK_TYPE varchar(20),
  PPL_ID varchar(36),
  PPL_NAME varchar(36),
  R_TIME varchar(50),
  SORT int,
  STATE varchar(2),
  A_TIME varchar(50),
  A_OPINION text,
  APPLE_ID varchar(36),
  APPLE_NAME varchar(36),
  PRIMARY KEY (ID),
  KEY IX_OA_WAITPROCESSED_TASK (TASK_ID)
);

-- the done items as a user's list reads them
CREATE VIEW OA_PROCESSED_LIST AS SELECT * FROM OA_ALREADYPROCESSED;

CREATE TABLE OA_ANNUAL_LEAVE (
  ID varchar(36) NOT NULL,
  PPL_ID varchar(50),
  PPL_NAME varchar(50),
  DAYS decimal(10,2),
  L_REASON text,
  STATE varchar(1),
  TITLE varchar(200),
  PPL_PHONE varchar(50),
  ORG_ID varchar(36),
  ORG_NAME varchar(50),
  DEPT_ID varchar(36),
  DEPT_NAME varchar(50),
  CREATIONTIME varchar(50) DEFAULT (date_format(now(), '%Y-%m-%d %H:%i:%s')),
  EXTEND1 varchar(50),
  EXTEND2 varchar(50),
  EXTEND3 varchar(50),
  EXTEND4 varchar(50),
  EXTEND5 varchar(50),
  EXTEND6 varchar(50),
  PRIMARY KEY (ID)
);

CREATE TABLE OA_DUTYMANAGE (
  ID varchar(36) NOT NULL,
  EMP_ID varchar(36),
  EMP_NAME varchar(50),
  EMP_PHONE varchar(50),
  PROF varchar(500),
  DUTY_DATE varchar(50),
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  EXTENDCODE5 varchar(50),
  ORG_ID varchar(50),
  SORT int,
  PHOTO varchar(100),
  TASKTYPE varchar(36),
  PRIMARY KEY (ID),
  KEY IX_OA_DUTYMANAGE_DATE (DUTY_DATE, ORG_ID)
);

CREATE TABLE OA_KNOWLEDGEBASE (
  ID varchar(36) NOT NULL,
  RECORDSNUM decimal(10,0),
  USERS_UID varchar(36),
  USERS_NAME varchar(50),
  ORG_ID varchar(36),
  ORG_NAME varchar(100),
  CREATE_TIME datetime,
  UPDATE_TIME datetime,
  CLS varchar(50),
  NTYPE varchar(50),
  ART_TITLE varchar(200),
  ART_COME varchar(200),
  ART_PIC varchar(500),
  ART_SHORT text,
  ART_CONT longtext,
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  EXTEND5 varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE OA_MEETING_MEMO (
  ID varchar(36) NOT NULL,
  MCODE varchar(50),
  MSUBJECT varchar(200),
  MDATE datetime,
  MADDR varchar(200),
  MHOST varchar(50),
  MPARTICIPANT text,
  MCONTENT text,
  MREMARKS text,
  MENCLOSURE text,
  ORG_ID varchar(36),
  A_PER varchar(50),
  A_TIME datetime,
  MTYPE varchar(10),
  PRIMARY KEY (ID)
);

-- notices; the notice send records (TBL_SYS_NOTICESENDRECORD) are joined on ID and read
-- ART_TITLE, ART_SHORT, CLS, USERS_NAME, ORG_NAME and CREATE_TIME
CREATE TABLE OA_NOTICE (
  ID varchar(36) NOT NULL,
  RECORDSNUM decimal(10,0),
  USERS_UID varchar(36),
  USERS_NAME varchar(50),
  ORG_ID varchar(36),
  ORG_NAME varchar(100),
  CREATE_TIME datetime,
  UPDATE_TIME datetime,
  ARTST_TIME datetime,
  ARTEN_TIME datetime,
  ART_IS varchar(10),
  ART_ORGS text,
  CLS varchar(50),
  ART_TITLE varchar(200),
  ART_COME varchar(200),
  ART_PIC varchar(500),
  ART_SHORT text,
  ART_CONT longtext,
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  EXTEND5 varchar(200),
  PRIMARY KEY (ID)
);

-- sentry patrol tasks; their spots are rows of FIRE_INSPECT with SENTRYTASKID = ID
CREATE TABLE OA_PATROLSENTRYTASK (
  ID varchar(36) NOT NULL,
  ORGID varchar(36),
  TASKNAME varchar(200),
  PATROLLERID varchar(36),
  PATROLLER varchar(50),
  BEGINDATE datetime,
  ENDDATE datetime,
  STATE varchar(2),
  CREATEDATE datetime,
  CREATEBY varchar(50),
  UPDATEDATE datetime,
  UPDATEBY varchar(50),
  PRIMARY KEY (ID)
);

-- monthly performance: a publication (PID = '-1') and its per-person rows (PID = the publication's ID)
CREATE TABLE OA_PERFORMANCE_PUBLISH (
  ID varchar(36) NOT NULL,
  USERUID varchar(36),
  USERNAME varchar(50),
  STATE varchar(1),
  FRACTION int,
  REPORT_TIME varchar(50),
  ORG_ID varchar(36),
  ORG_NAME varchar(100),
  EXTENDONE varchar(100),
  EXTENDTWO varchar(100),
  EXTENDTHREE varchar(100),
  EXTENDFOUR varchar(100),
  EXTENDFIVE varchar(100),
  APPEAL_DAYS varchar(50),
  TITLE varchar(100),
  PUBLISH_UID varchar(36),
  PUBLISH_NAME varchar(50),
  PID varchar(36),
  PRIMARY KEY (ID),
  KEY IX_OA_PERFORMANCE_PUBLISH_ORG (ORG_ID, REPORT_TIME)
);

CREATE TABLE OA_PERFORMANCE_RECORD (
  ID varchar(36) NOT NULL,
  TIME varchar(100),
  USERUID varchar(36),
  USERNAME varchar(50),
  FRACTION int,
  L_REASON text,
  STATE varchar(1),
  TITLE varchar(200),
  ORG_ID varchar(36),
  ORG_NAME varchar(50),
  CREATIONTIME varchar(50),
  DEPT_ID varchar(36),
  DEPT_NAME varchar(50),
  EXTEND1 varchar(50),
  EXTEND2 varchar(50),
  EXTEND3 varchar(50),
  EXTEND4 varchar(50),
  EXTEND5 varchar(50),
  EXTEND6 varchar(50),
  TYPE varchar(1),
  PRIMARY KEY (ID),
  KEY IX_OA_PERFORMANCE_RECORD_USER (USERUID)
);

-- base score of each person
CREATE TABLE OA_PERFORMANCE_BASIC (
  USERUID varchar(36),
  USERNAME varchar(50),
  FRACTION int,
  ORG_ID varchar(36),
  KEY IX_OA_PERFORMANCE_BASIC_USER (USERUID)
);

-- camera alarms; the DAL names the table both tbl_camera_alarm and TBL_CameraAlarm: the second is a view
-- of the first (a single-table view, so its rows can be deleted through it)
CREATE TABLE tbl_camera_alarm (
  ID varchar(36) NOT NULL,
  ALARMPIC text,
  ALARMPIC1 text,
  NODECODE varchar(100),
  DEVICECODE varchar(100),
  ORGNAME varchar(100),
  DEVICENAME varchar(100),
  MSGINFO text,
  CREATETIME varchar(50),
  ALARMTYPE varchar(50),
  ORG_ID varchar(36),
  STATE varchar(2),
  PPL_ID varchar(36),
  L_TYPE varchar(36),
  S_TIME datetime,
  E_TIME datetime,
  PRIMARY KEY (ID)
);

CREATE VIEW TBL_CameraAlarm AS SELECT * FROM tbl_camera_alarm;

-- visitors registered at the gate
CREATE TABLE TBL_VISITOR_IN (
  ID varchar(36) NOT NULL,
  NAME varchar(40),
  SEX varchar(2),
  AGE int,
  UNIT varchar(40),
  NATION varchar(30),
  ADDR varchar(100),
  H_REG varchar(100),
  ID_NUM varchar(20),
  ID_PIC longblob,
  V_PIC longblob,
  M_ID varchar(36),
  M_ADDR varchar(50),
  GOODS varchar(100),
  DRICAR varchar(40),
  REGISTERTIME varchar(50),
  STATE varchar(2),
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  ORG_ID varchar(200),
  PRIMARY KEY (ID)
);

-- the workflow dictionary: leave and tolerance types are rows whose PARENTID is the leave-type node
-- ('e7f836be-f091-460f-86e1-f0b6cdceba39'); the statistics read TITLE
CREATE TABLE DICTIONARY (
  ID varchar(36) NOT NULL,
  PARENTID varchar(36),
  TITLE varchar(200),
  SORT int,
  PRIMARY KEY (ID),
  KEY IX_DICTIONARY_PARENT (PARENTID)
);
