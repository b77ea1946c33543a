/*
 * Pairs a description with a NetTypes value, and both are fixed at construction. ToString returns
 * the description, so any code that formats the object shows that text.
 */
namespace quarania.solviza.common
{
    public class NetTypeInfor
    {
        private string description;
        public string Description
        {
            get { return this.description; }
        }
        private NetTypes netTypes;
        public NetTypes getNetTypes
        {
            get { return netTypes; }
        }

        public NetTypeInfor(string description, NetTypes pNetTypes)
        {
            this.description = description;
            this.netTypes = pNetTypes;
        }

        public override string ToString()
        {
            return this.description;
        }
    }
}
