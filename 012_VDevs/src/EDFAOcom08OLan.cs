/*
 * Reuses EDFAOcom08TypeRev and changes only its icon; the display name stays the inherited one.
 */
using System.Drawing;
using wl.BaseLog;
using quarania.solviza.devBase;
using quarania.solviza.common;

namespace VDevs
{
	class EDFAOcom08OLan : EDFAOcom08TypeRev
	{
		#region UI

		public override Bitmap IconRadiusFlag
		{
			get
			{
				return VDevs.Model.Properties.Resources.OCOM_logo;
			}
		}
        #endregion
    }
}
