/*
 * Base class that holds a loaded flag, a VarSnmpVar array and a SOLVIZATypes value; each new
 * instance starts unloaded and has no array.
 */
using System;

namespace quarania.solviza.common
{
    [Serializable]
    public class BaseParam
    {
        public bool isLoaded;
        public VarSnmpVar[] simpleParamInfos;

        protected SOLVIZATypes _type;
        public SOLVIZATypes Type { get { return _type; } set { _type = value; } }

        public BaseParam()
        {
            isLoaded = false;
        }
    }
}
