-- Access control: door attendance, cars in and out, car applications, alarms, cameras,
-- default videos, visitors and devices. TBL_PERSONACCESS and the other shared tables are in 01_shared.sql.

CREATE TABLE TBL_DoorAttendance (
  ID varchar(50) NOT NULL,
  NAME varchar(100),
  EMPID varchar(50),
  SEX varchar(10),
  PROF varchar(50),
  START_TIMESTAMP varchar(50),
  START_TIME datetime,
  CAMERA_ID varchar(50),
  ORG_ID varchar(50),
  INOROUT varchar(10),
  ADDR varchar(200),
  PICTURE mediumblob,
  CLOSEUP_PIC mediumblob,
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  LIBRARYID varchar(50),
  PICTURE_URL varchar(500),
  CLOSEUP_PIC_URL varchar(500),
  LEAVE_ID varchar(50),
  ISOUT varchar(10),
  IFCONSISTENT varchar(10),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_CARACCESS (
  ID varchar(50) NOT NULL,
  TYPE varchar(20),
  CAR_PLATE varchar(50),
  COLOR varchar(50),
  CAR_COLOR varchar(50),
  CAR_LOGO varchar(100),
  START_TIME datetime,
  CAMERA_ID varchar(50),
  ORG_ID varchar(50),
  VEHICLETYPE varchar(50),
  PICTURE mediumblob,
  CLOSEUP_PIC mediumblob,
  CAR_ID varchar(50),
  INOROUT varchar(10),
  CLASS varchar(10),
  ADDR varchar(200),
  DUTYMANS varchar(500),
  PARK_ID varchar(50),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  APPLY_ID varchar(50),
  USERMAN varchar(200),
  PRIMARY KEY (ID),
  KEY IX_CARACCESS_PLATE (CAR_PLATE)
);

-- cars (class 0 official, 1 on duty, 2 local); an application names a car by CARID and CARNUM
CREATE TABLE TBL_SYS_CAR (
  ID varchar(50) NOT NULL,
  CAR_NUM varchar(50),
  ORG_ID varchar(50),
  DEPT_ID varchar(50),
  CLASS varchar(10),
  LIABLEMAN varchar(100),
  IS_DEL varchar(10) DEFAULT '0',
  ISAPPLY varchar(10),
  WATERNUM decimal(12,2),
  DRYPOWDER decimal(12,2),
  HEIGHTBOARDINGCAR decimal(12,2),
  FROTHAMOUNT decimal(12,2),
  PRIMARY KEY (ID)
);

-- STATE: 1 approved; EXTENDCODE2: return state (2 returned)
CREATE TABLE TBL_SYS_CARAPPLY (
  ID varchar(50) NOT NULL,
  USERID varchar(50),
  USERNAME varchar(100),
  USERPHONE varchar(50),
  CARID varchar(50),
  CARNUM varchar(50),
  USERMAN varchar(500),
  DEPT varchar(50),
  TYPE varchar(20),
  RIDENUM decimal(10,0),
  RIDEMANS varchar(1000),
  RIDEPURPOSE varchar(500),
  STARTPOINT varchar(200),
  DESTINATION varchar(200),
  STARTTIME datetime,
  FINISHTIME datetime,
  STATE varchar(10),
  TITLE varchar(200),
  EXTENDCODE2 varchar(200),
  EXTENDCODE3 varchar(200),
  EXTENDCODE4 varchar(200),
  EXTENDCODE5 varchar(200),
  EXTENDCODE6 varchar(200),
  RETURN_STEP varchar(50),
  PRIMARY KEY (ID)
);

-- ALARM_TYPE: 1 person, 2 car; EXTENDCODE1: 0 overdue, 1 out without leave, 2 out without approval, 3 speeding, 4 out of bounds
CREATE TABLE TBL_ALARMDATA (
  ID varchar(50) NOT NULL,
  DVC_ID varchar(100),
  ORG_ID varchar(50),
  TYPE varchar(20),
  TIME datetime,
  ADDR varchar(200),
  PIC mediumblob,
  PICSRC varchar(500),
  VALUE varchar(200),
  ALARM_TYPE varchar(10),
  ALARM_DES varchar(500),
  EMP_ID varchar(50),
  USERS_UID varchar(50),
  CAR_ID varchar(50),
  CAR_NUM varchar(50),
  LEAVE_ID varchar(50),
  CARAPPLY_ID varchar(50),
  EXTENDCODE1 varchar(200),
  EXTENDCODE2 varchar(200),
  EXTENDCODE3 varchar(200),
  EXTENDCODE4 varchar(200),
  EXTENDCODE5 varchar(200),
  EXTENDCODE6 varchar(200),
  CHANNEL varchar(50),
  CHANNELTYPE varchar(50),
  CUSTOMINFO varchar(500),
  DEVSERIAL varchar(100),
  ALARMID varchar(100),
  ALARMTYPE varchar(50),
  CHANNELNAME varchar(100),
  PRIMARY KEY (ID)
);

-- who receives the alarms; ROWID stands in for the row id that the caller reads back
CREATE TABLE TBL_ALARMDATA_RECEIVEEMP (
  ROWID bigint NOT NULL AUTO_INCREMENT,
  ID varchar(50),
  ALARM_ID varchar(50),
  EMP_ID varchar(50),
  USERS_UID varchar(50),
  PRIMARY KEY (ROWID)
);

CREATE TABLE TBL_CAMERA (
  ID varchar(50) NOT NULL,
  C_NO varchar(50),
  C_NAME varchar(100),
  C_IP varchar(50),
  NVR_ID varchar(50),
  NVR_IP varchar(50),
  NVR_PORT decimal(10,0),
  NVR_USER varchar(100),
  NVR_PWD varchar(100),
  NVR_CHANNEL decimal(10,0),
  C_FUN varchar(50),
  C_TYPE decimal(10,0),
  C_FAC varchar(100),
  C_MODEL varchar(100),
  C_TIME datetime,
  C_STATE decimal(10,0),
  INS_ADDR varchar(200),
  ORG_ID varchar(50),
  ORG_NAME varchar(200),
  STA_ID varchar(50),
  STA_NAME varchar(200),
  CPY_AREA varchar(200),
  C_USER varchar(100),
  C_PWD varchar(100),
  C_POST decimal(10,0),
  PLAYURL varchar(500),
  STOPURL varchar(500),
  LON varchar(50),
  LAT varchar(50),
  HEI varchar(50),
  PICTURE mediumblob,
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  RTMPURL varchar(500),
  RTMPHDURL varchar(500),
  HLSURL varchar(500),
  HLSHDURL varchar(500),
  VIDEO_IMG_URL varchar(500),
  C_GUARDROOM varchar(50),
  deviceSerial varchar(100),
  channelId varchar(50),
  deviceModel varchar(100),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_DEFAULTVIDEO (
  ID varchar(50) NOT NULL,
  videoName varchar(200),
  videoImgUrl varchar(500),
  videoPlayUrl varchar(500),
  cityCode varchar(50),
  PRIMARY KEY (ID)
);

-- STATE: 0 pending, 1 approved, 2 refused, 3 entered, 4 left
CREATE TABLE TBL_VISITOR (
  ID varchar(50) NOT NULL,
  NAME varchar(100),
  SEX varchar(10),
  AGE decimal(5,0),
  UNIT varchar(200),
  NATION varchar(50),
  ADDR varchar(200),
  H_REG varchar(200),
  ID_NUM varchar(50),
  ID_PIC mediumblob,
  V_PIC mediumblob,
  ORG_ID varchar(50),
  M_ID varchar(100),
  M_ADDR varchar(200),
  VED_MAN varchar(100),
  VED_ID varchar(50),
  VED_DEPT varchar(200),
  VISIN_ID varchar(50),
  VISIN_NAME varchar(100),
  REASON varchar(500),
  GOODS varchar(500),
  DRICAR varchar(100),
  TRAVELNUM decimal(10,0),
  ABOUTTIME decimal(10,2),
  REGISTERTIME datetime,
  INPIC mediumblob,
  INPIC_URL varchar(500),
  INTIME datetime,
  OUTPIC mediumblob,
  OUTTIME datetime,
  ACTUALTIME varchar(50),
  STATE varchar(10),
  APPROVALTIME datetime,
  QRINFO varchar(500),
  INMACHINEID varchar(100),
  INADDR varchar(200),
  OUTMACHINEID varchar(100),
  OUTADDR varchar(200),
  VIS_START_DATA datetime,
  VIS_START_TIME varchar(50),
  VIS_END_DATA datetime,
  VIS_END_TIME varchar(50),
  PHONE varchar(50),
  FEEDBACK varchar(500),
  BIRTHDAY varchar(50),
  SIGNOFFICE varchar(200),
  LEGALDATE varchar(100),
  FIRESHIFTMAN varchar(100),
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_DEVICE_INFO (
  ID int NOT NULL AUTO_INCREMENT,
  DEV_CODE varchar(50),
  DEV_NAME varchar(100),
  GROUP_ID int,
  DEV_CLASS varchar(50),
  DEV_LOC varchar(200),
  DEV_FACTORY varchar(100),
  DEV_MODEL varchar(100),
  DEV_ADDR varchar(200),
  DEV_TIME datetime,
  CPY_ID varchar(50),
  DEV_LXR varchar(50),
  DEV_LXRTEL varchar(50),
  DEV_HY varchar(50),
  DEV_STATE varchar(10),
  ORG_CODE varchar(50),
  FOLDER_ID varchar(50),
  PRIMARY KEY (ID),
  KEY IX_DEVICE_CODE (DEV_CODE)
);

-- The next two are also named by other modules (tb_util by the fire patrols, DICTIONARY by office
-- work): created here only where no earlier file has, and filled only where empty.

-- the hours and months that the statistics join their counts to
CREATE TABLE IF NOT EXISTS tb_util (
  cType varchar(20) NOT NULL,
  cName varchar(20) NOT NULL,
  cShow varchar(50),
  PRIMARY KEY (cType, cName)
);
INSERT INTO tb_util (cType, cName, cShow)
SELECT 'hour', LPAD(h.n, 2, '0'), CONCAT(LPAD(h.n, 2, '0'), ':00')
FROM (SELECT 0 n UNION ALL SELECT 1 UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5
      UNION ALL SELECT 6 UNION ALL SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9 UNION ALL SELECT 10 UNION ALL SELECT 11
      UNION ALL SELECT 12 UNION ALL SELECT 13 UNION ALL SELECT 14 UNION ALL SELECT 15 UNION ALL SELECT 16 UNION ALL SELECT 17
      UNION ALL SELECT 18 UNION ALL SELECT 19 UNION ALL SELECT 20 UNION ALL SELECT 21 UNION ALL SELECT 22 UNION ALL SELECT 23) h
WHERE NOT EXISTS (SELECT 1 FROM tb_util WHERE cType = 'hour');
INSERT INTO tb_util (cType, cName, cShow)
SELECT 'month', LPAD(m.n, 2, '0'), CONCAT(m.n, '月')
FROM (SELECT 1 n UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5 UNION ALL SELECT 6
      UNION ALL SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9 UNION ALL SELECT 10 UNION ALL SELECT 11 UNION ALL SELECT 12) m
WHERE NOT EXISTS (SELECT 1 FROM tb_util WHERE cType = 'month');

-- the workflow's dictionary (leave types and other lists)
CREATE TABLE IF NOT EXISTS DICTIONARY (
  ID varchar(50) NOT NULL,
  PARENTID varchar(50),
  TITLE varchar(200),
  SORT int,
  PRIMARY KEY (ID)
);
