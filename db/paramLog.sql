-- paramLog.mdb (<exe>\paramLog.mdb): the log of 005 ParamcollectDatabaseEngine, made into an
-- SQLite file by the OleDb stand-in. As WiseView_Log.mdb, but its TrapLogTable stops at [8]
-- (the engine writes and reads columns 0 to 8 only).

CREATE TABLE OperLogTable (
  OperLogID        INTEGER PRIMARY KEY,
  OperLogTypeLevel INT,
  OperLogTypeName  TEXT,
  OperLogContent   TEXT,
  OperLogTime      DATETIME,
  OperLogUser      TEXT
);

CREATE TABLE TrapLogTable (
  TrapLogID        INTEGER PRIMARY KEY,
  TrapLogTypeLevel INT,
  TrapLogTypeName  TEXT,
  TrapDevAddress   TEXT,
  neName           TEXT,
  TrapLogContent   TEXT,
  TrapLogTime      DATETIME,
  TrapTreatMent    TEXT,
  IsTreatMent      TEXT
);
