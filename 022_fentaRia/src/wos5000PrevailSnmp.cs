namespace fentaRia
{
    /// <summary>
    /// The WOS-5000 chassis as the main manager names it: Wos5kSnmp, with its own me.
    /// </summary>
    public class wos5000PrevailSnmp : Wos5kSnmp
    {
        public static new wos5000PrevailSnmp me;

        public wos5000PrevailSnmp(string phsicIndex, int pSlotIndex) : base(phsicIndex, pSlotIndex)
        {
            me = this;
        }
    }
}
