/*
 * Fetches exchange quotes, group lists and order-book levels over HTTP as text lines, and reads an
 * option list from a local file. Every URL is the TalNiriDataServiceUrl app setting followed by a
 * path and query. Every download goes through getLines, which is static and is also used by
 * YahooDataClient.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Easychart.Finance.DataClient
{
    public class TalNiriDataClient
    {
        // Rows are "name,price,time,change,id"; type "1" stocks, "2" indices, "3" options.
        public string[] getStockData(string[] ids, string type, string online)
        {
            // The ids are joined with commas before escaping, so the commas are sent as %2C. The
            // type and online values are appended unescaped.
            return getLines(ConfigurationManager.AppSettings["TalNiriDataServiceUrl"] + "stocks?ids=" + Uri.EscapeDataString(string.Join(",", ids)) + "&type=" + type + "&online=" + online);
        }

        public static string[] getHercev(string hercev)
        {
            return getLines(ConfigurationManager.AppSettings["TalNiriDataServiceUrl"] + "group?name=" + Uri.EscapeDataString(hercev));
        }

        // Three lines "sellQty;sellLimit;sellChange%;sellValue;buyQty;buyLimit;buyChange%;buyValue", then the update time.
        public string[] getBookData(string code, string id, string online)
        {
            return getLines(ConfigurationManager.AppSettings["TalNiriDataServiceUrl"] + "book?code=" + Uri.EscapeDataString(code) + "&id=" + id + "&online=" + online);
        }

        public string[] getMaofOptionListFromFile()
        {
            // The file sits in Data\taseFiles beside the executable and is read as Windows-1255.
            // Unlike getLines, this keeps empty lines.
            return File.ReadAllLines(Path.GetDirectoryName(Application.ExecutablePath) + @"\Data\taseFiles\MaofOptions.csv", Encoding.GetEncoding("windows-1255"));
        }

        public static string[] getLines(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                // Example: the body "a\r\nb\r\n\r\n" gives ["a", "b"]. An empty body gives an
                // empty array, and a failed request throws WebException to the caller.
                return client.DownloadString(url).Replace("\r", "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
    }
}
