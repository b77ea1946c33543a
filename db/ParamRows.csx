// The export of 011 ParamRowsXML.dojob without its folder dialog, run by ParamRows.targets with
// Mono's C# shell (csharp) in a folder holding BaseDB.sql and WiseView_NMS_EN.sql: the OleDb
// stand-in makes each .mdb from its .sql, and each ParmsTable is written as dojob writes it.
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using WiseviewDatabase;
foreach (string[] f in new[] { new[] { "BaseDB", "phs" }, new[] { "WiseView_NMS_EN", "phsen" } })
{
    CDatabaseEngine dbmajor = new CDatabaseEngine(Path.GetFullPath(f[0] + ".mdb"));
    dbmajor.ParmsTableGetAllRows();
    IFormatter formaterOut = new BinaryFormatter();
    Stream outStream = new FileStream(f[1] + ".wspb", FileMode.Create, FileAccess.Write, FileShare.None);
    formaterOut.Serialize(outStream, dbmajor.ParmsTableAllRows);
    outStream.Close();
}
