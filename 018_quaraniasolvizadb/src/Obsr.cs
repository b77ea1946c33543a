using quarania.solviza.common;

namespace quarania.solviza.db
{
	/// <summary>
	/// 数据采集委托
	/// </summary>
	/// <param name="cmdHeader">binary cmdheader</param>
	/// <param name="contentObj">objs contentset</param>
	public delegate void obrs_Link1(string cmdHeader, object contentObj);
	/// <summary>
	/// The class has no members, and only the delegate above it carries a signature.
	/// </summary>
	public class Obsr
	{
		
	}
}
