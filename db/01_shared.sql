-- Tables that the DALs of several modules use, and the organisation functions over FIRE_ORG.

CREATE TABLE FIRE_ORG (
  ORG_ID varchar(36),
  PID varchar(36),
  ORG_NO varchar(36),
  ORG_NAME varchar(50),
  ATTR varchar(100),
  ORG_LEVEL varchar(50),
  ORG_TYPE varchar(2),
  ADDR varchar(100),
  DES text,
  AFF varchar(100),
  CODE varchar(100),
  CONT varchar(50),
  PHONE varchar(50),
  LON varchar(20),
  LAT varchar(20),
  CITY varchar(10),
  STATE varchar(1),
  A_PER varchar(50),
  A_TIME varchar(50),
  U_PER varchar(50),
  U_TIME varchar(50),
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  EXTENDCODE5 varchar(50),
  TYPE int,
  SORT int,
  CHARGELEADER varchar(200),
  LEADER varchar(200),
  ALL_NUM varchar(200),
  INTRODUCTION varchar(200),
  INPREPARATION int,
  COUNTY varchar(200),
  ALTITUDE int,
  UNITTRAININGTYPE int,
  ISORG varchar(1),
  PIDS varchar(1000),
  CHARGELEADER_BAK varchar(200),
  LEADER_BAK varchar(200),
  CHILDSLENGTH int,
  PRIMARY KEY (ORG_ID)
);

CREATE TABLE FIRE_DEPT (
  ID varchar(36),
  NAME varchar(50),
  ORG_ID varchar(36),
  FID varchar(500),
  FID_S varchar(50),
  REMARKS varchar(50),
  IS_DEL varchar(1),
  A_PER varchar(50),
  A_TIME varchar(50),
  EXTENDCODE1 varchar(500),
  EXTENDCODE2 varchar(500),
  EXTENDCODE3 varchar(500),
  EXTENDCODE4 varchar(500),
  EXTENDCODE5 varchar(500),
  U_PER varchar(50),
  U_TIME varchar(50),
  PRIMARY KEY (ID)
);

CREATE TABLE FIRE_STATION (
  STA_ID varchar(36) NOT NULL,
  STA_NAME varchar(100),
  ORG_ID varchar(36),
  PRIMARY KEY (STA_ID)
);

