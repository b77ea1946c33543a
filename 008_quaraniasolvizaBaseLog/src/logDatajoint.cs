/*
 * Declares a contract for sources that return their log data wrapped in a dsModel.
 */
namespace quarania.solviza.BaseLog
{
    public interface logDatajoint
    {
        dsModel logDt();
    }
}
