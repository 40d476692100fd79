-- fire patrols (FIRE_PATROL_*) and barracks patrols (OA_PATROL_*, whose spots are in 01_shared.sql)
CREATE TABLE FIRE_PATROL_INSPECTOR (
  ID varchar(36) NOT NULL,
  NAME varchar(50),
  TYPE varchar(1),
  USERS_UID varchar(36),
  EMP_ID varchar(36),
  ORG_ID varchar(36),
  ORG_NAME varchar(50),
  CITY varchar(36),
  CITY_NAME varchar(50),
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PHONE varchar(50),
  UNIT_NAME varchar(50),
  REMARKS varchar(500),
  PRIMARY KEY (ID)
);

CREATE TABLE FIRE_PATROL_PLAN (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  CITY varchar(10),
  NAME varchar(50),
  CYCLE varchar(1),
  WORK_DAY varchar(20),
  S_TIME varchar(50),
  E_TIME varchar(50),
  USERS_UID varchar(360),
  USERS_NAME varchar(500),
  SPOTS text,
  STATE varchar(1),
  SPOT_IDS text,
  SPOT_NAMES text,
  A_PER varchar(50),
  A_TIME varchar(50),
  U_PER varchar(50),
  U_TIME varchar(50),
  EXTENDCODE1 text,
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID)
);

-- RFID is the spot's number (ExistsSpotNo, RFIDGetModel); SPOT_NO is the number IFIDGetModel looks up
CREATE TABLE FIRE_PATROL_SPOT (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  NAME varchar(50),
  TYPE varchar(1),
  ADDR varchar(500),
  POINT varchar(50),
  RFID varchar(50),
  CITY varchar(10),
  PHOTO text,
  STATE varchar(36),
  WATER varchar(50),
  SPOT_NO varchar(50),
  DES text,
  SORT varchar(50),
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID),
  KEY IX_FIRE_PATROL_SPOT_RFID (RFID)
);

CREATE TABLE FIRE_PATROL_TASK (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  CITY varchar(10),
  PLAN_ID varchar(36),
  NAME varchar(200),
  USERS_UID varchar(360),
  USERS_NAME varchar(500),
  SPOTS text,
  SPOT_IDS text,
  SPOT_NAMES text,
  S_TIME varchar(50),
  E_TIME varchar(50),
  STATE varchar(1),
  PERSON_NAME varchar(50),
  A_PER varchar(50),
  A_TIME varchar(50),
  U_PER varchar(50),
  U_TIME varchar(50),
  EXTENDCODE1 text,
  EXTENDCODE2 varchar(500),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID)
);

CREATE TABLE FIRE_PATROL_TRAJECTORY (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  CITY varchar(10),
  TASK_ID varchar(36),
  USERS_UID varchar(36),
  USERS_NAME varchar(50),
  SPOT_ID varchar(36),
  SPOT_NAME varchar(50),
  POINT varchar(60),
  ADDR varchar(200),
  TIME varchar(50),
  RFID varchar(50),
  PERSON_NAME varchar(50),
  STATE varchar(1),
  PHOTO text,
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID),
  KEY IX_FIRE_PATROL_TRAJECTORY_TASK (TASK_ID)
);

CREATE TABLE OA_PATROL_DANGER (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  TYPE varchar(2),
  TASK_ID varchar(36),
  TASK_NAME varchar(50),
  A_EMP_ID varchar(36),
  A_EMP_NAME varchar(50),
  SPOT_ID varchar(36),
  POINT varchar(60),
  ADDR varchar(200),
  A_TIME varchar(50),
  A_PHOTO text,
  A_DES text,
  STATE varchar(1),
  U_EMP_ID varchar(36),
  U_EMP_NAME varchar(50),
  U_DES text,
  U_PHOTO text,
  U_TIME varchar(50),
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID)
);

CREATE TABLE OA_PATROL_PLAN (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  NAME varchar(50),
  CYCLE varchar(1),
  WORK_DAY varchar(20),
  S_TIME varchar(50),
  E_TIME varchar(50),
  EMP_ID varchar(36),
  EMP_NAME varchar(50),
  SPOT_IDS text,
  SPOT_NAMES text,
  STATE varchar(1),
  A_PER varchar(50),
  A_TIME varchar(50),
  U_PER varchar(50),
  U_TIME varchar(50),
  EXTENDCODE1 text,
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID)
);

-- EMP_ID may hold several users' ids, comma-joined (GetModelByUserId uses find_in_set)
CREATE TABLE OA_PATROL_TASK (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  PLAN_ID varchar(36),
  NAME varchar(200),
  EMP_ID varchar(50),
  EMP_NAME varchar(36),
  SPOT_IDS text,
  SPOT_NAMES text,
  S_TIME varchar(50),
  E_TIME varchar(50),
  STATE varchar(1),
  A_PER varchar(50),
  A_TIME varchar(50),
  U_PER varchar(50),
  U_TIME varchar(50),
  EXTENDCODE1 text,
  EXTENDCODE2 varchar(500),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID)
);

CREATE TABLE OA_PATROL_TRAJECTORY (
  ID varchar(36) NOT NULL,
  ORG_ID varchar(36),
  TASK_ID varchar(36),
  EMP_ID varchar(36),
  EMP_NAME varchar(50),
  SPOT_ID varchar(36),
  SPOT_NAME varchar(50),
  POINT varchar(60),
  ADDR varchar(200),
  TIME varchar(50),
  IS_DANGER varchar(1),
  STATE varchar(1),
  A_PHOTO text,
  EXTENDCODE1 varchar(50),
  EXTENDCODE2 varchar(50),
  EXTENDCODE3 varchar(50),
  EXTENDCODE4 varchar(50),
  PRIMARY KEY (ID),
  KEY IX_OA_PATROL_TRAJECTORY_TASK (TASK_ID)
);

-- The calendar rows that monthly and hourly statistics join on (access control's lists join on it too);
-- created only where missing, and filled only where empty.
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
