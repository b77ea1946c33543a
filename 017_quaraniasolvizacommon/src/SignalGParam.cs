/*
 * Describes a signal generator's settings: an SNMP variable array or a PmTable, plus decreaseValue
 * and modulator strings. Every constructor sets Type to SignalGenarator. The table overload chains
 * through the two-string one, so both leave simpleParamInfos unset. Two static helpers turn
 * integer codes into display text.
 */
using System;

namespace quarania.solviza.common
{
    [Serializable()]
    public class SignalGParam : CDeviceParam
    {
        private SnmpTableInfo pmTable;
        private string decreaseValue;
        private string modulator;
        public SnmpTableInfo PmTable
        {
            get { return pmTable; }
            set { pmTable = value; }
        }

        /// <summary>
        /// Stores the parameter array, decreaseValue and modulator, and sets Type for
        /// this overload.
        /// </summary>
        public SignalGParam(VarSnmpVar[] infos,string decreaseValue,string modulator)
        {
            this.simpleParamInfos = infos;
            this.decreaseValue = decreaseValue;
            this.modulator = modulator;
            this.Type = SOLVIZATypes.SignalGenarator;
        }

        /// <summary>
        /// Stores only the two strings; neither the variable array nor PmTable is set.
        /// </summary>
        public SignalGParam(string decreaseValue, string modulator)
        {
            this.decreaseValue = decreaseValue;
            this.modulator = modulator;
            this.Type = SOLVIZATypes.SignalGenarator;
        }

        /// <summary>
        /// Runs the two-string constructor first, then attaches the table through the PmTable
        /// setter.
        /// </summary>
        public SignalGParam(string decreaseValue, string modulator, SnmpTableInfo tinfo)
            : this(decreaseValue, modulator)
        {
            this.PmTable = tinfo;
            this.Type = SOLVIZATypes.SignalGenarator;
        }
        public string DecreaseValue
        {
            get { return decreaseValue; }
            set { decreaseValue = value; }
        }
        public string Modulator
        {
            get { return modulator; }
            set { modulator = value; }
        }

        /// <summary>
        /// Maps 0 and 1 to an on and an off label; any other code gives an empty string.
        /// </summary>
        private static string onandoff_string(int value)
        {
            switch (value)
            {
                case 0:
                    return "开";
                case 1:
                    return "关";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps 0 to the external and 1 to the internal modulation label, anything else to an empty
        /// string; for example, ModuType(1) returns the internal label.
        /// </summary>
        public static string ModuType(int value)
        {
            switch (value)
            {
                case 0:
                    return "外调制";
                case 1:
                    return "内调制";
                default:
                    return "";
            }
        }
    }
}
