/*
 * Drives one Quoter through a whole session in a fixed order: handlers, front, Init, login,
 * subscriptions, exchange-side publishing, unsubscriptions and logout. Dispose runs at the end of
 * the using block. The api here answers each call on the calling thread before it returns, so
 * printed lines follow the order of the calls.
 */
using System;
using Ctp.Core;

// Connects a Quoter to the in-process stand-in front (stubs/), logs in, subscribes, lets the
// stand-in's exchange side publish, and prints every event.
unsafe
{
    using (var quoter = new Quoter())
    {
        // Handlers are attached before Init because Init is where the connected event fires; a
        // handler added later misses it.
        quoter.OnFrontConnected += () => Console.WriteLine("connected");
        quoter.OnFrontDisconnected += reason => Console.WriteLine($"disconnected: {reason}");
        quoter.OnRspError += (info, id, last) => Console.WriteLine($"error {info.ErrorID}: {info.ErrorMsg}");
        quoter.UserLoginResponse += (login, info, id, last) =>
            Console.WriteLine($"login: trading day {login.TradingDay}, session {login.SessionID}, front {login.FrontID}, {login.BrokerID}/{login.UserID} at {login.LoginTime}");
        quoter.UserLogoutResponse += (logout, info, id, last) => Console.WriteLine($"logout: {logout.BrokerID}/{logout.UserID}");
        quoter.OnRspSubMarketData += (instrument, info, id, last) => Console.WriteLine($"subscribed market data: {instrument.InstrumentID} (last: {last})");
        quoter.OnRspUnSubMarketData += (instrument, info, id, last) => Console.WriteLine($"unsubscribed market data: {instrument.InstrumentID} (last: {last})");
        quoter.OnRspSubForQuoteRsp += (instrument, info, id, last) => Console.WriteLine($"subscribed quote requests: {instrument.InstrumentID}");
        quoter.OnRspUnSubForQuoteRsp += (instrument, info, id, last) => Console.WriteLine($"unsubscribed quote requests: {instrument.InstrumentID}");
        quoter.OnRtnDepthMarketData += tick =>
            Console.WriteLine($"tick: {tick.InstrumentID} {tick.UpdateTime}.{tick.UpdateMillisec:D3} last {tick.LastPrice} volume {tick.Volume} bid {tick.BidPrice1}x{tick.BidVolume1} ask {tick.AskPrice1}x{tick.AskVolume1}");
        quoter.OnRtnForQuoteRsp += quote => Console.WriteLine($"quote request: {quote.InstrumentID} #{quote.ForQuoteSysID} at {quote.ForQuoteTime}");

        quoter.RegisterFront("tcp://localhost:41213");
        quoter.Init();
        // The front checks only that BrokerID and UserID are non-empty; it never reads the
        // password.
        quoter.ReqUserLogin(new UserLoginRequestData { BrokerID = "9999", UserID = "000001", Password = "secret" }, 1);
        // This is asked after login, so it prints that login's date as yyyyMMdd; before a login it
        // is empty.
        Console.WriteLine($"trading day: {quoter.GetTradingDay()}");
        // Two instruments give two replies, the first printed with last False and the second with
        // last True. Before a login this would raise the error event instead.
        quoter.SubscribeMarketData(new[] { "rb2605", "IF2603" });
        quoter.SubscribeForQuoteRsp(new[] { "IO2603-C-4000" });

        // rb2605 was subscribed above and cu2604 was not, so only the first pass prints a tick
        // line.
        foreach (string instrument in new[] { "rb2605", "cu2604" })
        {
            Console.WriteLine($"exchange publishes a tick for {instrument}");
            var tick = new CThostFtdcDepthMarketDataField();
            // The sizes match the record's field lengths, so Write cuts the text to one byte less
            // and adds the terminating zero.
            NativeText.Write(tick.InstrumentID, 81, instrument);
            NativeText.Write(tick.UpdateTime, 9, "09:30:01");
            tick.UpdateMillisec = 500;
            tick.LastPrice = 3512;
            tick.Volume = 1200;
            tick.BidPrice1 = 3511;
            tick.BidVolume1 = 30;
            tick.AskPrice1 = 3513;
            tick.AskVolume1 = 25;
            quoter.native->PublishDepthMarketData(&tick);
        }

        var quote = new CThostFtdcForQuoteRspField();
        NativeText.Write(quote.InstrumentID, 81, "IO2603-C-4000");
        NativeText.Write(quote.ForQuoteSysID, 21, "42");
        NativeText.Write(quote.ForQuoteTime, 9, "09:30:02");
        quoter.native->PublishForQuoteRsp(&quote);

        quoter.UnSubscribeMarketData(new[] { "rb2605", "IF2603" });
        quoter.UnSubscribeForQuoteRsp(new[] { "IO2603-C-4000" });
        // Logout clears both subscription sets on the front's side.
        quoter.ReqUserLogout(new UserLogoutRequestData { BrokerID = "9999", UserID = "000001" }, 2);
    }
}
