-- training (T_*) and community (ZHSQ_*) tables, and the time-result functions

CREATE TABLE T_SUBJECTGRADESTANDARD (
  ID varchar(36) NOT NULL,
  NAME varchar(50),
  DESCRIPTION varchar(1000),
  GENDER varchar(36),
  SUBJECTID varchar(36),
  GRADESTANDARD varchar(50),
  UNITOFMEASUREMEN varchar(10),
  REMARK varchar(500),
  EXTENDONE varchar(100),
  EXTENDTWO varchar(100),
  EXTENDTHREE varchar(100),
  EXTENDFORE varchar(100),
  EXTENDFIVE varchar(1000),
  ORG_ID varchar(36),
  ORG_NAME varchar(50),
  SUBJECTNAME varchar(100),
  STA1 varchar(100),
  STA2 varchar(100),
  STASYS1 varchar(100),
  STASYS2 varchar(100),
  ACHIEVEMENT1 varchar(100),
  ACHIEVEMENT2 varchar(100),
  AGE1 varchar(50),
  AGE2 varchar(50),
  PRIMARY KEY (ID)
);

CREATE TABLE T_TRAININGLIVE (
  ID varchar(36) NOT NULL,
  LTITLE varchar(200),
  LABSTRACT varchar(200),
  LCONTENT text,
  LIMG varchar(200),
  LTYPE varchar(200),
  LTIME datetime,
  LFROM varchar(200),
  LAUTHOR varchar(200),
  LENCLOSURE varchar(200),
  ORG_ID varchar(200),
  A_PER varchar(200),
  A_TIME datetime,
  PRIMARY KEY (ID)
);

CREATE TABLE T_TRAININGPLAN (
  ID varchar(36) NOT NULL,
  NAME varchar(1000),
  SUBJECTCONTENT varchar(1000),
  ISDISTINGUISHGENDER varchar(10),
  TRAININGPERSON text,
  EXTENDONE varchar(100),
  EXTENDTWO varchar(100),
  EXTENDTHREE varchar(100),
  EXTENDFOUR varchar(100),
  EXTENDFIVE varchar(1000),
  ORG_ID varchar(36),
  ORG_NAME varchar(50),
  SUBJECTCONTENT_NAME varchar(1000),
  TRAININGPERSON_NAME varchar(1000),
  LEADTRAINING varchar(1000),
  LEADTRAINING_NAME varchar(1000),
  PRIMARY KEY (ID)
);

CREATE TABLE T_TRAININGTASK (
  ID varchar(36) NOT NULL,
  PLANID varchar(36),
  NAME varchar(1000),
  SUBJECTCONTENT varchar(1000),
  ISDISTINGUISHGENDER varchar(10),
  TRAININGPERSON text,
  TRAINIGDATE varchar(50),
  EXTENDONE varchar(100),
  EXTENDTWO varchar(100),
  EXTENDTHREE varchar(100),
  EXTENDFOUR varchar(100),
  EXTENDFIVE varchar(1000),
  LEADTRAINING varchar(1000),
  ORG_ID varchar(36),
  ORG_NAME varchar(50),
  SUBJECTCONTENT_NAME varchar(1000),
  TRAININGPERSON_NAME varchar(1000),
  LEADTRAINING_NAME varchar(1000),
  STATE varchar(1),
  FILES varchar(1000),
  PRIMARY KEY (ID)
);

