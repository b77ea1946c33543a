/*
 * Returns one fixed MIB_PumpCurID key, whatever DevDB.iDevType says, unlike the mode-dependent
 * keys of its base.
 */
using wl.BaseLog;
using quarania.solviza.devBase;

namespace VDevs
{
	/// <summary>
	/// old 双泵浦掺饵光纤中继放大器
	/// </summary>
	class EDFAOcom08TypeDB : EDFAOcom08Type
	{
		public override string MIB_PumpCurID
		{
			get { return "1.0.6666.1.0.1.0"; }
		}
	}
}
