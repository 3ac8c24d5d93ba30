/*
 * Reads one escaped symbol's quote through TalNiriDataClient.getLines and returns only the first
 * line, so an empty reply throws.
 */
using System;
using System.Configuration;

namespace Easychart.Finance.DataClient
{
    public class YahooDataClient
    {
        // "price|change" of a US symbol.
        public string getStockData(string symbol)
        {
            return TalNiriDataClient.getLines(ConfigurationManager.AppSettings["YahooDataServiceUrl"] + "quote?s=" + Uri.EscapeDataString(symbol))[0];
        }
    }
}
