-- fire duty shifts (FIRE_SHIFTS), their posts (FIRE_SHIFTSADDR) and the staff on duty lists (FIRE_SHIFTSMANS)
CREATE TABLE FIRE_SHIFTS (
  ID varchar(36) NOT NULL,
  T_ID varchar(500),
  T_NAME varchar(500),
  O_ID varchar(500),
  O_NAME varchar(500),
  TO_DATE datetime,
  TO_TIME varchar(50),
  T_FPR text,
  O_FPR text,
  TO_STATE varchar(1),
  TO_WORK text,
  ADDR varchar(200),
  LON varchar(20),
  LAT varchar(20),
  ORG_ID varchar(36),
  SENTRY varchar(200),
  SENTRYID varchar(36),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 text,
  EXTENDCODE5 varchar(500),
  EXTENDCODE6 varchar(500),
  O_UID varchar(1000),
  T_DATE datetime,
  O_DATE datetime,
  DUTY_DATE varchar(20),
  TO_PHOTO text,
  PRIMARY KEY (ID),
  KEY IX_FIRE_SHIFTS_RFID (EXTENDCODE3)
);

CREATE TABLE FIRE_SHIFTSADDR (
  ADDR_ID varchar(36) NOT NULL,
  ADDR_NAME varchar(200),
  ADDR_POINT varchar(100),
  ADDR_STATE varchar(1),
  EXTENDCODE1 varchar(500),
  EXTENDCODE2 varchar(500),
  EXTENDCODE3 varchar(500),
  EXTENDCODE4 varchar(500),
  EXTENDCODE5 varchar(500),
  EXTENDCODE6 varchar(500),
  ORG_ID varchar(36),
  ORG_NAME varchar(50),
  IFID varchar(50),
  PRIMARY KEY (ADDR_ID)
);

CREATE TABLE FIRE_SHIFTSMANS (
  ID varchar(36) NOT NULL,
  USERS_UID varchar(100),
  EMP_NAME varchar(50),
  ORG_ID varchar(36),
  DEPT_ID varchar(36),
  EMP_MOBILE varchar(50),
  PRIMARY KEY (ID)
);

-- an area code without its trailing zeros ('370100' -> '3701'), the prefix of the codes below it (FIRE_ORG.GetAreaList2)
DELIMITER $$
CREATE FUNCTION udf_Remove_End_Zero(code varchar(50)) RETURNS varchar(50)
DETERMINISTIC
BEGIN
  RETURN TRIM(TRAILING '0' FROM code);
END$$
DELIMITER ;
