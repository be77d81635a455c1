using System;

namespace Ctp.Core
{
    /// <summary>
    /// 查询最大报单数量请求
    /// </summary>
    public class QueryMaxOrderVolumeRequestData
    {
        /// <summary>
        /// 经纪公司代码
        /// </summary>
        public String BrokerID;
        /// <summary>
        /// 投资者代码
        /// </summary>
        public String InvestorID;
        /// <summary>
        /// 合约代码
        /// </summary>
        public String InstrumentID;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public SByte Direction;
        /// <summary>
        /// 开平标志
        /// </summary>
        public SByte OffsetFlag;
        /// <summary>
        /// 投机套保标志
        /// </summary>
        public SByte HedgeFlag;
        /// <summary>
        /// 最大允许报单数量
        /// </summary>
        public Int32 MaxVolume;
        /// <summary>
        /// 交易所代码
        /// </summary>
        public String ExchangeID;
        /// <summary>
        /// 投资单元代码
        /// </summary>
        public String InvestUnitID;
    }

}
