using NLog = quarania.solviza.BaseLog.NlogType;
namespace quarania.solviza.common
{
}
