// Stand-in for the native market-data API and the exchange front behind it: the native library
// and the front can't be had here. The api lives in native memory, as the real one does, does the
// front's work in-process on the caller's thread, and frees itself on Release.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// The callback sink that the api calls: one function pointer a callback, each given the sink
/// itself first. A null pointer is a callback the sink does not handle.
/// </summary>
public unsafe struct CThostFtdcMdSpi
{
    public delegate*<CThostFtdcMdSpi*, void> OnFrontConnected;
    public delegate*<CThostFtdcMdSpi*, int, void> OnFrontDisconnected;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcRspUserLoginField*, CThostFtdcRspInfoField*, int, bool, void> OnRspUserLogin;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcUserLogoutField*, CThostFtdcRspInfoField*, int, bool, void> OnRspUserLogout;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcRspInfoField*, int, bool, void> OnRspError;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcSpecificInstrumentField*, CThostFtdcRspInfoField*, int, bool, void> OnRspSubMarketData;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcSpecificInstrumentField*, CThostFtdcRspInfoField*, int, bool, void> OnRspUnSubMarketData;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcSpecificInstrumentField*, CThostFtdcRspInfoField*, int, bool, void> OnRspSubForQuoteRsp;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcSpecificInstrumentField*, CThostFtdcRspInfoField*, int, bool, void> OnRspUnSubForQuoteRsp;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcDepthMarketDataField*, void> OnRtnDepthMarketData;
    public delegate*<CThostFtdcMdSpi*, CThostFtdcForQuoteRspField*, void> OnRtnForQuoteRsp;
}

public unsafe struct CThostFtdcMdApi
{
    /// <summary>
    /// Error number given to a request that needs a logged-in session.
    /// </summary>
    public const int NotLoggedIn = 1;

    /// <summary>
    /// Error number given to a login without a BrokerID or UserID.
    /// </summary>
    public const int IncompleteLogin = 2;

    private static int lastSessionID;

    private CThostFtdcMdSpi* spi;
    private IntPtr front;
    private fixed sbyte tradingDay[9];

    /// <summary>
    /// The front's side of one connection: its address, its session and the subscribed
    /// instruments.
    /// </summary>
    private sealed class Front
    {
        public string Address;
        public bool Connected;
        public bool LoggedIn;
        public readonly HashSet<string> MarketData = new HashSet<string>();
        public readonly HashSet<string> ForQuote = new HashSet<string>();

        public void EndSession()
        {
            LoggedIn = false;
            MarketData.Clear();
            ForQuote.Clear();
        }
    }

    private Front State
    {
        get { return (Front)GCHandle.FromIntPtr(front).Target; }
    }

    public static CThostFtdcMdApi* CreateFtdcMdApi()
    {
        var api = (CThostFtdcMdApi*)NativeMemory.AllocZeroed((nuint)sizeof(CThostFtdcMdApi));
        api->front = GCHandle.ToIntPtr(GCHandle.Alloc(new Front()));
        return api;
    }

    public void RegisterSpi(CThostFtdcMdSpi* pSpi)
    {
        spi = pSpi;
    }

    public void RegisterFront(sbyte* pszFrontAddress)
    {
        State.Address = NativeText.Read(pszFrontAddress);
    }

    /// <summary>
    /// Connects to the registered front; with no front registered, nothing happens.
    /// </summary>
    public void Init()
    {
        if (string.IsNullOrEmpty(State.Address))
        {
            return;
        }
        State.Connected = true;
        if (spi != null && spi->OnFrontConnected != null)
        {
            spi->OnFrontConnected(spi);
        }
    }

    /// <summary>
    /// The trading day of the last login, empty before one.
    /// </summary>
    public sbyte* GetTradingDay()
    {
        fixed (sbyte* day = tradingDay)
        {
            return day;
        }
    }

    public int ReqUserLogin(CThostFtdcReqUserLoginField* pReqUserLoginField, int nRequestID)
    {
        if (!State.Connected)
        {
            return -1;
        }
        var info = new CThostFtdcRspInfoField();
        string brokerID = NativeText.Read(pReqUserLoginField->BrokerID);
        string userID = NativeText.Read(pReqUserLoginField->UserID);
        if (brokerID.Length == 0 || userID.Length == 0)
        {
            info.ErrorID = IncompleteLogin;
            NativeText.Write(info.ErrorMsg, 81, "BrokerID and UserID are required");
            if (spi != null && spi->OnRspUserLogin != null)
            {
                spi->OnRspUserLogin(spi, null, &info, nRequestID, true);
            }
            return 0;
        }

        DateTime now = DateTime.Now;
        string time = now.ToString("HH:mm:ss");
        var login = new CThostFtdcRspUserLoginField();
        NativeText.Write(login.TradingDay, 9, now.ToString("yyyyMMdd"));
        NativeText.Write(login.LoginTime, 9, time);
        NativeText.Write(login.BrokerID, 11, brokerID);
        NativeText.Write(login.UserID, 16, userID);
        NativeText.Write(login.SystemName, 41, "InProcessFront");
        login.FrontID = 1;
        login.SessionID = Interlocked.Increment(ref lastSessionID);
        NativeText.Write(login.SHFETime, 9, time);
        NativeText.Write(login.DCETime, 9, time);
        NativeText.Write(login.CZCETime, 9, time);
        NativeText.Write(login.FFEXTime, 9, time);
        NativeText.Write(login.INETime, 9, time);
        fixed (sbyte* day = tradingDay)
        {
            Buffer.MemoryCopy(login.TradingDay, day, 9, 9);
        }
        State.LoggedIn = true;
        if (spi != null && spi->OnRspUserLogin != null)
        {
            spi->OnRspUserLogin(spi, &login, &info, nRequestID, true);
        }
        return 0;
    }

