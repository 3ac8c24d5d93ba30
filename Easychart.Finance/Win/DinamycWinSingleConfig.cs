/*
 * Reads and writes XML documents laid out like .NET application config files, with `add` entries
 * carrying `key` and `value` attributes under `/configuration/appSettings`, all kept in the
 * executable's folder. The parameterless LoadFromFile returns `winCharts.charts`, creating it from
 * the executable's `.config` file when it cannot be loaded. The Save(Control) overloads load that
 * document, let a ChartWinControl store its chart properties, and copy matching property values
 * from the control into the entries. They then write the document to `<code>.charts` and the chart
 * manager's data to `<code>.xml`. getKeyValues and the key/value Save overloads read all entries
 * or insert or update a single one.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Cryptography;
using System.Xml;
using System.Collections;
using System.IO;
using System.Diagnostics;

namespace Easychart.Finance.Win
{
    public class DinamycWinSingleConfig
    {
        /// <summary>
        /// Raised by one on every call to SaveToSingleFile or SaveToFile, before any file is
        /// written; the constructor sets it to 1.
        /// </summary>
        static int numOfWindows = 0;
        DinamycWinSingleConfig()
        {
            DinamycWinSingleConfig.numOfWindows = 1;
        }
        /// <summary>
        /// If `winCharts.charts` is missing or not well-formed, loads `&lt;exe&gt;.config` instead,
        /// saves a copy as `winCharts.charts` and returns it; if that load also fails, the
        /// exception reaches the caller.
        /// </summary>
        public static XmlDocument LoadFromFile()
        {
            try
            {
                return LoadFromFile(Path.GetDirectoryName(Application.ExecutablePath) + @"\winCharts.charts");
            }
            catch (Exception)
            {
                string MainApp = Application.ExecutablePath + ".config";
                XmlDocument x = LoadFromFile(MainApp);
                x.Save(Path.GetDirectoryName(Application.ExecutablePath) + @"\winCharts.charts");
                return x;
            }
        }
        /// <summary>
        /// The file name is resolved against the executable's folder. A missing attribute reads as
        /// an empty string. A repeated key makes Hashtable.Add throw, and a document with no
        /// `appSettings` node fails with a NullReferenceException.
        /// </summary>
        public static Hashtable getKeyValues(string Filename)
        {
            string MainApp = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Filename);
            XmlDocument x = LoadFromFile(MainApp);
            Hashtable h = new Hashtable();
            XmlNode xn = x.SelectSingleNode("/configuration/appSettings");
            for (int i = 0; i < xn.ChildNodes.Count; i++)
            {
                if (xn.ChildNodes[i] is XmlElement)
                {
                    XmlElement xEl = xn.ChildNodes[i] as XmlElement;
                    string key = xEl.GetAttribute("key");
                    string value = xEl.GetAttribute("value");
                    h.Add(key, value);
                }
            }
            return h;
        }
        public static XmlDocument LoadFromFile(string Filename)
        {
            XmlDocument xd = new XmlDocument();
            // Throws when the file is missing or is not well-formed XML; callers depend on that to
            // trigger fallbacks.
            xd.Load(Filename);
            return xd;
        }
        /// <summary>
        /// Runs the same steps as Save(Control) but writes through SaveToSingleFile. Because the
        /// write sits in `finally`, it happens even when property copying fails, so a partly
        /// updated document can be saved. A failure in LoadFromFile occurs before the `try` and
        /// reaches the caller.
        /// </summary>
        public static void Save(Control C, bool all)
        {
            XmlDocument xd = LoadFromFile();
            try
            {
                if (C is ChartWinControl)
                    (C as ChartWinControl).SaveChartProperties();
                Save(xd, C);
            }
            catch (Exception)
            {
            }
            finally
            {
                SaveToSingleFile(xd, C);
            }

        }
        /// <summary>
        /// LoadFromFile is called before the `try`, so a load failure stops the save. Once loading
        /// succeeds, SaveToFile runs no matter how the copying went.
        /// </summary>
        public static void Save(Control C)
        {
            XmlDocument xd = LoadFromFile();
            try
            {
                if (C is ChartWinControl)
                    (C as ChartWinControl).SaveChartProperties();
                Save(xd, C);
            }
            catch (Exception)
            {
            }
            finally
            {
                SaveToFile(xd, C);
            }

        }
        /// <summary>
        /// Only existing entries are updated; a control property with no matching key is never
        /// added.
        /// </summary>
        public static void Save(XmlDocument xd, Control C)
        {
            XmlNode xn = xd.SelectSingleNode("/configuration/appSettings");
            for (int i = 0; i < xn.ChildNodes.Count; i++)
            {
                if (xn.ChildNodes[i] is XmlElement)
                {
                    XmlElement xEl = xn.ChildNodes[i] as XmlElement;
                    string key = xEl.GetAttribute("key");
                    // The text after the first dot names the property: "chart.Height" reads
                    // `Height`. ".Height" keeps its dot because `splitAt` must be above zero, so
                    // that lookup fails.
                    int splitAt = key.IndexOf('.');
                    if (splitAt > 0)
                    {
                        key = key.Substring(splitAt + 1);
                    }
                    try
                    {
                        // A missing property, or one that throws, is ignored, and so is a null
                        // value; the entry keeps its old value.
                        object valueObj = C.GetType().InvokeMember(key, BindingFlags.GetProperty, null, C, new object[] { });
                        if (valueObj != null)
                        {
                            xEl.SetAttribute("value", valueObj.ToString());
                        }
                    }
                    catch
                    {
                    }
                }
            }


        }
        public static void Save(XmlDocument xd, string Key, string Value)
        {
            Save(xd, "appSettings", Key, Value);
        }
        /// <summary>
        /// Needs a `/configuration` root; without one, creating the missing section fails on a null
        /// node. Updates the first entry whose key matches and returns. Otherwise it appends a new
        /// `add` element, so keys stay unique only if they were unique before.
        /// </summary>
        public static void Save(XmlDocument xd, string ConfigTag, string Key, string Value)
        {
            string appsettings = "/configuration/" + ConfigTag;
            XmlNode xn = xd.SelectSingleNode(appsettings);
            XmlNode xnapp;
            if (xn == null)
            {
                xn = xd.SelectSingleNode("/configuration");
                xnapp = xd.CreateNode(XmlNodeType.Element, ConfigTag, "");
                xn.AppendChild(xnapp);
                xn = xnapp;
            }
            for (int i = 0; i < xn.ChildNodes.Count; i++)
            {
                if (xn.ChildNodes[i] is XmlElement)
                {
                    XmlElement xEl = xn.ChildNodes[i] as XmlElement;
                    string key = xEl.GetAttribute("key");
                    if (key == Key)
                    {
                        xEl.SetAttribute("value", Value);
                        return;
                    }
                }
            }
            XmlElement xe = (XmlElement)xd.CreateNode(XmlNodeType.Element, "add", "");
            xe.SetAttribute("key", Key);
            xe.SetAttribute("value", Value);
            xn.AppendChild(xe);
        }

        /// <summary>
        /// With `code` "ABC" the files are `ABC.charts` and `ABC.xml` in the executable's folder.
        /// Any failure, including a control that is not a ChartWinControl, is appended to
        /// `error.txt` with a timestamp rather than thrown. If WriteXml fails after the document
        /// save, only the `.charts` file is written.
        /// </summary>
        public static void SaveToSingleFile(XmlDocument xd, Control C)
        {
            try
            {

                string MainAppCharts = ((ChartWinControl)C).code + ".charts";
                string MainAppXml = ((ChartWinControl)C).code + ".xml";

                numOfWindows++;

                string chartsPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), MainAppCharts);
                string xmlPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), MainAppXml);
                xd.Save(chartsPath);

                ((ChartWinControl)C).Manager.WriteXml(xmlPath);
            }
            catch (Exception e)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@SaveToFile " + e.Message + "  " + e.StackTrace, "error.txt", true);
            }
        }
        /// <summary>
        /// Takes exactly the same steps as SaveToSingleFile, with the same file names and error
        /// logging.
        /// </summary>
        public static void SaveToFile(XmlDocument xd, Control C)
        {
            try
            {

                string MainAppCharts = ((ChartWinControl)C).code + ".charts";
                string MainAppXml = ((ChartWinControl)C).code + ".xml";

                numOfWindows++;

                string chartsPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), MainAppCharts);
                string xmlPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), MainAppXml);
                xd.Save(chartsPath);

                ((ChartWinControl)C).Manager.WriteXml(xmlPath);
            }
            catch (Exception e)
            {
                FormulaHelper.writeToFile(DateTime.Now + " @@@SaveToFile " + e.Message + "  " + e.StackTrace, "error.txt", true);
            }
        }

    }
}
