/*
 * Checks how the market data clients turn their sources into lines: one row per stock, group
 * listings, a three-level book, a US quote and the option list. It also checks that an unknown
 * paper, symbol or group throws WebException. xUnit builds a new instance for each test, so
 * TestEnv.Init runs before every one.
 */
using System.Linq;
using System.Net;
using Easychart.Finance.DataClient;
using Xunit;

namespace Tests
{
    public class DataClientTests
    {
        public DataClientTests()
        {
            TestEnv.Init();
        }

        [Fact]
        public void StockDataGivesOneRowPerKnownPaper()
        {
            string[] rows = new TalNiriDataClient().getStockData(new[] { "604611", "142" }, "1", "0");
            Assert.Equal(2, rows.Length);
            // A row is comma-separated into name, price, time as HH:MM, change and id; the time
            // varies, so it is only matched by pattern.
            string[] leumi = rows[0].Split(',');
            Assert.Equal(new[] { "לאומי", "2885.62", "1.25", "604611" }, new[] { leumi[0], leumi[1], leumi[3], leumi[4] });
            Assert.Matches(@"^\d\d:\d\d$", leumi[2]);
            Assert.StartsWith("ת\"א 35,", rows[1]);
        }

        [Fact]
        public void GroupsKeepTheirLineFormats()
        {
            Assert.Equal("142,ת\"א 35", TalNiriDataClient.getHercev("MADADIM")[0]);
            string[] banks = TalNiriDataClient.getHercev("banks");
            Assert.Equal(4, banks.Length);
            // Index lines are "id,name" with a comma, while group lines use ';' and carry four
            // fields, the first two being id and name.
            Assert.Equal(new[] { "604611", "לאומי" }, banks[0].Split(';').Take(2));
            Assert.Equal(4, banks[0].Split(';').Length);
        }

        [Fact]
        public void BookHasThreeLevelsAroundThePriceAndItsTime()
        {
            string[] book = new TalNiriDataClient().getBookData("604611", "1", "0");
            Assert.Equal(4, book.Length);
            for (int level = 0; level < 3; level++)
            {
                // Each of the first three lines is a level of eight ';' fields, with field 1 above
                // the price and field 5 below it. The fourth line is the time.
                string[] f = book[level].Split(';');
                Assert.Equal(8, f.Length);
                Assert.True(double.Parse(f[1]) > 2885.62 && double.Parse(f[5]) < 2885.62);
            }
            Assert.Matches(@"^\d\d:\d\d:\d\d$", book[3]);
        }

        [Fact]
        public void UsQuoteIsPriceAndChange()
        {
            Assert.Equal("191.11|0.85", new YahooDataClient().getStockData("AAPL"));
        }

        [Fact]
        public void MaofListIsReadFromItsFile()
        {
            string[] list = new TalNiriDataClient().getMaofOptionListFromFile();
            Assert.Equal("83000101,C2000 29 ינואר 2027", list[0]);
        }

        [Fact]
        public void UnknownPapersAreRefused()
        {
            Assert.Throws<WebException>(() => new TalNiriDataClient().getStockData(new[] { "1" }, "1", "0"));
            Assert.Throws<WebException>(() => new YahooDataClient().getStockData("NOPE"));
            Assert.Throws<WebException>(() => TalNiriDataClient.getHercev("nogroup"));
        }
    }
}
