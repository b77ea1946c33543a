/*
 * Reads the text of every child element under the msgConectConfig root of an XML file in the
 * startup folder and returns the texts in document order; callers pick values by position.
 */
using System;
using System.Collections.Generic;
using quarania.solviza.common;
using System.Xml;
using System.Windows.Forms;

namespace quarania.solviza.mmsg
{
    public class XmlTester
    {

        /// <summary>
        /// The path is fixed from the application's startup folder when the type is first used.
        /// </summary>
        static String tmpDatabaseFile = Application.StartupPath + "\\msgIni.xml";



        public static List<String> xmlTest()
        {
            List<String> thList = new List<string>();

            XmlDocument myxml = new XmlDocument();
            // External resources such as DTDs are not resolved. A missing file raises
            // FileNotFoundException, which both callers catch, while a missing root makes
            // SelectSingleNode return null and the next call throw.
            myxml.XmlResolver = null;
            myxml.Load(tmpDatabaseFile);

            XmlNodeList MyNodeList = myxml.SelectSingleNode("msgConectConfig").ChildNodes;

            foreach (XmlNode  thNode in MyNodeList)
            {
                thList.Add(thNode.InnerText);
            }
            return thList;
        }

        public static List<String> xmlSMTP()
        {
            List<String> thList = new List<string>();

            XmlDocument myxml = new XmlDocument();
            myxml.XmlResolver = null;
            myxml.Load(Application.StartupPath + "\\SMTPconfig.xml");

            XmlNodeList MyNodeList = myxml.SelectSingleNode("msgConectConfig").ChildNodes;

            foreach (XmlNode thNode in MyNodeList)
            {
                thList.Add(thNode.InnerText);
            }
            return thList;
        }

        public static void xmlBuild()
        {


        }
    }
}
