using System;

namespace quarania.solviza.common
{
    /// <summary>
    /// 设备参数基类，定义了各个设备参数类须具有的一些共有属性
    /// </summary>
    [Serializable()]
    public class CDeviceParam
    {
        /// <summary>
        /// 由于设备参数需由用户实际进入界面浏览后才初始化，因此默认每个设备均未加载数据，为假值，只有当加载了时才将此变量赋为真值
        /// </summary>
        public bool isLoaded;
        /// <summary>
        /// Generic parameter list used by devices that keep all their values in one array;
        /// subclasses with grouped arrays may leave it null.
        /// </summary>
        public VarSnmpVar[] simpleParamInfos;
        public SOLVIZATypes Type
        {
            get { return _type; }
            set { _type = value; }
        }

        protected SOLVIZATypes _type;

        public CDeviceParam()
        {
            // Data stays unloaded until the user opens the device's view.
            this.isLoaded = false;
        }
    }
}
