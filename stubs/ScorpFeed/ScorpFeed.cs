// Stand-in for the Scorp feed server's COM connection-point container (the ScorpConn
// COM object, which needs Windows COM): a managed IConnectionPointContainer with one
// IConnectionPoint for IScorpConnEvents that keeps advised sinks by cookie and fires
// the events to them on demand.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using ScorpObjLib;

namespace ScorpFeed
{
    public class ScorpFeedServer : IConnectionPointContainer, IConnectionPoint
    {
        public static readonly Guid EventsIid = new Guid("8C38EAB8-933D-45CB-A6F5-D2F5ED1A1ED5");
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        readonly Dictionary<int, IScorpConnEvents> sinks = new Dictionary<int, IScorpConnEvents>();
        int nextCookie;

        public int Count { get { return sinks.Count; } }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != EventsIid) throw new COMException("no such connection point", CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        /// <summary>
        /// Throws NotImplementedException in this stub, whereas the COM contract has
        /// EnumConnectionPoints return an enumerator over the container's connection points.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }

        public void GetConnectionInterface(out Guid pIID) { pIID = EventsIid; }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }

        /// <summary>
        /// A sink that does not implement IScorpConnEvents raises InvalidCastException from the
        /// cast in this stub, whereas a COM connection point reports CONNECT_E_CANNOTCONNECT; the
        /// cookie counter has already been advanced when the cast fails.
        /// </summary>
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++nextCookie;
            sinks.Add(pdwCookie, (IScorpConnEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie)) throw new COMException("unknown cookie", CONNECT_E_NOCONNECTION);
        }

        /// <summary>
        /// Throws NotImplementedException in this stub, whereas the COM contract has
        /// EnumConnections return an enumerator over the current advisory connections.
        /// </summary>
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        void Fire(Action<IScorpConnEvents> call)
        {
            foreach (IScorpConnEvents sink in new List<IScorpConnEvents>(sinks.Values)) call(sink);
        }

        public void ConnectProgress(ConnectStatus status) { Fire(s => s.OnConnectProgress(status)); }
        public void PaperChanged(uint id, string symbol, double price, PaperNotification notification)
        {
            IPaper paper = new Paper(id, symbol, price);
            Fire(s => s.OnPaperChanged(paper, notification));
        }
        public void IndexUpdated(uint id, string name, double value)
        {
            IIndex index = new Index(id, name, value);
            Fire(s => s.OnIndexUpdated(index));
        }
        public void ConnectionBroken() { Fire(s => s.OnConnectionBroken(null)); }
        public void Changed() { Fire(s => s.OnChanged()); }
        public void HistoryReset() { Fire(s => s.OnHistoryReset()); }
    }

    public class Paper : IPaper
    {
        readonly uint id; readonly string symbol; readonly double price;
        public Paper(uint id, string symbol, double price) { this.id = id; this.symbol = symbol; this.price = price; }

        public uint PaperID { get { return id; } }
        public string SymbolEng { get { return symbol; } }
        public string SymbolHeb { get { return symbol; } }
        public string NameEng { get { return symbol; } }
        public string NameHeb { get { return symbol; } }
        public double PriceBase { get { return price; } }
        public double Price { get { return price; } }
        public double PriceHi { get { return price; } }
        public double PriceLo { get { return price; } }
        public uint Sales { get { return 0; } }
        public TradingStage TradingStage { get { return TradingStage.Main; } }
        public TradingStatus TradingStatus { get { return TradingStatus.Continuous; } }
        public string SuspensionReason { get { return ""; } }
        public double this[uint i] { get { throw new NotImplementedException(); } }
        public uint get_BestOfferVolume(uint i) { throw new NotImplementedException(); }
        public double get_BestBidPrice(uint i) { throw new NotImplementedException(); }
        public uint get_BestBidVolume(uint i) { throw new NotImplementedException(); }
        public double get_SalePrice(uint i) { throw new NotImplementedException(); }
        public uint get_SaleVolume(uint i) { throw new NotImplementedException(); }
        public uint get_SaleTimeHour(uint i) { throw new NotImplementedException(); }
        public uint get_SaleTimeMinute(uint i) { throw new NotImplementedException(); }
        public double get_SalePercChange(uint i) { throw new NotImplementedException(); }
        public uint get_SaleDayVolume(uint i) { throw new NotImplementedException(); }
        public uint get_SaleDayVolumeMon(uint i) { throw new NotImplementedException(); }
        public uint get_SaleDayTrades(uint i) { throw new NotImplementedException(); }
    }

    public class Index : IIndex
    {
        readonly uint id; readonly string name; readonly double value;
        public Index(uint id, string name, double value) { this.id = id; this.name = name; this.value = value; }

        public uint IndexID { get { return id; } }
        public string Name { get { return name; } }
        public uint Updates { get { return 1; } }
        public double this[uint i] { get { if (i != 0) throw new ArgumentOutOfRangeException("i"); return value; } }
        public double get_UpdatedPercChange(uint i) { throw new NotImplementedException(); }
        public uint get_UpdatedTimeHour(uint i) { throw new NotImplementedException(); }
        public uint get_UpdatedTimeMinute(uint i) { throw new NotImplementedException(); }
        public uint get_UpdatedTimeSecond(uint i) { throw new NotImplementedException(); }
    }
}
