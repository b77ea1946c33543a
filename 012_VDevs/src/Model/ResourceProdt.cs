using System.Drawing;

namespace VDevs.Model
{
    /// <summary>
    /// Product pictures that some device views show for particular models; kept with the other
    /// pictures in the Properties resources.
    /// </summary>
    internal static class ResourceProdt
    {
        internal static Bitmap oprv8604dj { get { return (Bitmap)Properties.Resources.ResourceManager.GetObject("oprv8604dj"); } }
        internal static Bitmap wr8602rj { get { return (Bitmap)Properties.Resources.ResourceManager.GetObject("wr8602rj"); } }
        internal static Bitmap WR1004HJS_TalraDor { get { return (Bitmap)Properties.Resources.ResourceManager.GetObject("WR1004HJS_TalraDor"); } }
    }
}
