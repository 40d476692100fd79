-- system organisation, staff and reference data: staff ranks, dictionaries, societies, mobiles, logs, messages,
-- notice send records, daily sign

CREATE TABLE TBL_SYS_EMP_POL (
  ID varchar(36) NOT NULL,
  PUID varchar(36),
  PUNAME varchar(100),
  PNOWNAME varchar(200),
  PNOWLLEVEL varchar(200),
  PTYPE varchar(200),
  PNOWTIME datetime,
  PNEXTNAME varchar(200),
  PNEXTLLEVEL varchar(200),
  PNEXTTIME datetime,
  PREMINDTIME datetime,
  ORG_ID varchar(36),
  A_PER varchar(100),
  A_TIME datetime,
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_POLLEVEL (
  ID varchar(36) NOT NULL,
  PNOWNAME varchar(200),
  PNOWLLEVEL varchar(200),
  PTYPE varchar(200),
  PIMG datetime,
  PYEAR varchar(200),
  PNEXTNAME varchar(200),
  PNEXTLLEVEL varchar(200),
  ORG_ID varchar(36),
  A_PER varchar(100),
  A_TIME datetime,
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_DICMOD (
  MOD_CODE varchar(50) NOT NULL,
  MOD_NAME varchar(50),
  PRIMARY KEY (MOD_CODE)
);

CREATE TABLE TBL_SYS_SOCIETY (
  ID int NOT NULL AUTO_INCREMENT,
  ORG_ID varchar(36),
  AREA_ID varchar(36),
  AREA_IDS varchar(500),
  SOC_LEVLE varchar(1),
  SOC_NAME varchar(50),
  IS_DEL varchar(1),
  SOC_PROP varchar(1),
  SOC_CLASS varchar(36),
  SOC_INDUSTRY varchar(36),
  SOC_CODE varchar(50),
  SOC_ISRISK varchar(1),
  SOC_ADDR varchar(50),
  SOC_LOC varchar(50),
  SOC_ACREAGE varchar(50),
  SOC_PCOUNT varchar(50),
  SOC_CHS1 varchar(50),
  SOC_CHSTEL1 varchar(50),
  SOC_CHS2 varchar(50),
  SOC_CHSTEL2 varchar(50),
  SOC_INSURER varchar(50),
  SOC_EXTS varchar(500),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_MOBILE (
  ID varchar(50) NOT NULL,
  USERS_UID varchar(36),
  MOBILE_REGID varchar(200),
  MOBILE_EXT varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_LOG (
  ID int NOT NULL AUTO_INCREMENT,
  APP_ID varchar(36),
  LOG_TYPE varchar(50),
  USERS_INFO varchar(500),
  LOG_IP varchar(50),
  LOG_HOST varchar(200),
  LOG_TIME datetime,
  OPT_MOD varchar(200),
  OPT_MODCN varchar(200),
  PRIMARY KEY (ID)
);

-- the operation log's fallback; SysOperationLogDAL writes to a table a month (tbl_sys_operation_log_yyyy_MM)
-- of the same shape, which it creates on first use
CREATE TABLE tbl_sys_operation_log (
  ID varchar(100) NOT NULL,
  Client_IP varchar(255),
  Browser varchar(255),
  Browser_VerSion varchar(255),
  Browser_Type varchar(255),
  System_Type varchar(255),
  Browser_System_Str varchar(1024),
  Client_Name varchar(255),
  Headers_Str text,
  Headers_Str1 text,
  Url_Str varchar(1024),
  Url_Parameter text,
  Url_Form text,
  Post_Parameter text,
  createtime datetime(6) DEFAULT CURRENT_TIMESTAMP(6),
  Info_Type varchar(50),
  Info_Name varchar(255),
  User_Uid varchar(100),
  Info_Msg text,
  Org_ID varchar(255),
  Org_Name varchar(255),
  User_Name varchar(255),
  UserMobile varchar(255),
  roles varchar(255),
  Action_Str varchar(255),
  UUID_Str varchar(255),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_MESSAGE_LOG (
  ID varchar(50) NOT NULL,
  TITLE varchar(200),
  CONTENT text,
  SENDID varchar(36),
  SENDNAME varchar(100),
  SENDTIME varchar(50),
  TYPE varchar(50),
  URL varchar(500),
  PARAM text,
  RECEIVEID varchar(36),
  RECEIVENAME varchar(100),
  OPENTIME varchar(50),
  STATE varchar(2),
  ORG_ID varchar(36),
  PARTY_ORG_ID varchar(36),
  IS_CAMP varchar(2),
  METTING_ID varchar(36),
  EXTENDCODE1 varchar(200),
  EXTENDCODE2 varchar(200),
  EXTENDCODE3 varchar(200),
  EXTENDCODE4 varchar(200),
  EXTENDCODE5 varchar(200),
  EXTENDCODE6 varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_NOTICESENDRECORD (
  ID varchar(36) NOT NULL,
  NOTICEID varchar(36),
  RECEIVER varchar(36),
  RECEIVERNAME varchar(100),
  CREATEDATE datetime,
  STATUS varchar(2),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_DIAY_SIGN (
  ID int NOT NULL AUTO_INCREMENT,
  USERS_UID varchar(36),
  EMP_NAME varchar(100),
  ORG_ID varchar(36),
  SIGN_DATE varchar(50),
  SIGN_IMG longblob,
  createtime datetime,
  updatetime datetime,
  PRIMARY KEY (ID)
);

-- staff numbers (SysEmpDAL.GetEmpNum)
CREATE SEQUENCE SEQ_EQU_ORG START WITH 1 INCREMENT BY 1;
