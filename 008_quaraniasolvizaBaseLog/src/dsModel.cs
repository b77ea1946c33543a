/*
 * Pairs a DataSet with a dsModelTypes tag for the kind of data it holds.
 */
using System.Data;
namespace quarania.solviza.BaseLog
{
    public class dsModel
    {
        public enum dsModelTypes { mdb,binary,unknow,
 LOG_DATABASE_TYPE_UNDEF,
 LogDatabaseTable,
 singleTable,}
         
            public dsModelTypes type;
            public DataSet ds;
          
            /// <summary>
            /// Stores both arguments as given, unchecked, so ds may be null.
            /// </summary>
            public dsModel(dsModelTypes type,DataSet ds)
            {
                this.type = type;
                this.ds = ds;
            }
       
    }
}
