/*
 * Loads three lists of parameter rows from binary-serialized files in the application's db folder,
 * all within the constructor. Each list is read the same way: open the file, deserialize it with
 * BinaryFormatter, cast the result to a list of ParmsBean, then close the stream on both success
 * and failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using quarania.solviza.common;

namespace quarania.solviza.db
{
	public class CParamRows
	{
		public List<CDataBasePropery.ParmsBean> ParmsTableAllRows { get; set; }
		/// <summary>
		/// Paths resolve against the executable's startup folder; FileMode.Open makes the
		/// constructor throw when a file is absent.
		/// </summary>
		private static  string thisparamrowsFile=System.Windows.Forms.Application.StartupPath+"\\db\\phs.wspb";
		private static string ENparamrowsFile=System.Windows.Forms.Application.StartupPath+"\\db\\phsen.wspb";
		public CParamRows()
		{
			FileStream fs = new FileStream(thisparamrowsFile, FileMode.Open);//打开一个已存在的文件
			IFormatter formatter = new BinaryFormatter();

			object myobject;
			try
			{ myobject = formatter.Deserialize(fs);
				this.ParmsTableAllRows = (List<CDataBasePropery.ParmsBean>)myobject; fs.Close(); }
			catch (System.Exception objError)
			{ fs.Close(); throw objError; }
			
			// The same file is deserialized a second time, so this property receives its own list
			// rather than sharing ParmsTableAllRows's objects.
			fs = new FileStream(thisparamrowsFile, FileMode.Open);//打开一个已存在的文件
			formatter = new BinaryFormatter();
			try
			{ myobject = formatter.Deserialize(fs); this.zalraliaParmsTableAllRows =
				(List<CDataBasePropery.ParmsBean>)myobject; fs.Close(); }
			catch (System.Exception objError)
			{ fs.Close(); throw objError; }
			
			fs = new FileStream(ENparamrowsFile, FileMode.Open);//打开一个已存在的文件
			formatter = new BinaryFormatter();
			
			try
			{ myobject = formatter.Deserialize(fs);
				ENParmsTableAllRows = (List<CDataBasePropery.ParmsBean>)myobject; fs.Close(); }
			catch (System.Exception objError)
			{ fs.Close(); throw objError; }
			
		}
		public List<CDataBasePropery.ParmsBean> ENParmsTableAllRows { get; set; }
		public List<CDataBasePropery.ParmsBean> zalraliaParmsTableAllRows { get; set; }
	}
}
