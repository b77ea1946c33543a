using wl.BaseLog;
using quarania.solviza.devBase;

namespace VDevs
{
	/// <summary>
	/// to add UI elem
	/// </summary>
	public partial class VDevice : P2pDevice2, IDragItem,IDragTarget
	{
	}
}
