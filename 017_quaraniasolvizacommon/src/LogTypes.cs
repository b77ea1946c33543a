using NLog = NlogType;
namespace quarania.solviza.common
{
}
