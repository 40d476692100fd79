-- system users and rights: menus, roles, permissions, apps, groups, rules, base users
-- (TBL_SYS_USERS, TBL_SYS_EMP and FIRE_ORG are in 01_shared.sql)
CREATE TABLE TBL_SYS_MENU (
  ID varchar(50) NOT NULL,
  APP_ID varchar(50),
  MENU_TITLE varchar(510),
  MENU_URL varchar(500),
  MENU_PARENT varchar(50),
  MENU_TYPE varchar(10),
  MENU_FLAG varchar(1),
  MENU_LEVEL varchar(10),
  MENU_ORDER int,
  MENU_MAP varchar(200),
  MENU_ACTION varchar(200),
  MENU_ICON varchar(200),
  ADDRESS varchar(200),
  TYPE varchar(50),
  OPENMODE int,
  WIDTH int,
  HEIGHT int,
  PARAMS text,
  MANAGER text,
  NOTE text,
  CODE varchar(50),
  USEMEMBER text,
  FLOWTYPE int,
  AUTHORITYTYPE varchar(2),
  ORG_ID varchar(36),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_ROLE (
  ID varchar(36) NOT NULL,
  APP_ID varchar(50),
  ROLE_NAME varchar(100),
  ROLE_DES varchar(500),
  ROLE_SYS varchar(1),
  ORG_ID varchar(36),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_ROLEMENU (
  ID varchar(36) NOT NULL,
  APP_ID varchar(50),
  ROLE_ID varchar(36),
  MENU_ID varchar(50),
  PRIMARY KEY (ID),
  KEY (ROLE_ID)
);

-- menus taken away from a role
CREATE TABLE TBL_SYS_ROLEMENU_NOT (
  ID varchar(36) NOT NULL,
  APP_ID varchar(50),
  ROLE_ID varchar(36),
  MENU_ID varchar(50),
  PRIMARY KEY (ID),
  KEY (ROLE_ID)
);

CREATE TABLE TBL_SYS_PERM (
  ID varchar(36) NOT NULL,
  APP_ID varchar(50),
  PERM_NAME varchar(100),
  PERM_VALUE varchar(100),
  PERM_DES varchar(500),
  ORG_ID varchar(36),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_ROLEPERM (
  ID varchar(36) NOT NULL,
  APP_ID varchar(50),
  ROLE_ID varchar(36),
  PERM_ID varchar(36),
  PRIMARY KEY (ID),
  KEY (ROLE_ID)
);

CREATE TABLE TBL_SYS_APP (
  ID varchar(36) NOT NULL,
  APP_CODE varchar(50),
  APP_NAME varchar(50),
  APP_URL varchar(100),
  APP_DES varchar(100),
  APP_STATE varchar(1),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_GROUP (
  ID varchar(36) NOT NULL DEFAULT (uuid()),
  ORG_ID varchar(36),
  GROUP_NAME varchar(50),
  GROUP_DES varchar(300),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_GROUPUSERS (
  ID varchar(36) NOT NULL DEFAULT (uuid()),
  GROUP_ID varchar(36),
  USERS_INFO varchar(50),
  USERS_ON varchar(1),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_GROUPRULES (
  ID varchar(36) NOT NULL DEFAULT (uuid()),
  GROUP_ID varchar(36),
  APP_ID varchar(36),
  RULES_TYPE varchar(1),
  RULES_ID varchar(36),
  PRIMARY KEY (ID)
);

CREATE TABLE TBL_SYS_USERSRULES (
  ID varchar(36) NOT NULL,
  USERS_UID varchar(50),
  APP_ID varchar(50),
  RULES_TYPE varchar(1),
  RULES_ID varchar(50),
  PRIMARY KEY (ID),
  KEY (USERS_UID)
);

CREATE TABLE TBL_BASE_USERS (
  ID varchar(50) NOT NULL DEFAULT (uuid()),
  USERS_UID varchar(50),
  USERS_PWD varchar(50) COLLATE utf8mb4_bin,
  USERS_NAME varchar(50),
  USERS_AUTH text,
  USERS_RULE text,
  USERS_TYPE varchar(50),
  PRIMARY KEY (ID),
  KEY (USERS_UID)
);

-- training staff, read at login to the training app
CREATE TABLE TRAIN_EMP (
  ID varchar(36) NOT NULL,
  USERS_UID varchar(50),
  EMP_MOBILE varchar(50),
  ORG_ID varchar(36),
  DEPT_ID varchar(36),
  PRIMARY KEY (ID),
  KEY (USERS_UID)
);
