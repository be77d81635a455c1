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