CREATE TABLE T_TRAININGSCORE (
  ID varchar(36) NOT NULL,
  USERS_UID varchar(200),
  USERS_NAME varchar(200),
  SUBJECTID varchar(200),
  SUBJECTNAME varchar(200),
  TRAINIGDATE varchar(50),
  TASKID varchar(200),
  TASKNAME varchar(200),
  RESULT varchar(200),
  ACHIEVEMENT decimal(10,2),
  REPORTPERSONID varchar(200),
  REPORTPERSONNAME varchar(200),
  REPORTTIME datetime,
  REMARK varchar(200),
  EXTENDONE varchar(200),
  EXTENDTWO varchar(200),
  EXTENDTHREE varchar(200),
  EXTENDFOUR varchar(200),
  EXTENDFIVE varchar(200),
  ORG_ID varchar(200),
  ORG_NAME varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE T_SUBJECT (
  ID varchar(36) NOT NULL,
  NAME varchar(100),
  CATEGORY_ID varchar(36),
  UNITOFMEASUREMEN varchar(10),
  EXTENDTHREE varchar(100),
  PRIMARY KEY (ID)
);

CREATE TABLE T_SUBJECTBCATEGORY (
  ID varchar(36) NOT NULL,
  NAME varchar(100),
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_CPY_INFO (
  ID int NOT NULL AUTO_INCREMENT,
  CPY_CODE varchar(50),
  CPY_NAME varchar(50),
  GROUP_ID varchar(36),
  CPY_CLASS varchar(36),
  CPY_INDUSTRY varchar(36),
  CPY_LOC varchar(50),
  CPY_CONCACTS varchar(50),
  CPY_TELNUM varchar(50),
  CPY_DEVPOPNAME varchar(50),
  CPY_DEVPOPTELNUM varchar(50),
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_FOLDER_INFO (
  ID int NOT NULL AUTO_INCREMENT,
  F_CODE int,
  F_NAME varchar(50),
  F_FID varchar(50),
  ORG_ID varchar(50),
  F_DES varchar(500),
  USER_CODE varchar(50),
  F_TIME varchar(50),
  F_ORDER int,
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_GROUP_INFO (
  ID int NOT NULL AUTO_INCREMENT,
  GRO_ID int,
  GRO_NAME varchar(50),
  GRO_POINTS text,
  GRO_DES text,
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_GROUP_USER (
  ID int NOT NULL AUTO_INCREMENT,
  USERS_UID varchar(50),
  GROUP_ID int,
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_WARN_HANDLE (
  ID int NOT NULL AUTO_INCREMENT,
  RECORD_ID varchar(200),
  HANDLE_STATE varchar(200),
  HANDLE_TIME datetime,
  HANDLE_DES varchar(200),
  HANDLE_USERS varchar(200),
  HANDLE_PICS varchar(200),
  HANDLE_TIMES varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_WARN_PUSH (
  ID int NOT NULL AUTO_INCREMENT,
  RECORD_ID varchar(200),
  PUSH_TIME datetime,
  USERS_UID varchar(200),
  PUSH_PHONE varchar(200),
  PRIMARY KEY (ID)
);

CREATE TABLE ZHSQ_WARN_RECORD (
  ID int NOT NULL AUTO_INCREMENT,
  DEV_ID varchar(200),
  DEV_CODE varchar(200),
  RECORD_TIME datetime,
  RECORD_STATE varchar(200),
  WARN_VAL varchar(200),
  WARN_TYPE varchar(200),
  `MAXVALUE` varchar(50),
  `MINVALUE` varchar(50),
  ALARMCONTENT varchar(500),
  PRIMARY KEY (ID)
);

DELIMITER $$

-- a time result ("1:02:03", "3:25", "3'25\"", "3分25秒", "12.5") as its number of seconds
CREATE FUNCTION get_TimeStrConvertNumber(str varchar(100)) RETURNS decimal(20,3)
DETERMINISTIC
BEGIN
  DECLARE s varchar(100);
  DECLARE total decimal(20,3) DEFAULT 0;
  DECLARE part varchar(100);
  IF str IS NULL OR TRIM(str) = '' THEN
    RETURN NULL;
  END IF;
  SET s = REPLACE(REPLACE(REPLACE(REPLACE(TRIM(str), '分', ':'), '′', ':'), '''', ':'), '：', ':');
  SET s = TRIM(TRAILING ':' FROM REPLACE(REPLACE(REPLACE(s, '秒', ''), '″', ''), '"', ''));
  WHILE s <> '' DO
    SET part = SUBSTRING_INDEX(s, ':', 1);
    SET total = total * 60 + CAST(part AS DECIMAL(20,3));
    SET s = IF(LOCATE(':', s) > 0, SUBSTRING(s, LOCATE(':', s) + 1), '');
  END WHILE;
  RETURN total;
END$$

-- a result for display: a time result (unit of measurement '0') as HH:MM:SS, any other as it is
CREATE FUNCTION get_TimeStrConvertTimeStr(str varchar(100), unit varchar(10)) RETURNS varchar(100)
DETERMINISTIC
BEGIN
  DECLARE n decimal(20,3);
  IF unit <> '0' OR unit IS NULL THEN
    RETURN str;
  END IF;
  SET n = get_TimeStrConvertNumber(str);
  IF n IS NULL THEN
    RETURN str;
  END IF;
  IF n = FLOOR(n) THEN
    RETURN TIME_FORMAT(SEC_TO_TIME(n), '%H:%i:%s');
  END IF;
  RETURN TRIM(TRAILING '0' FROM TIME_FORMAT(SEC_TO_TIME(n), '%H:%i:%s.%f'));
END$$

DELIMITER ;
