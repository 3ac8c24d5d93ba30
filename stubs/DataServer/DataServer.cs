// Stand-in for the outside data services the program calls (exchange quotes, groups and order
// book; US quotes; world quotes), which can't be had here. One small HTTP server on 127.0.0.1,
// port on its command line, answering each request from papers.txt beside it; prices, books and
// times are computed per request. What it does not know gets 404.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace DataServer
{
    public class Program
    {
        static Dictionary<string, string[]> papers = new Dictionary<string, string[]>();
        static Dictionary<string, string[]> groups = new Dictionary<string, string[]>();
        static Dictionary<string, string[]> us = new Dictionary<string, string[]>();
        static Dictionary<string, string[]> quotes = new Dictionary<string, string[]>();

        public static void Main(string[] args)
        {
            Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "papers.txt"));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("DataServer listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string body = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
                context.Response.StatusCode = body == null ? 404 : 200;
                byte[] bytes = Encoding.UTF8.GetBytes(body ?? "unknown");
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static void Load(string file)
        {
            Dictionary<string, string[]> section = null;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line == "[papers]") section = papers;
                else if (line == "[us]") section = us;
                else if (line == "[quotes]") section = quotes;
                else if (line == "[groups]") section = groups;
                else if (section == groups) groups[line.Split('=')[0]] = line.Split('=')[1].Split(',');
                else section[line.Split(',')[0]] = line.Split(',');
            }
        }

        static double Num(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        static string Str(double d)
        {
            return Math.Round(d, Math.Abs(d) < 10 ? 4 : 2).ToString(CultureInfo.InvariantCulture);
        }

        // The last price: the base price moved by the day's change.
        static double Price(string[] p)
        {
            return Num(p[2]) * (1 + Num(p[3]) / 100);
        }

        static string Answer(string path, System.Collections.Specialized.NameValueCollection q)
        {
            List<string> lines = new List<string>();
            string[] p;
            if (path == "/tase/stocks")
            {
                foreach (string id in (q["ids"] ?? "").Split(','))
                    if (papers.TryGetValue(id, out p))
                        lines.Add(p[1] + "," + Str(Price(p)) + "," + DateTime.Now.ToString("HH:mm") + "," + p[3] + "," + id);
            }
            else if (path == "/tase/group" && groups.ContainsKey(q["name"] ?? ""))
            {
                bool plain = q["name"] == "MADADIM" || q["name"] == "OPTIONS";
                foreach (string id in groups[q["name"]])
                {
                    p = papers[id];
                    lines.Add(plain ? id + "," + p[1] : id + ";" + p[1] + ";" + Str(Price(p)) + ";" + p[3]);
                }
            }
            else if (path == "/tase/book" && papers.TryGetValue(q["code"] ?? "", out p))
            {
                double price = Price(p), tick = Math.Max(0.01, Math.Round(price / 1000, 2));
                for (int level = 1; level <= 3; level++)
                {
                    double sell = price + level * tick, buy = price - level * tick;
                    int sellQty = 1000 * level + (int)price % 700, buyQty = 1200 * level + (int)price % 500;
                    lines.Add(sellQty + ";" + Str(sell) + ";" + Str((sell / Num(p[2]) - 1) * 100) + ";" + Str(sellQty * sell / 100)
                        + ";" + buyQty + ";" + Str(buy) + ";" + Str((buy / Num(p[2]) - 1) * 100) + ";" + Str(buyQty * buy / 100));
                }
                lines.Add(DateTime.Now.ToString("HH:mm:ss"));
            }
            else if (path == "/us/quote" && us.TryGetValue(q["s"] ?? "", out p))
            {
                lines.Add(Str(Price(p)) + "|" + p[3]);
            }
            else if (path == "/quotes/")
            {
                foreach (string id in (q["ql"] ?? "").Split(','))
                    if (quotes.TryGetValue(id, out p))
                        lines.Add(p[1] + "," + Str(Price(p)) + "," + p[3]);
            }
            return lines.Count == 0 ? null : string.Join("\n", lines.ToArray());
        }
    }
}
