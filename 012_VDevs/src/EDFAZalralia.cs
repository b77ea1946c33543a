/*
 * Device type built on EDFAOcom08TypeRev whose only changes are the tree icon and display name;
 * every query key is inherited.
 */
using System.Drawing;

using wl.BaseLog;
using quarania.solviza.devBase;

namespace VDevs
{
	class EDFAZalralia : EDFAOcom08TypeRev
	{
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
				return VDevs.Model.Properties.Resources.zalraliaEDFA;
			}
		}

		public override string DeviceTypeName
		{
			get { return "掺铒光纤放大器"; }
		}

		#endregion
	}
}
