-- WiseView_Log.mdb (db\WiseView_Log.mdb, and the empty template tempMdb\WiseView_Log.mdb):
-- the operator and alarm logs of 018 DBLogAccess and 005 LogDatabaseEngine, made into an SQLite
-- file by the OleDb stand-in. Rows are written by position through OleDbCommandBuilder; keep the
-- column order.

-- SELECT OperLogTable.*FROM OperLogTable;  [0] id, [1] level, [2] type name, [3] content, [4] time, [5] user.
CREATE TABLE OperLogTable (
  OperLogID        INTEGER PRIMARY KEY,
  OperLogTypeLevel INT,
  OperLogTypeName  TEXT,
  OperLogContent   TEXT,
  OperLogTime      DATETIME,
  OperLogUser      TEXT
);

-- SELECT TrapLogTable.*FROM TrapLogTable;  [0] id, [1] type, [2] type name, [3] address, [4] NE name,
-- [5] content, [6] time, [7] treatment, [8] handled time as text ('' = open), [9] parameter, [10] value.
CREATE TABLE TrapLogTable (
  TrapLogID        INTEGER PRIMARY KEY,
  TrapLogTypeLevel INT,
  TrapLogTypeName  TEXT,
  TrapDevAddress   TEXT,
  neName           TEXT,
  TrapLogContent   TEXT,
  TrapLogTime      DATETIME,
  TrapTreatMent    TEXT,
  IsTreatMent      TEXT,
  parmName         TEXT,
  paramValue       TEXT
);
