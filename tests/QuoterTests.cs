/*
 * xUnit builds a new instance for each test and calls Dispose after it, so every test starts with
 * a fresh Quoter and no leftover handlers or session. Tests call the Quoter's requests and,
 * through quoter.native, the api's exchange-side methods. Events are checked right after each call
 * because the api raises them on the calling thread before returning. Connect and Login are the
 * shared setup. The last two tests force garbage collection to show that Dispose and the finalizer
 * each release the native side.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ctp.Core;
using Xunit;

namespace Ctp.Core.Tests
{
    /// <summary>
    /// Each job through a Quoter joined to the stand-in api and front in stubs/.
    /// </summary>
    public unsafe class QuoterTests : IDisposable
    {
        private readonly Quoter quoter = new Quoter();

        public void Dispose()
        {
            quoter.Dispose();
        }

        private void Connect()
        {
            // The address is only stored; Init then marks the front connected and raises the
            // connected event.
            quoter.RegisterFront("tcp://localhost:41213");
            quoter.Init();
        }

        /// <summary>
        /// This returns what the response carried; a refused login carries null. When infos is
        /// given, each response's info is appended to it.
        /// </summary>
        private UserLoginResponseData Login(string brokerID, string userID, List<ResponseInformation> infos = null)
        {
            UserLoginResponseData login = null;
            Quoter.UserLoginResponseEventHandler handler = (data, info, id, last) =>
            {
                login = data;
                infos?.Add(info);
            };
            quoter.UserLoginResponse += handler;
            Assert.Equal(0, quoter.ReqUserLogin(new UserLoginRequestData { BrokerID = brokerID, UserID = userID, Password = "secret" }, 7));
            // The handler is removed so a second Login in the same test is not seen by this one as
            // well; otherwise that call would add two infos, not one.
            quoter.UserLoginResponse -= handler;
            return login;
        }

        [Fact]
        public void ConnectsToARegisteredFrontAndReportsTheDrop()
        {
            int connected = 0;
            var reasons = new List<int>();
            quoter.OnFrontConnected += () => connected++;
            quoter.OnFrontDisconnected += reason => reasons.Add(reason);

            // With no front registered, Init does nothing, so the count stays 0.
            quoter.Init();
            Assert.Equal(0, connected);

            Connect();
            Assert.Equal(1, connected);
            Login("9999", "000001");

            // The reason value reaches the handler unchanged.
            quoter.native->DropConnection(0x1001);
            Assert.Equal(new[] { 0x1001 }, reasons);
            // Once disconnected, a request returns -1 and raises no event.
            Assert.Equal(-1, quoter.SubscribeMarketData(new[] { "rb2605" }));
        }

        [Fact]
        public void LoginGivesTheSessionAndTheTradingDay()
        {
            Connect();
            // The trading day stays empty until a login succeeds.
            Assert.Equal("", quoter.GetTradingDay());
            var infos = new List<ResponseInformation>();

            UserLoginResponseData first = Login("9999", "000001", infos);
            UserLoginResponseData second = Login("9999", "000001", infos);

            // The front stamps each login with the local date.
            string today = DateTime.Now.ToString("yyyyMMdd");
            Assert.Equal(today, first.TradingDay);
            Assert.Equal(today, quoter.GetTradingDay());
            Assert.Equal("9999", first.BrokerID);
            Assert.Equal("000001", first.UserID);
            // LoginTime uses the HH:mm:ss form, which is 8 characters.
            Assert.Equal(8, first.LoginTime.Length);
            Assert.False(string.IsNullOrEmpty(first.SystemName));
            // Session IDs come from a shared counter raised on every successful login, so two
            // logins always differ.
            Assert.NotEqual(first.SessionID, second.SessionID);
            Assert.All(infos, info => Assert.Equal(0, info.ErrorID));
        }

        [Fact]
        public void LoginWithoutAUserIsRefused()
        {
            Connect();
            var infos = new List<ResponseInformation>();

            // An empty UserID is refused with a null record and a non-zero error. The trading day
            // is only copied on success, so it stays empty.
            Assert.Null(Login("9999", "", infos));

            Assert.NotEqual(0, infos[0].ErrorID);
            Assert.NotEmpty(infos[0].ErrorMsg);
            Assert.Equal("", quoter.GetTradingDay());
        }

        [Fact]
        public void LogoutEchoesTheUserAndEndsTheSession()
        {
            Connect();
            Login("9999", "000001");
            UserLogoutResponseData logout = null;
            int errors = 0;
            quoter.UserLogoutResponse += (data, info, id, last) => logout = data;
            quoter.OnRspError += (info, id, last) => errors++;

            Assert.Equal(0, quoter.ReqUserLogout(new UserLogoutRequestData { BrokerID = "9999", UserID = "000001" }, 8));
            Assert.Equal("9999", logout.BrokerID);
            Assert.Equal("000001", logout.UserID);

            // Logout ended the session, so this subscribe raises exactly one error and no reply.
            quoter.SubscribeMarketData(new[] { "rb2605" });
            Assert.Equal(1, errors);
        }

        [Fact]
        public void RequestsBeforeConnectOrLoginAreRefused()
        {
            var errors = new List<ResponseInformation>();
            var replies = new List<string>();
            quoter.OnRspError += (info, id, last) => errors.Add(info);
            quoter.OnRspSubMarketData += (instrument, info, id, last) => replies.Add(instrument.InstrumentID);

            // Before Init, requests return -1 and raise nothing at all.
            Assert.Equal(-1, quoter.ReqUserLogin(new UserLoginRequestData { BrokerID = "9999", UserID = "000001" }, 1));
            Assert.Equal(-1, quoter.SubscribeMarketData(new[] { "rb2605" }));
            Assert.Empty(errors);

            Connect();
            // Connected but not logged in: one error event and no subscribe reply.
            quoter.SubscribeMarketData(new[] { "rb2605" });
            Assert.Single(errors);
            Assert.NotEqual(0, errors[0].ErrorID);
            Assert.NotEmpty(errors[0].ErrorMsg);
            Assert.Empty(replies);
        }

        [Fact]
        public void DepthMarketDataArrivesOnlyWhileSubscribed()
        {
            Connect();
            Login("9999", "000001");
            var subscribed = new List<(string, int, bool)>();
            var unsubscribed = new List<string>();
            var ticks = new List<RtnDepthMarketResponseData>();
            quoter.OnRspSubMarketData += (instrument, info, id, last) => subscribed.Add((instrument.InstrumentID, info.ErrorID, last));
            quoter.OnRspUnSubMarketData += (instrument, info, id, last) => unsubscribed.Add(instrument.InstrumentID);
            quoter.OnRtnDepthMarketData += tick => ticks.Add(tick);

            quoter.SubscribeMarketData(new[] { "rb2605", "IF2603" });
            // Success carries ErrorID 0, and only the final instrument of a request is flagged
            // last.
            Assert.Equal(new[] { ("rb2605", 0, false), ("IF2603", 0, true) }, subscribed);

            Publish("rb2605");
            // cu2604 was never subscribed, so Assert.Single below proves that only the rb2605 tick
            // arrived.
            Publish("cu2604");
            RtnDepthMarketResponseData received = Assert.Single(ticks);
            Assert.Equal("rb2605", received.InstrumentID);
            Assert.Equal("SHFE", received.ExchangeID);
            Assert.Equal("09:30:01", received.UpdateTime);
            Assert.Equal(500, received.UpdateMillisec);
            Assert.Equal(3512.5, received.LastPrice);
            Assert.Equal(1200, received.Volume);
            Assert.Equal(3511, received.BidPrice1);
            Assert.Equal(3517, received.AskPrice5);
            Assert.Equal(41, received.AskVolume5);
            Assert.Equal("20261213", received.ActionDay);

            quoter.UnSubscribeMarketData(new[] { "rb2605" });
            Assert.Equal(new[] { "rb2605" }, unsubscribed);
            // The same tick is dropped once rb2605 is unsubscribed.
            Publish("rb2605");
            Assert.Single(ticks);
        }

        /// <summary>
        /// Only a few fields are set; the rest keep the zeros of a new struct.
        /// </summary>
        private void Publish(string instrument)
        {
            var tick = new CThostFtdcDepthMarketDataField();
            NativeText.Write(tick.InstrumentID, 81, instrument);
            NativeText.Write(tick.ExchangeID, 9, "SHFE");
            NativeText.Write(tick.UpdateTime, 9, "09:30:01");
            NativeText.Write(tick.ActionDay, 9, "20261213");
            tick.UpdateMillisec = 500;
            tick.LastPrice = 3512.5;
            tick.Volume = 1200;
            tick.BidPrice1 = 3511;
            tick.AskPrice5 = 3517;
            tick.AskVolume5 = 41;
            // The tick is a local, so the handler's copy has to outlive this call.
            quoter.native->PublishDepthMarketData(&tick);
        }

        [Fact]
        public void QuoteRequestsArriveOnlyWhileSubscribed()
        {
            Connect();
            Login("9999", "000001");
            var replies = new List<string>();
            var quotes = new List<OnRtnForQuoteResponseData>();
            quoter.OnRspSubForQuoteRsp += (instrument, info, id, last) => replies.Add("sub " + instrument.InstrumentID);
            quoter.OnRspUnSubForQuoteRsp += (instrument, info, id, last) => replies.Add("unsub " + instrument.InstrumentID);
            quoter.OnRtnForQuoteRsp += quote => quotes.Add(quote);

            quoter.SubscribeForQuoteRsp(new[] { "IO2603-C-4000" });
            PublishQuote("IO2603-C-4000");
            // The put option was never subscribed, so its quote request is dropped.
            PublishQuote("IO2603-P-4000");
            quoter.UnSubscribeForQuoteRsp(new[] { "IO2603-C-4000" });
            PublishQuote("IO2603-C-4000");

            Assert.Equal(new[] { "sub IO2603-C-4000", "unsub IO2603-C-4000" }, replies);
            OnRtnForQuoteResponseData received = Assert.Single(quotes);
            Assert.Equal("IO2603-C-4000", received.InstrumentID);
            Assert.Equal("42", received.ForQuoteSysID);
            Assert.Equal("CFFEX", received.ExchangeID);
        }

        private void PublishQuote(string instrument)
        {
            var quote = new CThostFtdcForQuoteRspField();
            NativeText.Write(quote.InstrumentID, 81, instrument);
            NativeText.Write(quote.ForQuoteSysID, 21, "42");
            NativeText.Write(quote.ExchangeID, 9, "CFFEX");
            quoter.native->PublishForQuoteRsp(&quote);
        }

        [Fact]
        public void ARemovedHandlerIsNoLongerCalled()
        {
            int kept = 0;
            int removed = 0;
            Quoter.OnFrontConnectedHandler keptHandler = () => kept++;
            Quoter.OnFrontConnectedHandler removedHandler = () => removed++;
            quoter.OnFrontConnected += keptHandler;
            quoter.OnFrontConnected += removedHandler;
            // Removing one handler leaves the other subscribed.
            quoter.OnFrontConnected -= removedHandler;

            Connect();

            // Init raises the connected event once, so the kept handler counts exactly 1.
            Assert.Equal(1, kept);
            Assert.Equal(0, removed);
        }

        [Fact]
        public void DisposeReleasesTheNativeSide()
        {
            // The helper is NoInlining, so no local in this frame keeps the quoter reachable. A
            // second collection picks up whatever the finalizers released.
            WeakReference released = DisposedQuoter();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.False(released.IsAlive);
        }

        /// <summary>
        /// Only the native sink's handle could keep the disposed Quoter alive past this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference DisposedQuoter()
        {
            var disposed = new Quoter();
            disposed.Dispose();
            // Dispose clears native.
            Assert.True(disposed.native == null);
            // A second Dispose is part of the check: the test fails if it throws.
            disposed.Dispose();
            return new WeakReference(disposed);
        }

        [Fact]
        public void AnUndisposedQuoterIsReleasedByItsFinalizer()
        {
            // The quoter is created and connected, then left undisposed, so only its finalizer can
            // release it.
            ConnectAndDrop();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // WaitForPendingFinalizers makes sure the finalizer has run before the flag is read;
            // it only runs if nothing kept the quoter alive.
            Assert.True(FinalizedQuoter.Released);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ConnectAndDrop()
        {
            var dropped = new FinalizedQuoter();
            dropped.RegisterFront("tcp://localhost:41213");
            dropped.Init();
        }

        private sealed class FinalizedQuoter : Quoter
        {
            /// <summary>
            /// Volatile because it is written on the finalizer thread and read on the test thread.
            /// </summary>
            public static volatile bool Released;

            protected override void Dispose(bool disposing)
            {
                base.Dispose(disposing);
                // It is true only on the finalizer path (disposing false) and only once the base
                // class has cleared native.
                Released = !disposing && native == null;
            }
        }
    }
}
