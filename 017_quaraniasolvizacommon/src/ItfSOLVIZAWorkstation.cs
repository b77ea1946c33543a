/*
 * Declares two narrow contracts: queueing an untyped command object, and fetching a BaseParam by
 * tab index.
 */
using System.Security.Cryptography;
using NLog = quarania.solviza.BaseLog.NlogType;
namespace quarania.solviza.common
{
    public interface IEnqueueCmd
    {
        void EnqueueCmd(object cmd);
    }
    public interface IDsnmp
    {
        BaseParam getPmWithTabIndex(int tabIndex);
    }
}
