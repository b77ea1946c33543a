/*
 * Exports every row of the parameter table in BaseDB.mdb to a binary file in a folder the user
 * picks. It then reads a parameter file back from a fixed path through a binder that limits which
 * types the formatter may create. dojob runs both steps in one call; the export is skipped if the
 * dialog is cancelled, but the read-back always runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using WiseviewDatabase;
using quarania.solviza.common;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace trapPrcss
{
    public class ParamRowsXML
    { 
        private string logdbPath = "D:\\WiseView_Log.mdb";
        private string paramrowsPath = "D:\\WiseView_Server.mdb";
        static private string majordbPath = Application.StartupPath + "\\BaseDB.mdb"; 
        static string xmlwritePath = "D:\\phsen.xml";
        static string ENparamrowsPath = "D:\\WiseView_NMS_EN.mdb";
        private string pwspPath = "D:\\phs.wspb";
        public static void dojob()
        { 
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            CDatabaseEngine dbmajor = new CDatabaseEngine(majordbPath);
            // The rows are read before the dialog opens, so the database is queried even when the
            // user cancels.
            dbmajor.ParmsTableGetAllRows();
            dlg.Description = "选择导出目录";
            // 执行对话框并检查结果
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                string selectedPath = dlg.SelectedPath;

                IFormatter formaterOut = new BinaryFormatter();
                // FileMode.Create overwrites any existing phs.wspb in the chosen folder.
                Stream outStream = new FileStream(selectedPath + "\\phs.wspb", FileMode.Create, FileAccess.Write, FileShare.None);
                formaterOut.Serialize(outStream, dbmajor.ParmsTableAllRows);              
                outStream.Close();
            }

            // The read-back uses this fixed path, not the folder chosen above.
            string path = "D:\\phs.wspb";
            Object obj = null;
            IFormatter formater = new BinaryFormatter();
            formater.Binder = new ParmsBeanBinder();
            // Any failure to open or deserialize is swallowed and leaves obj null; the inner catch
            // closes the stream when deserialization fails.
            try
            {
                Stream s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);

                try
                {
                    obj = formater.Deserialize(s);
                    s.Close();
                }
                catch (System.Exception)
                {
                    s.Close();
                }
            }
            catch (System.Exception)
            {
            }

            // A null obj casts to a null list, while a non-null object of another type throws
            // InvalidCastException.
            List<CDataBasePropery.ParmsBean> phs = (List<CDataBasePropery.ParmsBean>)obj;
        }

        /// <summary>
        /// The formatter consults this for every type named in the stream. A type is created only
        /// if it resolves and passes IsAllowed; otherwise SerializationException aborts the read.
        /// </summary>
        private sealed class ParmsBeanBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("Unexpected type in parameter file: " + typeName);
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // Arrays and List<T> are judged by their element type, so List<ParmsBean> passes
                // because ParmsBean's own assembly is allowed. Any other type must come from that
                // assembly or be a primitive, enum, string, decimal or DateTime.
                if (type.IsArray) return IsAllowed(type.GetElementType());
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return IsAllowed(type.GetGenericArguments()[0]);
                if (type.Assembly == typeof(CDataBasePropery.ParmsBean).Assembly) return true;
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
            }
        }
     }
}
