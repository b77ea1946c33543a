using adventnet.snmp.snmp2;
using System.Xml.Serialization;

namespace quarania.solviza.common
{
}
