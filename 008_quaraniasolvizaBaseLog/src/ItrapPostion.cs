/*
 * Declares a contract for objects that are handed one row of the trap log table through a single
 * method.
 */
using quarania.solviza.BaseLog;
using System.Xml.Serialization;
using System.Data.OleDb;
namespace quarania.solviza.BaseLog
{
    public interface ItrapPostion
    {
        /// <summary>
        /// ËÆæÁΩÆÊòæÁ§∫Ë°å
        /// </summary>
        void positionTrap(NlogType.dranorixTrapLogTableRow row);
    }
}
