/*
 * Gives handlers a managed copy of one native depth record, one that stays valid after the record
 * is gone. FromNative maps a null pointer to null. Otherwise it copies every field by name into a
 * new object: numbers as they are, and fixed text buffers through NativeString.ToManaged. The
 * field list follows CThostFtdcDepthMarketDataField one to one, so a field added there needs a
 * field and a copy line here.
 */
namespace Ctp.Core
{
    /// <summary>
    /// Depth market data pushed for a subscribed instrument: prices, volumes and five levels of
    /// bids and asks.
    /// </summary>
    public class RtnDepthMarketResponseData
    {
        /// <summary>
        /// Text fields are read from fixed buffers inside the record, whose address is never null,
        /// so after FromNative an unset field holds an empty string rather than null.
        /// </summary>
        public string TradingDay;
        public string InstrumentID;
        public string ExchangeID;
        public string ExchangeInstID;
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
        public string UpdateTime;
        /// <summary>
        /// UpdateMillisec adds sub-second precision to UpdateTime: "09:30:01" with 500 means
        /// 09:30:01.500.
        /// </summary>
        public int UpdateMillisec;
        /// <summary>
        /// The prices and volumes of all five levels are copied without checks, so a level the
        /// record leaves at zero reads as price 0 and volume 0.
        /// </summary>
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
        public string ActionDay;

        /// <summary>
        /// Each call fills a new object that keeps no reference to the record, so the caller may
        /// free or reuse the record right after.
        /// </summary>
        public static unsafe RtnDepthMarketResponseData FromNative(CThostFtdcDepthMarketDataField* native)
        {
            if (native == null)
            {
                return null;
            }

            var result = new RtnDepthMarketResponseData();
            // ToManaged stops at the first zero byte; NativeText.Write always places one inside
            // the buffer, so the read never runs past the field.
            result.TradingDay = NativeString.ToManaged(native->TradingDay);
            result.InstrumentID = NativeString.ToManaged(native->InstrumentID);
            result.ExchangeID = NativeString.ToManaged(native->ExchangeID);
            result.ExchangeInstID = NativeString.ToManaged(native->ExchangeInstID);
            // Numbers are copied exactly: a LastPrice of 3512.5 in the record is 3512.5 here.
            result.LastPrice = native->LastPrice;
            result.PreSettlementPrice = native->PreSettlementPrice;
            result.PreClosePrice = native->PreClosePrice;
            result.PreOpenInterest = native->PreOpenInterest;
            result.OpenPrice = native->OpenPrice;
            result.HighestPrice = native->HighestPrice;
            result.LowestPrice = native->LowestPrice;
            result.Volume = native->Volume;
            result.Turnover = native->Turnover;
            result.OpenInterest = native->OpenInterest;
            result.ClosePrice = native->ClosePrice;
            result.SettlementPrice = native->SettlementPrice;
            result.UpperLimitPrice = native->UpperLimitPrice;
            result.LowerLimitPrice = native->LowerLimitPrice;
            result.PreDelta = native->PreDelta;
            result.CurrDelta = native->CurrDelta;
            result.UpdateTime = NativeString.ToManaged(native->UpdateTime);
            result.UpdateMillisec = native->UpdateMillisec;
            result.BidPrice1 = native->BidPrice1;
            result.BidVolume1 = native->BidVolume1;
            result.AskPrice1 = native->AskPrice1;
            result.AskVolume1 = native->AskVolume1;
            result.BidPrice2 = native->BidPrice2;
            result.BidVolume2 = native->BidVolume2;
            result.AskPrice2 = native->AskPrice2;
            result.AskVolume2 = native->AskVolume2;
            result.BidPrice3 = native->BidPrice3;
            result.BidVolume3 = native->BidVolume3;
            result.AskPrice3 = native->AskPrice3;
            result.AskVolume3 = native->AskVolume3;
            result.BidPrice4 = native->BidPrice4;
            result.BidVolume4 = native->BidVolume4;
            result.AskPrice4 = native->AskPrice4;
            result.AskVolume4 = native->AskVolume4;
            result.BidPrice5 = native->BidPrice5;
            result.BidVolume5 = native->BidVolume5;
            result.AskPrice5 = native->AskPrice5;
            result.AskVolume5 = native->AskVolume5;
            result.AveragePrice = native->AveragePrice;
            // ActionDay stays text, for example "20261213"; nothing parses it into a date.
            result.ActionDay = NativeString.ToManaged(native->ActionDay);
            return result;
        }
    }
}
