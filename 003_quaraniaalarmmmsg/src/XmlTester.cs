/*
 * Loads small XML settings files from the application's startup folder and returns the inner text
 * of each child of the msgConectConfig root as strings, in document order. The callers map these
 * strings to fields by position. A missing file throws FileNotFoundException, and the callers
 * catch that; a missing root throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace quarania.alarm.mmsg
{
    public class XmlTester
    {

        /// <summary>
        /// Computed once when the type is first used, so the path is fixed to the startup folder
        /// from then on.
        /// </summary>
        private static string tmpDatabaseFile = Application.StartupPath + "\\msgIni.xml";
        public static List<String> xmlTest()
        {
            List<String> retArr = new List<string>();

            XmlDocument doc = new XmlDocument();
            // Setting XmlResolver to null means external resources such as DTDs are not fetched
            // while the document loads.
            doc.XmlResolver = null;
            doc.Load(tmpDatabaseFile);

            XmlNodeList nl = doc.SelectSingleNode("msgConectConfig").ChildNodes;
            foreach (XmlNode xn in nl)
            {

                 retArr.Add(xn.InnerText);
            }
            return retArr;
        }
        public static List<String> xmlSMTP()
        {
            List<String> retArr = new List<string>();

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(Application.StartupPath + "\\SMTPconfig.xml");

            XmlNodeList nl = doc.SelectSingleNode("msgConectConfig").ChildNodes;
            foreach (XmlNode xn in nl)
            {

                retArr.Add(xn.InnerText);
            }
            return retArr;
        }

        public static void xmlBuild()
        { 
            
        }
        
    }
}
