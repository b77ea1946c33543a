-- MariaDB/MySQL database `hfctraplogs`: the device tree store of 013 CDatabaseEngineMYSQL and the
-- alarm/operator logs of 005 MysqlLogDatabaseEngine (both connect with
-- "database=hfctraplogs;server=localhost;Charset=utf8" and the user/password of hconfig.xml
-- children [6]/[7]). Load it as the server's root: mysql < db/hfctraplogs.sql
--
-- Columns are read by position, with C# casts: keep the order and the types (INT -> Int32,
-- FLOAT -> Single, DATETIME -> DateTime, text -> String; no UNSIGNED, no NULL where it is read).
-- The code spells table names in mixed case (UserGroupTable/usergrouptable,
-- TrapLogTable/traplogtable, operLogTable/operlogtable, UserAuthorizeTable/userauthorizetable):
-- the server must run with lower_case_table_names=1 (names stored in lower case and compared
-- without case), as the tables below are named.

CREATE DATABASE IF NOT EXISTS hfctraplogs DEFAULT CHARACTER SET utf8;
USE hfctraplogs;

-- The account the programs connect as (hconfig.xml [6] user, [7] password).
CREATE USER IF NOT EXISTS 'nms'@'localhost' IDENTIFIED BY 'nms';
CREATE USER IF NOT EXISTS 'nms'@'127.0.0.1' IDENTIFIED BY 'nms';
GRANT ALL PRIVILEGES ON hfctraplogs.* TO 'nms'@'localhost';
GRANT ALL PRIVILEGES ON hfctraplogs.* TO 'nms'@'127.0.0.1';

-- 0 UserGroupID, 1 UserGroupName, 2 ParentGroupID (-1 = top), 3-6 Txa..Txd, 7 isTx, 8 inportnum, 9 outportnum.
CREATE TABLE IF NOT EXISTS usergrouptable (
  UserGroupID   INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserGroupName VARCHAR(50) NOT NULL,
  ParentGroupID INT NOT NULL DEFAULT -1,
  Txa           FLOAT NOT NULL DEFAULT 0,
  Txb           FLOAT NOT NULL DEFAULT 0,
  Txc           FLOAT NOT NULL DEFAULT 0,
  Txd           FLOAT NOT NULL DEFAULT 0,
  isTx          INT NOT NULL DEFAULT 0,
  inportnum     INT NOT NULL DEFAULT 1,
  outportnum    INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- 0 NetAddress, 1 NetType, 2 UserGroupID, 3 HeadAddress, 4 Name, 5 ROCommunity, 6 RWCommunity,
-- 7 RemarkText, 8-11 Txa..Txd, 12 isTx, 13 inportnum, 14 outportnum.
CREATE TABLE IF NOT EXISTS devicetable (
  NetAddress  VARCHAR(64) NOT NULL PRIMARY KEY,
  NetType     INT NOT NULL,
  UserGroupID INT NOT NULL,
  HeadAddress VARCHAR(64) NOT NULL DEFAULT '0.0.0.0',
  Name        VARCHAR(50) NOT NULL,
  ROCommunity VARCHAR(20) NOT NULL DEFAULT 'public',
  RWCommunity VARCHAR(20) NOT NULL DEFAULT 'public',
  RemarkText  TEXT NOT NULL DEFAULT '',
  Txa         FLOAT NOT NULL DEFAULT 0,
  Txb         FLOAT NOT NULL DEFAULT 0,
  Txc         FLOAT NOT NULL DEFAULT 0,
  Txd         FLOAT NOT NULL DEFAULT 0,
  isTx        INT NOT NULL DEFAULT 0,
  inportnum   INT NOT NULL DEFAULT 1,
  outportnum  INT NOT NULL DEFAULT 1
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- 0 UserID, 1 UserName, 2 AuthTotal (0-255), 3 password1, 4 phoneNmber, 5 IsMsgDefi (0-255), 6 smtpAddress.
CREATE TABLE IF NOT EXISTS userauthorizetable (
  UserID      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UserName    VARCHAR(50) NOT NULL UNIQUE,
  AuthTotal   INT NOT NULL DEFAULT 2,
  password1   VARCHAR(50) NOT NULL DEFAULT '',
  phoneNmber  VARCHAR(32) NOT NULL DEFAULT '',
  IsMsgDefi   INT NOT NULL DEFAULT 0,
  smtpAddress VARCHAR(100) NOT NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- 0 UID, 1 GRPID (INSERT ... VALUES (uid, grpid) without a column list).
CREATE TABLE IF NOT EXISTS lu_user_devgrp (
  UID   INT NOT NULL,
  GRPID INT NOT NULL,
  KEY (UID),
  KEY (GRPID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- 0 id, 1 grpid, 2 hfctype, 3 Name, 4 linkedfrom, 5 linkedto, 6 linkedfromindex, 7 linkedToindex,
-- 8-11 Txa..Txd, 12 inportnum, 13 outportnum, 14 listpoint.
CREATE TABLE IF NOT EXISTS tpdelementtable (
  id              INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  grpid           INT NOT NULL,
  hfctype         INT NOT NULL,
  Name            VARCHAR(50) NOT NULL DEFAULT '',
  linkedfrom      VARCHAR(64) NOT NULL DEFAULT '',
  linkedto        VARCHAR(64) NOT NULL DEFAULT '',
  linkedfromindex INT NOT NULL DEFAULT 0,
  linkedToindex   INT NOT NULL DEFAULT 0,
  Txa             FLOAT NOT NULL DEFAULT 0,
  Txb             FLOAT NOT NULL DEFAULT 0,
  Txc             FLOAT NOT NULL DEFAULT 0,
  Txd             FLOAT NOT NULL DEFAULT 0,
  inportnum       INT NOT NULL DEFAULT 1,
  outportnum      INT NOT NULL DEFAULT 1,
  listpoint       TEXT NOT NULL DEFAULT '',
  KEY (grpid)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- insert into traplogtable values (null, level, type name, address, NE name, content, time,
-- treatment, handled time as text, parameter, value); UPDATE ... SET TrapTreatMent, IsTreatMent WHERE TrapLogID.
CREATE TABLE IF NOT EXISTS traplogtable (
  TrapLogID        INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  TrapLogTypeLevel INT NOT NULL DEFAULT 0,
  TrapLogTypeName  VARCHAR(32) NOT NULL DEFAULT '',
  TrapDevAddress   VARCHAR(64) NOT NULL DEFAULT '',
  neName           VARCHAR(100) NOT NULL DEFAULT '',
  TrapLogContent   TEXT NOT NULL DEFAULT '',
  TrapLogTime      DATETIME NOT NULL,
  TrapTreatMent    VARCHAR(255) NOT NULL DEFAULT '',
  IsTreatMent      VARCHAR(32) NOT NULL DEFAULT '',
  parmName         VARCHAR(100) NOT NULL DEFAULT '',
  paramValue       VARCHAR(100) NOT NULL DEFAULT '',
  KEY (TrapLogTime)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;

-- insert into operlogtable values (null, level, type name, content, time, user).
CREATE TABLE IF NOT EXISTS operlogtable (
  OperLogID        INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  OperLogTypeLevel INT NOT NULL DEFAULT 0,
  OperLogTypeName  VARCHAR(32) NOT NULL DEFAULT '',
  OperLogContent   TEXT NOT NULL DEFAULT '',
  OperLogTime      DATETIME NOT NULL,
  OperLogUser      VARCHAR(50) NOT NULL DEFAULT '',
  KEY (OperLogTime)
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
