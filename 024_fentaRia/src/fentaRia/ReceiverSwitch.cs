namespace fentaRia
{
    /// <summary>
    /// Switch mode of a two-way receiver (heOpRxUnitSwitchMode), numbered as FNormalReceiverPrevail
    /// sets it: the 1-based position in its list FORCEtoA, FORCEtoB, A_Prority, B_Prority.
    /// </summary>
    public enum switchState
    {
        forcetoA = 1,
        forcetoB = 2,
        Aprority = 3,
        Bprority = 4
    }

    /// <summary>
    /// Current path of a two-way receiver (heOpRxUnitCurChan): A, B, or the two ways independent.
    /// </summary>
    public enum curChan
    {
        PathA = 1,
        Pathb = 2,
        independent = 3
    }
}
