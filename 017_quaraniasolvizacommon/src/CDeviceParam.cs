using System;

namespace quarania.solviza.common
{
    /// <summary>
    /// 设备参数基类，定义了各个设备参数类须具有的一些共有属性
    /// The older name of BaseParam: isLoaded (由于设备参数需由用户实际进入界面浏览后才初始化，默认为假值),
    /// simpleParamInfos and Type are held there, so a CDeviceParam goes wherever a BaseParam is expected.
    /// </summary>
    [Serializable()]
    public class CDeviceParam : BaseParam
    {
    }
}
