namespace quarania.solviza.common
{
    /// <summary>
    /// Selects branding; values are implicit ordinals, so append new logos only at the end.
    /// </summary>
    public enum EnumLogoVersion
    {
        prevail,
        nurture,
        otec,
        BraunTelecom,
        EnOcom,
        Aurora,
        ASTRO,
        guoan,
        Single_guangdongshantou,
        AdvancedMedia,
        ascent,
        DIGI,
        Integra_Optics,
        huiteer,
        IndiaUnited,
        shantoukewang,
        guangxi,
        onlyWR1004HJS,
        TVBS,
        shanghaibotang,
        vermax,
        wukelan,
        tianjin,
        turkey,
        HZHS,
    }
}
