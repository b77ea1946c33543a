/*
 * Device type that keeps every EDFAOcom08TypeRev query and alarm key and changes only its tree
 * icon and display name.
 */
using System.Drawing;

using wl.BaseLog;
using quarania.solviza.devBase;

namespace VDevs
{
	class EDFACOTEC1550 : EDFAOcom08TypeRev
	{ 
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
				return VDevs.Model.Properties.Resources.COtec1550EDFA;
			}
		}

		public override string DeviceTypeName
		{
			get { return "1550nm COTEC光中继放大器"; }
		}

		#endregion
	}
}
