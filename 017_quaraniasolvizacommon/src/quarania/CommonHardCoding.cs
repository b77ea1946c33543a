/*
 * Declares the EnumLogoVersion values and two static, writable settings whose defaults select
 * nurture; nothing here keeps logoVersion and isNurture in agreement.
 */
using System;

namespace quarania
{
    namespace solviza
    {
        [Serializable]
        public enum EnumLogoVersion
        {
            nurture, wonders, ixdeto
        }

        namespace common
        {
            public class CommonHardCoding
            {
                public static EnumLogoVersion logoVersion = EnumLogoVersion.nurture;
                public static bool isNurture = true;
            }
        }
    }
}
