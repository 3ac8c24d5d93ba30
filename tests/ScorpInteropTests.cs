/*
 * Checks how IScorpConnEvents_EventProvider turns event subscriptions into sink registrations on
 * the feed object passed to it, with feed.Count reporting how many sinks are registered. Adding a
 * handler registers one sink, and a raised feed event reaches only handlers of that kind. Removing
 * a handler, or disposing the provider, takes sinks away again. Each test gets a new feed and
 * provider.
 */
using System.Collections.Generic;
using ScorpFeed;
using ScorpObjLib;
using Xunit;

namespace Tests
{
    // IScorpConnEvents_EventProvider (the interop event glue) against the managed stand-in
    // for the Scorp feed server's connection-point container.
    public class ScorpInteropTests
    {
        /// <summary>
        /// Fields are initialised per test, so sink counts never carry over between tests.
        /// </summary>
        readonly ScorpFeedServer feed = new ScorpFeedServer();
        readonly IScorpConnEvents_EventProvider provider;
        readonly IScorpConnEvents_Event events;

        public ScorpInteropTests()
        {
            // The same object is used through two views: the event interface to subscribe and the
            // provider itself to dispose.
            provider = new IScorpConnEvents_EventProvider(feed);
            events = provider;
        }

        [Fact]
        public void EachHandlerAdvisesOneSinkAndGetsOnlyItsOwnEvent()
        {
            var progress = new List<ConnectStatus>();
            var papers = new List<string>();
            events.OnConnectProgress += s => progress.Add(s);
            events.OnPaperChanged += (p, n) => papers.Add(p.PaperID + " " + p.SymbolEng + " " + p.Price + " " + n);
            // Two handlers of different kinds give two sinks, one per kind subscribed.
            Assert.Equal(2, feed.Count);

            feed.ConnectProgress(ConnectStatus.LoadingData);
            Assert.Equal(ConnectStatus.LoadingData, Assert.Single(progress));
            Assert.Empty(papers);

            // The paper's id, English symbol and price plus the notification kind arrive as the
            // handler's two arguments, here "1081 TEVA 152.5 Sales".
            feed.PaperChanged(1081, "TEVA", 152.5, PaperNotification.Sales);
            Assert.Equal(new[] { "1081 TEVA 152.5 Sales" }, papers);
            Assert.Single(progress);
        }

        [Fact]
        public void OtherEventsReachTheirHandlers()
        {
            var seen = new List<string>();
            events.OnIndexUpdated += i => seen.Add("index " + i.Name + " " + i[0]);
            events.OnConnectionBroken += e => seen.Add("broken");
            events.OnChanged += () => seen.Add("changed");
            events.OnHistoryReset += () => seen.Add("reset");
            Assert.Equal(4, feed.Count);

            feed.IndexUpdated(142, "TA-25", 1234.5);
            feed.ConnectionBroken();
            feed.Changed();
            feed.HistoryReset();
            Assert.Equal(new[] { "index TA-25 1234.5", "broken", "changed", "reset" }, seen);
        }

        [Fact]
        public void RemovingAHandlerUnadvisesItsSink()
        {
            int progress = 0, changed = 0;
            IScorpConnEvents_OnConnectProgressEventHandler onProgress = s => progress++;
            IScorpConnEvents_OnChangedEventHandler onChanged = () => changed++;
            events.OnConnectProgress += onProgress;
            events.OnChanged += onChanged;

            events.OnConnectProgress -= onProgress;
            // Only the progress sink is gone; the OnChanged one still counts and still fires.
            Assert.Equal(1, feed.Count);
            feed.ConnectProgress(ConnectStatus.Done);
            feed.Changed();
            Assert.Equal(0, progress);
            Assert.Equal(1, changed);

            events.OnChanged -= onChanged;
            // With every handler removed no sink remains, so a later Changed reaches nothing.
            Assert.Equal(0, feed.Count);
            feed.Changed();
            Assert.Equal(1, changed);
        }

        [Fact]
        public void DisposeUnadvisesWhatIsLeft()
        {
            int calls = 0;
            events.OnConnectProgress += s => calls++;
            events.OnChanged += () => calls++;
            events.OnHistoryReset += () => calls++;
            Assert.Equal(3, feed.Count);

            provider.Dispose();
            // Dispose removes all three remaining sinks at once.
            Assert.Equal(0, feed.Count);
            feed.ConnectProgress(ConnectStatus.Done);
            feed.Changed();
            feed.HistoryReset();
            Assert.Equal(0, calls);

            // A second Dispose with nothing left to remove must not throw.
            provider.Dispose();
        }
    }
}
