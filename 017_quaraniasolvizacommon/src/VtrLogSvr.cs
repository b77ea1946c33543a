/*
 * Implements ILogSevr with an insertLog whose body is empty, so calls to it have no effect.
 */
namespace quarania.solviza.common
{
    public class VtrLogSvr : ILogSevr
    {
        public void insertLog(OperLogTypes type, string content)
        {

        }
    }
}
