/*
 * Device type built on EDFAOcom08TypeRev; only the tree icon and display name differ, and every
 * command and alarm key is inherited.
 */
using System.Drawing;

using wl.BaseLog;
using quarania.solviza.devBase;

namespace VDevs
{
	class EDFAOcomguoan : EDFAOcom08TypeRev
	{
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
				return VDevs.Model.Properties.Resources.guoanLogo;
			}
		}

		public override string DeviceTypeName
		{
			get { return "国安1550掺饵光纤放大器"; }
		}

		#endregion
	}
}
