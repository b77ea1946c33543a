/*
 * Keeps every EDFAOcom08TypeRev key, icon and name, but reports alarm priority AlarmPRI_1 for
 * devices of this type.
 */
using wl.BaseLog;
using quarania.solviza.devBase;
namespace VDevs
{
	//光纤中继放大器(1500-1600nm)
	class EOA1522 : EDFAOcom08TypeRev
	{
         #region UI_VDevice
        /// <summary>
        /// 设备对象的 优先等级 
        /// </summary>
        public override AlarmPRI Pri
        {
			get { return AlarmPRI.AlarmPRI_1; }
        }
        #endregion
    }
}
