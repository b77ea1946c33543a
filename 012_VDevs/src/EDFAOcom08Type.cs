/*
 * Base amplifier device type that combines VDevice with the alarm, login and command interfaces;
 * it supplies the default tree icon and display name, which subclasses override.
 */
using System.Drawing;
using quarania.solviza.trapPrcss;
using wl.BaseLog;
using quarania.solviza.devBase;
using Wiseview.Database;
using Wiseview.Define;
using quarania.solviza.common;
using VDevs.Model.Properties;

namespace VDevs
{
	/// <summary>
	/// 掺饵光纤中继放大器
	/// </summary>
	partial class EDFAOcom08Type : VDevice, IRecvAlarm, INormDevLogin, ICmdNorm
	{
		public virtual Bitmap IconRadiusFlag
		{
			get
			{
				return Model.Properties.Resources.treeEDFA;
			}
		}

        #region UI
		public override string DeviceTypeName
		{
			get { return "掺饵光纤中继放大器"; }
		}
        #endregion
	}
}
