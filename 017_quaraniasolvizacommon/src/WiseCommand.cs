using System;

namespace quarania.solviza.common
{
    /// <summary>
    /// A command put on a worker's queue (alarm model, mail/SMS engines, trap forwarding, topology):
    /// mCmdType says what to do, Property1/Property2 carry its data; the *Cmd classes derive from it.
    /// </summary>
    [Serializable]
    public class WiseCommand
    {
        public object Property1;
        public object Property2;
        public CMDType mCmdType = CMDType.NONE_CMD;
        /// <summary>Callers clear it when the command needs no database work.</summary>
        public bool isNeedVistDatabase = true;
        public string orderName;

        public WiseCommand()
        {
        }

        public WiseCommand(object property1, CMDType type)
        {
            Property1 = property1;
            mCmdType = type;
        }
    }
}
