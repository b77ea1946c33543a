using adventnet.snmp.snmp2;

namespace quarania.solviza.common
{
}
