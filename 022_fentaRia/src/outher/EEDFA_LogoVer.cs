namespace outher
{
    /// <summary>
    /// The brand of a 1U SCTE EDFA (FEDFA_1USCTE, EDFA_1U_SCTESnmp): it picks the pump output-power scaling.
    /// </summary>
    public enum EEDFA_LogoVer
    {
        ASTRO,
        AURORA,
        PREVAIL
    }
}
