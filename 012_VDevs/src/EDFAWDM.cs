/*
 * Derives directly from EDFAOcom08Type, so serial mode reads TX and RX power from 0.0D5 and 0.0D7,
 * not the Rev keys.
 */
using System.Drawing;

using wl.BaseLog;
using quarania.solviza.devBase;

namespace VDevs
{
	class EDFAWDM : EDFAOcom08Type
	{
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
				return VDevs.Model.Properties.Resources._1550DM;
			}
		}

		public override string DeviceTypeName
		{
			get { return "智略波分信号发射单元 | 14x1550WDM"; }
		}

		#endregion
	}

    /// <summary>
    /// Inherits the EDFAWDM icon and all keys; only the display name changes.
    /// </summary>
    class EDFAWDM_1310 : EDFAWDM
    {
        #region UI

        public override string DeviceTypeName
        {
            get { return "智略波分信号发射单元 | 14x1310WDM"; }
        }

        #endregion
    }
}
