/*
 * Extends ILogSevr with writing a typed operation log entry.
 */
namespace quarania.solviza.common
{
    public interface LogSevr : ILogSevr
    {
        void insertLog(OperLogTypes type, string content);
    }
}
