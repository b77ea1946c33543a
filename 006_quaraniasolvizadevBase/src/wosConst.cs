namespace quarania.solviza.devBase
{
    public static class wosConst
    {
        /// <summary>
        /// The alarm state a WOS module reports for a parameter (the SCTE-HMS analog alarm state:
        /// nominal, HIHI, HI, LO, LOLO). The panels colour HIHI and LOLO red, HI and LO yellow.
        /// </summary>
        public enum wosStatusCons
        {
            wosNoAlarm = 1,
            wosBad = 2,
            wosMajor = 3,
            wosMinor = 4,
            wosLost = 5
        }
    }
}
