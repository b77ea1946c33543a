/*
 * Declares one entry point that records an operation-log text under an OperLogTypes category.
 */
using NLogType = quarania.solviza.BaseLog.NlogType;

namespace quarania.solviza.common
{
    public interface ILogSevr
    {
        void insertLog(OperLogTypes type, string content);
    }
}
