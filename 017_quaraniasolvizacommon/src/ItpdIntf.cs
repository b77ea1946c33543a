/*
 * Contract for loading tree and table data as DataSets, and persisting.
 */
using System.Data;

namespace quarania.solviza.common
{
    public interface ItpdIntf
    {
        DataSet getTreeData();

        DataSet reloadTables();

        void persisTopd();
    }
}
