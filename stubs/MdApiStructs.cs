// Stand-in for the native market-data API's records: the native library can't be had here, so
// these unmanaged structs carry the fields that the library, its example and its tests use.
// Text fields are fixed-size, null-terminated narrow strings.

public unsafe struct CThostFtdcRspInfoField
{
    public int ErrorID;
    public fixed sbyte ErrorMsg[81];
}

public unsafe struct CThostFtdcRspUserLoginField
{
    public fixed sbyte TradingDay[9];
    public fixed sbyte LoginTime[9];
    public fixed sbyte BrokerID[11];
    public fixed sbyte UserID[16];
    public fixed sbyte SystemName[41];
    public int FrontID;
    public int SessionID;
    public fixed sbyte MaxOrderRef[13];
    public fixed sbyte SHFETime[9];
    public fixed sbyte DCETime[9];
    public fixed sbyte CZCETime[9];
    public fixed sbyte FFEXTime[9];
    public fixed sbyte INETime[9];
}

public unsafe struct CThostFtdcUserLogoutField
{
    public fixed sbyte BrokerID[11];
    public fixed sbyte UserID[16];
}

public unsafe struct CThostFtdcSpecificInstrumentField
{
    public fixed sbyte InstrumentID[81];
}

public unsafe struct CThostFtdcForQuoteRspField
{
    public fixed sbyte TradingDay[9];
    public fixed sbyte InstrumentID[81];
    public fixed sbyte ForQuoteSysID[21];
    public fixed sbyte ForQuoteTime[9];
    public fixed sbyte ActionDay[9];
    public fixed sbyte ExchangeID[9];
}

public unsafe struct CThostFtdcDepthMarketDataField
{
    public fixed sbyte TradingDay[9];
    public fixed sbyte InstrumentID[81];
    public fixed sbyte ExchangeID[9];
    public fixed sbyte ExchangeInstID[81];
    public double LastPrice;
    public double PreSettlementPrice;
    public double PreClosePrice;
    public double PreOpenInterest;
    public double OpenPrice;
    public double HighestPrice;
    public double LowestPrice;
    public int Volume;
    public double Turnover;
    public double OpenInterest;
    public double ClosePrice;
    public double SettlementPrice;
    public double UpperLimitPrice;
    public double LowerLimitPrice;
    public double PreDelta;
    public double CurrDelta;
    public fixed sbyte UpdateTime[9];
    public int UpdateMillisec;
    public double BidPrice1;
    public int BidVolume1;
    public double AskPrice1;
    public int AskVolume1;
    public double BidPrice2;
    public int BidVolume2;
    public double AskPrice2;
    public int AskVolume2;
    public double BidPrice3;
    public int BidVolume3;
    public double AskPrice3;
    public int AskVolume3;
    public double BidPrice4;
    public int BidVolume4;
    public double AskPrice4;
    public int AskVolume4;
    public double BidPrice5;
    public int BidVolume5;
    public double AskPrice5;
    public int AskVolume5;
    public double AveragePrice;
    public fixed sbyte ActionDay[9];
}

public unsafe struct CThostFtdcReqUserLoginField
{
    public fixed sbyte TradingDay[9];
    public fixed sbyte BrokerID[11];
    public fixed sbyte UserID[16];
    public fixed sbyte Password[41];
    public fixed sbyte UserProductInfo[11];
    public fixed sbyte InterfaceProductInfo[11];
    public fixed sbyte ProtocolInfo[11];
    public fixed sbyte MacAddress[21];
    public fixed sbyte OneTimePassword[41];
    public fixed sbyte ClientIPAddress[33];
    public fixed sbyte LoginRemark[36];
    public fixed sbyte ClientIPPort[6];
}

/// <summary>
/// Writes and reads the narrow text fields of the records above.
/// </summary>
public static unsafe class NativeText
{
    /// <summary>
    /// Writes text into a field of size bytes as a null-terminated UTF-8 string, cut to fit.
    /// </summary>
    public static void Write(sbyte* field, int size, string text)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text ?? "");
        int length = System.Math.Min(bytes.Length, size - 1);
        System.Runtime.InteropServices.Marshal.Copy(bytes, 0, (System.IntPtr)field, length);
        field[length] = 0;
    }

    public static string Read(sbyte* field)
    {
        return System.Runtime.InteropServices.Marshal.PtrToStringUTF8((System.IntPtr)field) ?? "";
    }
}