CREATE TABLE FIRE_INSPECT (
  ID varchar(200),
  CN_ID varchar(200),
  CN_NAME varchar(200),
  L_DATE varchar(200),
  L_TIME varchar(200),
  SN_ID varchar(200),
  SN_NAME varchar(200),
  FID varchar(200),
  L_STATE varchar(200),
  L_WORK varchar(200),
  ADDR varchar(200),
  LON varchar(200),
  LAT varchar(200),
  ORG_ID varchar(200),
  EXTENDCODE1 varchar(200),
  EXTENDCODE2 varchar(200),
  EXTENDCODE3 varchar(200),
  EXTENDCODE4 varchar(200),
  EXTENDCODE5 varchar(200),
  EXTENDCODE6 varchar(200),
  LEAVE_PER varchar(200),
  LEAVE_NUM varchar(200),
  A_PHOTO varchar(200),
  FORMAT varchar(200),
  SENTRYTASKID varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE OA_LEAVE (
  ID varchar(200),
  PPL_ID varchar(200),
  PPL_NAME varchar(200),
  L_TYPE varchar(200),
  S_TIME varchar(200),
  E_TIME varchar(200),
  L_OUT varchar(200),
  ACC_PPL varchar(200),
  REP_PPL varchar(200),
  L_NUM varchar(200),
  L_REASON varchar(200),
  STATE varchar(200),
  IS_RETURN varchar(200),
  TITLE varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  EXTEND5 varchar(200),
  PHOTO varchar(200),
  EXTEND varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE OA_PATROL_SPOT (
  ID varchar(200),
  ORG_ID varchar(200),
  POINT varchar(200),
  NAME varchar(200),
  SPOT_NO varchar(200),
  DES varchar(200),
  ADDR varchar(200),
  STATE varchar(200),
  EXTENDCODE1 varchar(200),
  EXTENDCODE2 varchar(200),
  EXTENDCODE3 varchar(200),
  EXTENDCODE4 varchar(200),
  SORT varchar(200),
  PHOTO varchar(200),
  PID varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE OA_TOLERANCE (
  ID varchar(36),
  PPL_ID varchar(36),
  PPL_NAME varchar(36),
  L_TYPE varchar(36),
  S_TIME varchar(50),
  E_TIME varchar(50),
  L_OUT varchar(200),
  ACC_PPL text,
  REP_PPL text,
  L_REASON text,
  PHOTO varchar(100),
  STATE varchar(2),
  L_NUM varchar(10),
  TITLE varchar(50),
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  CAR_NUM varchar(50),
  IS_RETURN text,
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_EPUIP_ORG (
  ID varchar(200),
  EPUIP_ID varchar(200),
  ORG_ID varchar(200),
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  ADDR varchar(200),
  NAME varchar(200),
  FOUND_DATE varchar(200),
  IS_DOORWAY varchar(200),
  IS_ATTENDANCE varchar(50),
  DVCADDRESS varchar(200),
  DVCPORT varchar(200),
  USERNAME varchar(200),
  PASSWORD varchar(200),
  SERVICEADDR varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_PERSONACCESS (
  ID varchar(200),
  NAME varchar(200),
  EMPID varchar(200),
  SEX varchar(200),
  PROF varchar(200),
  START_TIMESTAMP varchar(200),
  START_TIME varchar(200),
  CAMERA_ID varchar(200),
  ORG_ID varchar(200),
  INOROUT varchar(200),
  ADDR varchar(200),
  PICTURE mediumblob,
  CLOSEUP_PIC mediumblob,
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  LIBRARYID varchar(200),
  PICTURE_URL varchar(200),
  CLOSEUP_PIC_URL varchar(200),
  LEAVE_ID varchar(200),
  ISOUT varchar(200),
  IFCONSISTENT varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_AREA (
  ID int NOT NULL AUTO_INCREMENT,
  PID varchar(36),
  AREA_CODE varchar(50),
  AREA_NAME varchar(50),
  AREA_LEVEL varchar(1),
  AREA_EXTS varchar(500),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_DEPT (
  ID int NOT NULL AUTO_INCREMENT,
  ORG_CLASS varchar(1),
  ORG_ID varchar(36),
  DEPT_NAME varchar(50),
  IS_DEL varchar(1),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_DICDETAIL (
  MOD_CODE varchar(200),
  DIC_TEXT varchar(200),
  DIC_VALUE varchar(200),
  DIC_FID varchar(200),
  DIC_ORDER varchar(200),
  ID varchar(36),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_EMP (
  ID varchar(36),
  USERS_UID varchar(36),
  EMP_NAME varchar(100),
  EMP_NUM varchar(200),
  EMP_SEX varchar(200),
  ORG_ID varchar(36),
  DEPT_ID varchar(200),
  EMP_EMAIL varchar(200),
  EMP_MOBILE varchar(200),
  IS_DEL varchar(200),
  PHOTO varchar(200),
  IDNUMBER varchar(200),
  FIRE_PRO varchar(200),
  CERT varchar(200),
  NATION varchar(200),
  FACE varchar(200),
  MAR varchar(200),
  IS_WORK varchar(36),
  PROF varchar(200),
  POL varchar(200),
  IS_LEADER varchar(200),
  ENLISTED_TIME varchar(200),
  IS_ACCESS varchar(200),
  IS_SUBCAMPVIDEO varchar(200),
  DURING_ACCESS_PERIOD varchar(200),
  ISDRIVER varchar(200),
  FILENUM varchar(200),
  PERMISSIONNUM varchar(200),
  FIRSTCARD varchar(200),
  EFFECTIVETIME varchar(200),
  PERMITTEDORGAN varchar(200),
  BIRTHDAY varchar(200),
  FAMILYADDR varchar(200),
  ALL_ANNUAL_LEAVE varchar(200),
  AVAILABLE_ANNUAL_LEAVE varchar(200),
  TAGS varchar(200),
  TAGS_BAK varchar(200),
  POSTS varchar(200),
  IS_ADMIN varchar(200) DEFAULT '0',
  DURING_ACCESS_PERIOD2 varchar(200),
  ACCESSALLOWEDMODE varchar(200),
  BLOOD_TYPE varchar(200),
  CID varchar(200),
  OPENID varchar(200),
  IS_UPD_ORG varchar(200),
  IS_ADD_EMP varchar(200),
  IS_SYNC_ICC varchar(200),
  IS_CAMER_PARAM varchar(200),
  IS_MANAGE_CADRE varchar(200),
  ADMIN_LEVEL varchar(200),
  IS_ADMIN_DB varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_ORG (
  ID int NOT NULL AUTO_INCREMENT,
  PID varchar(36),
  AREA_ID varchar(36),
  AREA_IDS varchar(500),
  ORG_TYPE varchar(1),
  ORG_CODE varchar(50),
  ORG_NAME varchar(50),
  ORG_ADDR varchar(50),
  ORG_PERSON varchar(50),
  ORG_TEL varchar(50),
  IS_DEL varchar(1),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_USERS (
  ID varchar(200) NOT NULL DEFAULT (uuid()),
  USERS_UID varchar(200),
  USERS_PWD varchar(200) COLLATE utf8mb4_bin,
  USERS_NAME varchar(200),
  USERS_WEEK varchar(200),
  USERS_TIME varchar(200),
  USERS_STATE varchar(200),
  USERS_EMAIL varchar(200),
  USERS_MOBILE varchar(200),
  ORG_ID varchar(200),
  EMP_ID varchar(200),
  IS_THIS varchar(200),
  IS_SUPER varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_VISITOR_REG (
  ID varchar(36),
  NAME varchar(40),
  VED_MAN varchar(40),
  VED_ID varchar(36),
  REASON varchar(100),
  VISIN_ID text,
  VISIN_NAME text,
  ABOUTTIME decimal(18,6),
  REGISTERTIME varchar(50),
  STATE varchar(2),
  APPROVALTIME varchar(50),
  EXTEND1 varchar(200),
  EXTEND2 varchar(200),
  EXTEND3 varchar(200),
  EXTEND4 varchar(200),
  ORG_ID varchar(200),
  IDNUMBER varchar(200),
  SEX varchar(200),
  BIRTHDAY varchar(200),
  NATION varchar(200),
  ADDRESS varchar(200),
  SIGNOFFICE varchar(200),
  LEGALDATE varchar(200),
  DEVICENUMBER varchar(200),
  DEVICENAME varchar(200),
  HOSTDEPTID varchar(200),
  HOSTDEPT varchar(200),
  PHONE varchar(200),
  PEOPLENUM text,
  CARID varchar(200),
  BELONGINGS varchar(200),
  IMAGEPATH varchar(200),
  SIMILARDEGREE varchar(200),
  REASONID varchar(200),
  FEEDBACKINFO varchar(200),
  MASTERVISITORUUID varchar(36),
  ENTOURAGENUM varchar(10),
  LEAVETIME varchar(50),
  COMPANY varchar(200),
  IMAGEID varchar(36),
  REMARK varchar(1000),
  VISITORRIGHTLIST varchar(1000),
  FIRESHIFTMAN varchar(200),
  RECORDTIME varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE WORKFLOWTASK (
  ID varchar(50) NOT NULL,
  PREVID varchar(50),
  PREVSTEPID varchar(50),
  FLOWID varchar(50),
  STEPID varchar(50),
  STEPNAME varchar(200),
  INSTANCEID varchar(50),
  GROUPID varchar(50),
  TYPE int,
  TITLE varchar(500),
  SENDERID varchar(50),
  SENDERNAME varchar(100),
  SENDERTIME datetime,
  RECEIVEID varchar(50),
  RECEIVENAME varchar(100),
  RECEIVETIME datetime,
  OPENTIME datetime,
  COMPLETEDTIME datetime,
  COMPLETEDTIME1 datetime,
  COMMENTS text,
  ISSIGN int,
  STATUS int,
  NOTE text,
  SORT int,
  PRIMARY KEY (ID)
);

-- Organisation functions over FIRE_ORG (PID is the parent; TYPE 0 is an organisation, 1 a department).
-- Each returns comma-joined ORG_IDs, for use with find_in_set.
-- get_Org_child_list gives everything below (callers pick organisations with type = '0', departments with
-- type = '1'); get_Org_child_Dept_list gives an organisation's own departments only, without the organisations
-- below it (TBL_CAMERA uses it when the subordinate units are not asked for, get_Org_child_list when they are).
DELIMITER $$

-- the organisation and everything below it: organisations and departments
CREATE FUNCTION get_Org_child_list(rootId varchar(4000)) RETURNS text
READS SQL DATA
BEGIN
  DECLARE ids text;
  WITH RECURSIVE c (ORG_ID) AS (
    SELECT rootId
    UNION
    SELECT o.ORG_ID FROM FIRE_ORG o JOIN c ON o.PID = c.ORG_ID
  )
  SELECT GROUP_CONCAT(ORG_ID) INTO ids FROM c;
  RETURN ids;
END$$

-- the same for each organisation of a comma list
CREATE FUNCTION get_Org_child_list_OrgIds(rootIds varchar(4000)) RETURNS text
READS SQL DATA
BEGIN
  DECLARE ids text;
  WITH RECURSIVE c (ORG_ID) AS (
    SELECT ORG_ID FROM FIRE_ORG WHERE find_in_set(ORG_ID, rootIds)
    UNION
    SELECT o.ORG_ID FROM FIRE_ORG o JOIN c ON o.PID = c.ORG_ID
  )
  SELECT GROUP_CONCAT(ORG_ID) INTO ids FROM c;
  RETURN ids;
END$$

-- the organisation and its departments (and theirs), not the organisations below it
CREATE FUNCTION get_Org_child_Dept_list(rootId varchar(4000)) RETURNS text
READS SQL DATA
BEGIN
  DECLARE ids text;
  WITH RECURSIVE c (ORG_ID) AS (
    SELECT rootId
    UNION
    SELECT o.ORG_ID FROM FIRE_ORG o JOIN c ON o.PID = c.ORG_ID WHERE o.TYPE = 1
  )
  SELECT GROUP_CONCAT(ORG_ID) INTO ids FROM c;
  RETURN ids;
END$$

-- the same for each organisation of a comma list
CREATE FUNCTION get_Org_child_Dept_list_OrgIds(rootIds varchar(4000)) RETURNS text
READS SQL DATA
BEGIN
  DECLARE ids text;
  WITH RECURSIVE c (ORG_ID) AS (
    SELECT ORG_ID FROM FIRE_ORG WHERE find_in_set(ORG_ID, rootIds)
    UNION
    SELECT o.ORG_ID FROM FIRE_ORG o JOIN c ON o.PID = c.ORG_ID WHERE o.TYPE = 1
  )
  SELECT GROUP_CONCAT(ORG_ID) INTO ids FROM c;
  RETURN ids;
END$$

-- the organisation and every organisation above it
CREATE FUNCTION get_Org_Parent_list(childId varchar(4000)) RETURNS text
READS SQL DATA
BEGIN
  DECLARE ids text;
  WITH RECURSIVE p (ORG_ID, PID) AS (
    SELECT ORG_ID, PID FROM FIRE_ORG WHERE ORG_ID = childId
    UNION
    SELECT o.ORG_ID, o.PID FROM FIRE_ORG o JOIN p ON o.ORG_ID = p.PID
  )
  SELECT GROUP_CONCAT(ORG_ID) INTO ids FROM p;
  RETURN ids;
END$$

DELIMITER ;
