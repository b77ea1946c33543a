namespace fentaRia
{
    /// <summary>
    /// The 1U SCTE transmitter as FEML_1USCTE names it: the same unit and variables as
    /// TransEM_1U_SCTESnmp (FTransEM_1USCTE), with its own me.
    /// </summary>
    public class EML_1U_SCTESnmp : TransEM_1U_SCTESnmp
    {
        public static new EML_1U_SCTESnmp me;

        public EML_1U_SCTESnmp(string phsicIndex, int pSlotIndex, string discrForRSW) : base(phsicIndex, pSlotIndex, discrForRSW)
        {
            me = this;
        }
    }
}
