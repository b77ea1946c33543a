namespace quarania.solviza.common
{
    /// <summary>
    /// Implicit ordinals from 0, so reordering changes every model number.
    /// </summary>
    public enum ParamModel
    {
        ES26_basicPm,
        ES26_powerPm,
        ES26_RWPm,
        ES26_limit1Pm,
        ES26_limit2Pm,
        ES26_trapPm,
        ODFA_basicPm,
        ODFA_maskPm,
        ODFA_limit2Pm,
        ODFA_trapTb,
        ODFA_cmTb,
        Shelf_Pm
    }
}
