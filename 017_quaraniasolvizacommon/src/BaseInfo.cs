namespace quarania.solviza.common
{
    public class BaseInfo
    { 
           
        public BaseInfo()
        {
        }
        
        /// <summary>
        /// Selects which parameter group of an ES26, ODFA or shelf device a request or view refers
        /// to.
        /// </summary>
        public enum paramModel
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
}
