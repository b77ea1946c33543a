/*
 * Pairs a DataSet with a tag from the nested enum; the constructor stores both, unchecked, in
 * public mutable fields.
 */
using System.Data;
namespace lgDt
{
    public  class dsModel
    {
        public dsModelTypes type;

        public DataSet ds;
        public dsModel(dsModelTypes type, DataSet ds)
        {
            this.type = type;
            this.ds=ds;
        }
        public enum dsModelTypes
        {
            mdb,
            binary,
            unknow
        }
    }
}
