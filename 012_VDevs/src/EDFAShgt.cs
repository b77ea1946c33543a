/*
 * Device type built on EDFAOcom08TypeRev that overrides just the tree icon and display name and
 * inherits every command and alarm key.
 */
using System.Drawing;

using wl.BaseLog;
using quarania.solviza.devBase;

namespace VDevs
{
	class EDFAShgt : EDFAOcom08TypeRev
	{
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
                return VDevs.Model.Properties.Resources.EDFA_HE;
			}
		}

		public override string DeviceTypeName
		{
			get { return "盛华1550nm掺饵光纤中继放大器"; }
		}

		#endregion
	}
}
