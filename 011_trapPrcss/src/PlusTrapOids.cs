/*
 * Builds a shared lookup from fixed SNMP OID strings to generic parameter names, so that several
 * device-specific OIDs (three pump sets and two voltage points) resolve to the same six names. The
 * instance constructor fills the static trapParamOiDLib, so the table stays empty until one
 * instance has been created.
 */
namespace trapPrcss
{
    public class PlusTrapOids
    {
        public PlusTrapOids()
        {
            int i = 0;
            string[] pram = { 
        "oaInputOpticalPower",
        "oaOutputOpticalPower",
        "oaPumpTemp",
        "oaPumpBIAS",
        "oaPumpTEC" ,
        "oaDCPowerVoltage"};
            i = 0;
            // i walks pram: the first two OIDs take indices 0 and 1, then each pump block resets i
            // to 2 so that pumps 1, 2 and 3 all map to indices 2, 3 and 4.
            trapParamOiDLib.Add(oaInputOpticalPower, pram[i++]);
            trapParamOiDLib.Add(oaOutputOpticalPower, pram[i++]);
            i = 2;
            trapParamOiDLib.Add(oaPumpTemp1, pram[i++]);
            trapParamOiDLib.Add(oaPumpBIAS1, pram[i++]);
            trapParamOiDLib.Add(oaPumpTEC1, pram[i++]);
            i = 2;
            trapParamOiDLib.Add(oaPumpTemp2, pram[i++]);
            trapParamOiDLib.Add(oaPumpBIAS2, pram[i++]);
            trapParamOiDLib.Add(oaPumpTEC2, pram[i++]);
            i = 2;
            trapParamOiDLib.Add(oaPumpTemp3, pram[i++]);
            trapParamOiDLib.Add(oaPumpBIAS3, pram[i++]);
            trapParamOiDLib.Add(oaPumpTEC3, pram[i++]);
            // After the third pump block i is 5, and it is no longer incremented, so both p5V and
            // v5V map to oaDCPowerVoltage.
            trapParamOiDLib.Add(p5V, pram[i]);
            trapParamOiDLib.Add(v5V, pram[i]);
        }
        private static string oaInputOpticalPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.2.1.2.7.1";
        private static string oaOutputOpticalPower = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.4.1.4.8.1"; //FiberpartBgain
        /// <summary>
        /// The three pump sets use the same column OIDs and differ only in their last two arcs.
        /// </summary>
        private static string oaPumpTemp1 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2.9.1";
        private static string oaPumpBIAS1 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3.9.1";
        private static string oaPumpTEC1 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5.9.1";
        private static string oaPumpTemp2 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2.10.2";
        private static string oaPumpBIAS2 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3.10.2";
        private static string oaPumpTEC2 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5.10.2";
        private static string oaPumpTemp3 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.2.11.3";
        private static string oaPumpBIAS3 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.3.11.3";
        private static string oaPumpTEC3 = ".1.3.6.1.4.1.5591.1.11.1.3.1.1.3.1.5.11.3";
        private static string p5V = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.2.4.1";
        private static string v5V = ".1.3.6.1.4.1.5591.1.11.2.2.1.1.2.1.2.5.2";//H520-5 12v
        /// <summary>
        /// Keys are OID strings and values are parameter names. Hashtable.Add throws
        /// ArgumentException on an existing key, so a second PlusTrapOids construction throws on
        /// its first Add.
        /// </summary>
        public static System.Collections.Hashtable trapParamOiDLib = new System.Collections.Hashtable();

    }
}
