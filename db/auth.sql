-- auth.mdb (db\auth.mdb, opened by 010 SDataBaseEngine through the OleDb stand-in, which makes
-- the SQLite file from this script). Columns are read by position; keep their order.
-- The login check itself (AuthModel/FLogin) is not in the code; a user is UserTable.UserName with
-- the plain text UserTable.PassWord, whose role UserTable.Fgid is RoleTable.gn. The role columns
-- carry the rights of 014 CViewAppMain (Auth*App; AuthTotal = 1 may manage users), 1 = allowed.

-- SELECT RoleTable.*FROM RoleTable; key gn (parent of UserTable.Fgid).
CREATE TABLE RoleTable (
  gn                 INTEGER PRIMARY KEY,
  RoleName           TEXT NOT NULL,
  AuthTotal          INT NOT NULL DEFAULT 0,
  AuthDelDevice      INT NOT NULL DEFAULT 0,
  AuthCreDevice      INT NOT NULL DEFAULT 0,
  AuthDelDeviceGroup INT NOT NULL DEFAULT 0,
  AuthCreDeviceGroup INT NOT NULL DEFAULT 0,
  AuthRegDevice      INT NOT NULL DEFAULT 0,
  AuthSetDevicePara  INT NOT NULL DEFAULT 0
);

-- SELECT UserTable.*FROM UserTable; saved through OleDbCommandBuilder (key UserID).
-- Order as dranorixUserTableRow(userid, username, roleID, password).
CREATE TABLE UserTable (
  UserID   INTEGER PRIMARY KEY,
  UserName TEXT NOT NULL UNIQUE,
  Fgid     INT NOT NULL REFERENCES RoleTable (gn),
  PassWord TEXT NOT NULL DEFAULT ''
);

-- DELETE ... WHERE CONFIGKEY = ?; INSERT INTO CONFIGURATION VALUES (?, ?); SELECT * ... WHERE CONFIGKEY=? (value = column 1).
CREATE TABLE CONFIGURATION (
  CONFIGKEY   TEXT PRIMARY KEY,
  CONFIGVALUE TEXT
);

-- SELECT/DELETE ... WHERE UID = n; INSERT INTO LU_USER_DEVGRP VALUES (uid, grpid) (group = column 1).
CREATE TABLE LU_USER_DEVGRP (
  UID   INT NOT NULL,
  GRPID INT NOT NULL
);

-- SELECT * FROM ParmsTable: (string, string, string, bool, float, string, string) as dranorixParmsTableRow.
CREATE TABLE ParmsTable (
  ParamMibLabel TEXT NOT NULL,
  ParamDispText TEXT NOT NULL DEFAULT '',
  ParamMibOID   TEXT NOT NULL DEFAULT '',
  IsFormatable  BIT NOT NULL DEFAULT 0,
  FormatCoff    REAL NOT NULL DEFAULT 1,
  FormatText    TEXT NOT NULL DEFAULT '',
  FormatUnit    TEXT NOT NULL DEFAULT ''
);

-- SELECT UserGroupTable.*FROM UserGroupTable; (int id, string name, int parent); saved by persisTopd.
CREATE TABLE UserGroupTable (
  UserGroupID   INTEGER PRIMARY KEY,
  UserGroupName TEXT NOT NULL,
  ParentGroupID INT NOT NULL DEFAULT -1
);

-- SELECT DeviceTable.*FROM DeviceTable; Rows.Find(address); saved by persisTopd.
CREATE TABLE DeviceTable (
  NetAddress  TEXT PRIMARY KEY,
  NetType     INT NOT NULL,
  UserGroupID INT NOT NULL,
  HeadAddress TEXT NOT NULL DEFAULT '0.0.0.0',
  Name        TEXT NOT NULL,
  ROCommunity TEXT NOT NULL DEFAULT 'public',
  RWCommunity TEXT NOT NULL DEFAULT 'public'
);

INSERT INTO RoleTable VALUES (1, 'administrator', 1, 1, 1, 1, 1, 1, 1);
INSERT INTO RoleTable VALUES (2, 'operator',      0, 0, 0, 0, 0, 0, 0);
-- The one shipped login: admin / admin.
INSERT INTO UserTable VALUES (1, 'admin', 1, 'admin');
