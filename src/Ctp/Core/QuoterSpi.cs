/*
 * Create allocates the sink in unmanaged memory, sets its function pointers and returns the
 * address of the record inside it; the api is registered with that address. Free undoes both
 * allocations. Between the two, each callback turns the address back into the Quoter and hands on
 * the native pointers unchanged, so conversion into managed objects happens in the Quoter. Free
 * belongs after the api stops calling the sink, since every callback reads the handle from the
 * memory Free releases.
 */
using System;
using System.Runtime.InteropServices;

namespace Ctp.Core
{
    /// <summary>
    /// The native callback sink of a Quoter. The native spi record comes first, so the pointer the
    /// api calls back with is also this sink's; every callback forwards to the matching Rise method
    /// of the Quoter held through the handle. The handle is weak, so the sink does not keep an
    /// undisposed Quoter alive and its finalizer can release the native side.
    /// </summary>
    internal unsafe struct QuoterSpi
    {
        /// <summary>
        /// This must stay the first field: the casts in Free and Owner assume it sits at offset
        /// zero, and a field placed before it would make them read the wrong memory.
        /// </summary>
        private CThostFtdcMdSpi spi;
        /// <summary>
        /// The handle is kept as an IntPtr rather than a Quoter reference so the struct stays
        /// unmanaged, which sizeof and the native allocation need; GCHandle.FromIntPtr turns it
        /// back.
        /// </summary>
        private IntPtr quoter;

        public static CThostFtdcMdSpi* Create(Quoter owner)
        {
            // The sink lives outside the managed heap, so the garbage collector never moves it and
            // the address given to the api stays valid until Free.
            var sink = (QuoterSpi*)NativeMemory.AllocZeroed((nuint)sizeof(QuoterSpi));
            sink->quoter = GCHandle.ToIntPtr(GCHandle.Alloc(owner, GCHandleType.Weak));
            // Each entry takes a static method's address; its parameter list must match the
            // field's function pointer type exactly or the assignment does not compile.
            sink->spi.OnFrontConnected = &OnFrontConnected;
            sink->spi.OnFrontDisconnected = &OnFrontDisconnected;
            sink->spi.OnRspUserLogin = &OnRspUserLogin;
            sink->spi.OnRspUserLogout = &OnRspUserLogout;
            sink->spi.OnRspError = &OnRspError;
            sink->spi.OnRspSubMarketData = &OnRspSubMarketData;
            sink->spi.OnRspUnSubMarketData = &OnRspUnSubMarketData;
            sink->spi.OnRspSubForQuoteRsp = &OnRspSubForQuoteRsp;
            sink->spi.OnRspUnSubForQuoteRsp = &OnRspUnSubForQuoteRsp;
            sink->spi.OnRtnDepthMarketData = &OnRtnDepthMarketData;
            sink->spi.OnRtnForQuoteRsp = &OnRtnForQuoteRsp;
            // The inner record's address equals the sink's because it is the first field.
            return &sink->spi;
        }

        /// <summary>
        /// Frees the handle to the Quoter and the sink itself.
        /// </summary>
        public static void Free(CThostFtdcMdSpi* spi)
        {
            // The handle is read from the sink's memory, so it has to be freed before that memory
            // is.
            GCHandle.FromIntPtr(((QuoterSpi*)spi)->quoter).Free();
            NativeMemory.Free(spi);
        }

        private static Quoter Owner(CThostFtdcMdSpi* spi)
        {
            return (Quoter)GCHandle.FromIntPtr(((QuoterSpi*)spi)->quoter).Target;
        }

        private static void OnFrontConnected(CThostFtdcMdSpi* spi)
        {
            Owner(spi).RiseOnFrontConnected();
        }

        private static void OnFrontDisconnected(CThostFtdcMdSpi* spi, int nReason)
        {
            Owner(spi).RiseOnFrontDisconnected(nReason);
        }

        private static void OnRspUserLogin(CThostFtdcMdSpi* spi, CThostFtdcRspUserLoginField* pRspUserLogin, CThostFtdcRspInfoField* pRspInfo, int nRequestID, bool bIsLast)
        {
            // Record pointers go on as received; in the api shown they can point to locals of the
            // calling method, so anything kept must be copied before the call returns.
            Owner(spi).RiseOnRspUserLogin(pRspUserLogin, pRspInfo, nRequestID, bIsLast);
        }

        private static void OnRspUserLogout(CThostFtdcMdSpi* spi, CThostFtdcUserLogoutField* pUserLogout, CThostFtdcRspInfoField* pRspInfo, int nRequestID, bool bIsLast)
        {
            Owner(spi).RiseOnRspUserLogout(pUserLogout, pRspInfo, nRequestID, bIsLast);
        }

        private static void OnRspError(CThostFtdcMdSpi* spi, CThostFtdcRspInfoField* pRspInfo, int nRequestID, bool bIsLast)
        {
            Owner(spi).RiseOnRspError(pRspInfo, nRequestID, bIsLast);
        }

        private static void OnRspSubMarketData(CThostFtdcMdSpi* spi, CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, bool bIsLast)
        {
            Owner(spi).RiseOnRspSubMarketData(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
        }

        private static void OnRspUnSubMarketData(CThostFtdcMdSpi* spi, CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, bool bIsLast)
        {
            Owner(spi).RiseOnRspUnSubMarketData(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
        }

        private static void OnRspSubForQuoteRsp(CThostFtdcMdSpi* spi, CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, bool bIsLast)
        {
            Owner(spi).RiseOnRspSubForQuoteRsp(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
        }

        private static void OnRspUnSubForQuoteRsp(CThostFtdcMdSpi* spi, CThostFtdcSpecificInstrumentField* pSpecificInstrument, CThostFtdcRspInfoField* pRspInfo, int nRequestID, bool bIsLast)
        {
            Owner(spi).RiseOnRspUnSubForQuoteRsp(pSpecificInstrument, pRspInfo, nRequestID, bIsLast);
        }

        private static void OnRtnDepthMarketData(CThostFtdcMdSpi* spi, CThostFtdcDepthMarketDataField* pDepthMarketData)
        {
            // A tick comes with no request ID or last flag, so only the record pointer is passed
            // on.
            Owner(spi).RiseOnRtnDepthMarketData(pDepthMarketData);
        }

        private static void OnRtnForQuoteRsp(CThostFtdcMdSpi* spi, CThostFtdcForQuoteRspField* pForQuoteRsp)
        {
            Owner(spi).RiseOnRtnForQuoteRsp(pForQuoteRsp);
        }
    }
}
