/*
 * Two device types that differ only in their icon and display name, and in their base: one takes
 * the EDFAOcom08TypeRev power keys.
 */
using System.Drawing;
using wl.BaseLog;
using quarania.solviza.devBase;


namespace VDevs
{
	class EDFAOcomCBCJS : EDFAOcom08TypeRev
	{
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
				return VDevs.Model.Properties.Resources.EDFABravenTelecom;
			}
		}

		public override string DeviceTypeName
		{
			get { return "长飞JS型1550nm掺饵光纤中继放大器"; }
		}

		#endregion
	}

	/// <summary>
	/// Derives from EDFAOcom08TypeDB, so it uses that fixed pump-current key and the base serial
	/// power keys.
	/// </summary>
	class EDFAOcomCBCJSDB : EDFAOcom08TypeDB
	{
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
				return VDevs.Model.Properties.Resources.EDFABravenTelecom2U;
			}
		}

		public override string DeviceTypeName
		{
			get { return "长飞2U型1550nm掺饵光纤后置放大器"; }
		}

		#endregion
	}
}
