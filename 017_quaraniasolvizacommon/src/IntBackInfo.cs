namespace quarania.solviza.common
{
    /// <summary>
    /// 返回四个输入功率值
    /// </summary>
    public class IntBackInfo
    {
        public IntBackInfo()
        {
        }

        public int ch1;
        public int ch2;
        public int ch3;
        public int ch4;

        /// <summary>
        /// The string fields start empty instead of null, so they can be read safely before
        /// anything is assigned.
        /// </summary>
        public string rString = string.Empty;
        public string rString1 = string.Empty;
        public string rString2 = string.Empty;
        public string rString3 = string.Empty;
        public string rString4 = string.Empty;



        
    }

    /// <summary>
    /// The same box under its older, lower-case name.
    /// </summary>
    public class intBackInfo : IntBackInfo
    {
    }
}
