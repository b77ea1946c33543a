-- BaseDB.mdb (<exe>\BaseDB.mdb): the parameter definitions that 011 ParamRowsXML exports to
-- phs.wspb through the (missing) WiseviewDatabase.CDatabaseEngine.ParmsTableGetAllRows, made into
-- an SQLite file by the OleDb stand-in. Same layout as ParmsTable in auth.mdb (010
-- SDataBaseEngine): (string label, string display text, string OID, bool formatted, float
-- coefficient, string format, string unit), read by position. Shipped empty.

CREATE TABLE ParmsTable (
  ParamMibLabel TEXT NOT NULL,
  ParamDispText TEXT NOT NULL DEFAULT '',
  ParamMibOID   TEXT NOT NULL DEFAULT '',
  IsFormatable  BIT NOT NULL DEFAULT 0,
  FormatCoff    REAL NOT NULL DEFAULT 1,
  FormatText    TEXT NOT NULL DEFAULT '',
  FormatUnit    TEXT NOT NULL DEFAULT ''
);