    public int ReqUserLogout(CThostFtdcUserLogoutField* pUserLogout, int nRequestID)
    {
        if (!State.Connected)
        {
            return -1;
        }
        State.EndSession();
        var info = new CThostFtdcRspInfoField();
        if (spi != null && spi->OnRspUserLogout != null)
        {
            spi->OnRspUserLogout(spi, pUserLogout, &info, nRequestID, true);
        }
        return 0;
    }

    public int SubscribeMarketData(sbyte** ppInstrumentID, int nCount)
    {
        return Subscribe(State.MarketData, true, ppInstrumentID, nCount, spi == null ? null : spi->OnRspSubMarketData);
    }

    public int UnSubscribeMarketData(sbyte** ppInstrumentID, int nCount)
    {
        return Subscribe(State.MarketData, false, ppInstrumentID, nCount, spi == null ? null : spi->OnRspUnSubMarketData);
    }

    public int SubscribeForQuoteRsp(sbyte** ppInstrumentID, int nCount)
    {
        return Subscribe(State.ForQuote, true, ppInstrumentID, nCount, spi == null ? null : spi->OnRspSubForQuoteRsp);
    }

    public int UnSubscribeForQuoteRsp(sbyte** ppInstrumentID, int nCount)
    {
        return Subscribe(State.ForQuote, false, ppInstrumentID, nCount, spi == null ? null : spi->OnRspUnSubForQuoteRsp);
    }

    /// <summary>
    /// Adds the instruments to, or removes them from, one of the session's sets and answers each
    /// with its own reply; before login the answer is an error instead.
    /// </summary>
    private int Subscribe(HashSet<string> instruments, bool add, sbyte** ppInstrumentID, int nCount,
        delegate*<CThostFtdcMdSpi*, CThostFtdcSpecificInstrumentField*, CThostFtdcRspInfoField*, int, bool, void> reply)
    {
        if (!State.Connected)
        {
            return -1;
        }
        var info = new CThostFtdcRspInfoField();
        if (!State.LoggedIn)
        {
            info.ErrorID = NotLoggedIn;
            NativeText.Write(info.ErrorMsg, 81, "Not logged in");
            if (spi != null && spi->OnRspError != null)
            {
                spi->OnRspError(spi, &info, 0, true);
            }
            return 0;
        }
        for (int i = 0; i < nCount; i++)
        {
            var instrument = new CThostFtdcSpecificInstrumentField();
            string instrumentID = NativeText.Read(ppInstrumentID[i]);
            NativeText.Write(instrument.InstrumentID, 81, instrumentID);
            if (add)
            {
                instruments.Add(instrumentID);
            }
            else
            {
                instruments.Remove(instrumentID);
            }
            if (reply != null)
            {
                reply(spi, &instrument, &info, 0, i == nCount - 1);
            }
        }
        return 0;
    }

    /// <summary>
    /// Exchange side: delivers a tick while its instrument is subscribed.
    /// </summary>
    public void PublishDepthMarketData(CThostFtdcDepthMarketDataField* pDepthMarketData)
    {
        if (State.MarketData.Contains(NativeText.Read(pDepthMarketData->InstrumentID))
            && spi != null && spi->OnRtnDepthMarketData != null)
        {
            spi->OnRtnDepthMarketData(spi, pDepthMarketData);
        }
    }

    /// <summary>
    /// Exchange side: delivers a quote request while its instrument's quote requests are
    /// subscribed.
    /// </summary>
    public void PublishForQuoteRsp(CThostFtdcForQuoteRspField* pForQuoteRsp)
    {
        if (State.ForQuote.Contains(NativeText.Read(pForQuoteRsp->InstrumentID))
            && spi != null && spi->OnRtnForQuoteRsp != null)
        {
            spi->OnRtnForQuoteRsp(spi, pForQuoteRsp);
        }
    }

    /// <summary>
    /// Exchange side: drops the connection with a reason, which ends the session.
    /// </summary>
    public void DropConnection(int nReason)
    {
        if (!State.Connected)
        {
            return;
        }
        State.Connected = false;
        State.EndSession();
        if (spi != null && spi->OnFrontDisconnected != null)
        {
            spi->OnFrontDisconnected(spi, nReason);
        }
    }

    /// <summary>
    /// Frees the api; it calls the sink no more, and the pointer must not be used afterwards.
    /// </summary>
    public void Release()
    {
        spi = null;
        GCHandle.FromIntPtr(front).Free();
        fixed (CThostFtdcMdApi* self = &this)
        {
            NativeMemory.Free(self);
        }
    }
}
