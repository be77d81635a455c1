namespace Ctp.Core;

/// <summary>
/// Result of a maximum-order-volume query. The direction, offset and hedge flags are single signed
/// bytes, and the volume is an int. Unset string fields are null and unset numeric fields are 0,
/// so a zero volume cannot be told apart from a field that was never filled.
/// </summary>
public class QueryMaxOrderVolumeResponseData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///买卖方向
    /// </summary>
    public sbyte Direction;
    
    /// <summary>
    ///开平标志
    /// </summary>
    public sbyte OffsetFlag;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///最大允许报单数量
    /// </summary>
    public int MaxVolume;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// One fill reported for an order. OrderRef, OrderSysID and OrderLocalID are separate identifiers
/// and must not be swapped when matching fills to orders. TradeDate, TradeTime and TradingDay are
/// kept as plain strings, so no date parsing or validation happens in this type. Price is a double,
/// so exact equality checks on it can fail because of rounding.
/// </summary>
public class TradeResponseData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///报单引用
    /// </summary>
    public string OrderRef;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///成交编号
    /// </summary>
    public string TradeID;
    
    /// <summary>
    ///买卖方向
    /// </summary>
    public sbyte Direction;
    
    /// <summary>
    ///报单编号
    /// </summary>
    public string OrderSysID;
    
    /// <summary>
    ///会员代码
    /// </summary>
    public string ParticipantID;
    
    /// <summary>
    ///客户代码
    /// </summary>
    public string ClientID;
    
    /// <summary>
    ///交易角色
    /// </summary>
    public sbyte TradingRole;
    
    /// <summary>
    ///合约在交易所的代码
    /// </summary>
    public string ExchangeInstID;
    
    /// <summary>
    ///开平标志
    /// </summary>
    public sbyte OffsetFlag;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///价格
    /// </summary>
    public double Price;
    
    /// <summary>
    ///数量
    /// </summary>
    public int Volume;
    
    /// <summary>
    ///成交时期
    /// </summary>
    public string TradeDate;
    
    /// <summary>
    ///成交时间
    /// </summary>
    public string TradeTime;
    
    /// <summary>
    ///成交类型
    /// </summary>
    public sbyte TradeType;
    
    /// <summary>
    ///成交价来源
    /// </summary>
    public sbyte PriceSource;
    
    /// <summary>
    ///交易所交易员代码
    /// </summary>
    public string TraderID;
    
    /// <summary>
    ///本地报单编号
    /// </summary>
    public string OrderLocalID;
    
    /// <summary>
    ///结算会员编号
    /// </summary>
    public string ClearingPartID;
    
    /// <summary>
    ///业务单元
    /// </summary>
    public string BusinessUnit;
    
    /// <summary>
    ///序号
    /// </summary>
    public int SequenceNo;
    
    /// <summary>
    ///交易日
    /// </summary>
    public string TradingDay;
    
    /// <summary>
    ///结算编号
    /// </summary>
    public int SettlementID;
    
    /// <summary>
    ///经纪公司报单编号
    /// </summary>
    public int BrokerOrderSeq;
    
    /// <summary>
    ///成交来源
    /// </summary>
    public int TradeSource;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// One leg of a combined position. LegID and LegMultiple place this row inside the combination
/// named by ComTradeID and CombInstrumentID. The reserve1 and reserve2 fields are kept only to hold
/// their slots and carry no meaning here. The margin fields are doubles, and all numeric fields
/// read 0 when never set.
/// </summary>
public class InvestorPositionCombineDetailResponseData
{
    /// <summary>
    ///交易日
    /// </summary>
    public string TradingDay;
    
    /// <summary>
    ///开仓日期
    /// </summary>
    public string OpenDate;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///结算编号
    /// </summary>
    public int SettlementID;
    
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///组合编号
    /// </summary>
    public string ComTradeID;
    
    /// <summary>
    ///撮合编号
    /// </summary>
    public string TradeID;
    
    /// <summary>
    ///保留的无效字段
    /// </summary>
    public string reserve1;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///买卖
    /// </summary>
    public sbyte Direction;
    
    /// <summary>
    ///持仓量
    /// </summary>
    public int TotalAmt;
    
    /// <summary>
    ///投资者保证金
    /// </summary>
    public double Margin;
    
    /// <summary>
    ///交易所保证金
    /// </summary>
    public double ExchMargin;
    
    /// <summary>
    ///保证金率
    /// </summary>
    public double MarginRateByMoney;
    
    /// <summary>
    ///保证金率(按手数)
    /// </summary>
    public double MarginRateByVolume;
    
    /// <summary>
    ///单腿编号
    /// </summary>
    public int LegID;
    
    /// <summary>
    ///单腿乘数
    /// </summary>
    public int LegMultiple;
    
    /// <summary>
    ///保留的无效字段
    /// </summary>
    public string reserve2;
    
    /// <summary>
    ///成交组号
    /// </summary>
    public int TradeGroupID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///组合合约代码
    /// </summary>
    public string CombInstrumentID;
}

/// <summary>
/// Investor account details. IsActive is an int used as a flag rather than a bool, so any value
/// other than 0 has to be treated by the caller according to its own rule. Contact and identity
/// fields are free strings with no format checking here.
/// </summary>
public class InvestorResponseData
{
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者分组代码
    /// </summary>
    public string InvestorGroupID;
    
    /// <summary>
    ///投资者名称
    /// </summary>
    public string InvestorName;
    
    /// <summary>
    ///证件类型
    /// </summary>
    public sbyte IdentifiedCardType;
    
    /// <summary>
    ///证件号码
    /// </summary>
    public string IdentifiedCardNo;
    
    /// <summary>
    ///是否活跃
    /// </summary>
    public int IsActive;
    
    /// <summary>
    ///联系电话
    /// </summary>
    public string Telephone;
    
    /// <summary>
    ///通讯地址
    /// </summary>
    public string Address;
    
    /// <summary>
    ///开户日期
    /// </summary>
    public string OpenDate;
    
    /// <summary>
    ///手机
    /// </summary>
    public string Mobile;
    
    /// <summary>
    ///手续费率模板代码
    /// </summary>
    public string CommModelID;
    
    /// <summary>
    ///保证金率模板代码
    /// </summary>
    public string MarginModelID;
}

/// <summary>
/// Links an investor to an exchange client code. IsActive is an int flag, and the same investor may
/// have several rows that differ by exchange, client type or business type.
/// </summary>
public class TradingCodeResponseData
{
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///客户代码
    /// </summary>
    public string ClientID;
    
    /// <summary>
    ///是否活跃
    /// </summary>
    public int IsActive;
    
    /// <summary>
    ///客户代码类型
    /// </summary>
    public sbyte ClientIDType;
    
    /// <summary>
    ///营业部编号
    /// </summary>
    public string BranchID;
    
    /// <summary>
    ///业务类型
    /// </summary>
    public sbyte BizType;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// Margin rate for one instrument. Each side has a rate by money and a rate by volume held as
/// separate doubles, and the combination rule is not applied in this type. IsRelative is an int
/// flag.
/// </summary>
public class InstrumentMarginRateResponseData
{
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///投资者范围
    /// </summary>
    public sbyte InvestorRange;
    
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///多头保证金率
    /// </summary>
    public double LongMarginRatioByMoney;
    
    /// <summary>
    ///多头保证金费
    /// </summary>
    public double LongMarginRatioByVolume;
    
    /// <summary>
    ///空头保证金率
    /// </summary>
    public double ShortMarginRatioByMoney;
    
    /// <summary>
    ///空头保证金费
    /// </summary>
    public double ShortMarginRatioByVolume;
    
    /// <summary>
    ///是否相对交易所收取
    /// </summary>
    public int IsRelative;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
///合约手续费率
/// </summary>
public class InstrumentCommissionRateResponseData
{
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///投资者范围
    /// </summary>
    public sbyte InvestorRange;
    
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///开仓手续费率
    /// </summary>
    public double OpenRatioByMoney;
    
    /// <summary>
    ///开仓手续费
    /// </summary>
    public double OpenRatioByVolume;
    
    /// <summary>
    ///平仓手续费率
    /// </summary>
    public double CloseRatioByMoney;
    
    /// <summary>
    ///平仓手续费
    /// </summary>
    public double CloseRatioByVolume;
    
    /// <summary>
    ///平今手续费率
    /// </summary>
    public double CloseTodayRatioByMoney;
    
    /// <summary>
    ///平今手续费
    /// </summary>
    public double CloseTodayRatioByVolume;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///业务类型
    /// </summary>
    public sbyte BizType;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
///合约
/// </summary>
public class InstrumentResponseData
{
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///合约名称
    /// </summary>
    public string InstrumentName;
    
    /// <summary>
    ///合约在交易所的代码
    /// </summary>
    public string ExchangeInstID;
    
    /// <summary>
    ///产品代码
    /// </summary>
    public string ProductID;
    
    /// <summary>
    ///产品类型
    /// </summary>
    public sbyte ProductClass;
    
    /// <summary>
    ///交割年份
    /// </summary>
    public int DeliveryYear;
    
    /// <summary>
    ///交割月
    /// </summary>
    public int DeliveryMonth;
    
    /// <summary>
    ///市价单最大下单量
    /// </summary>
    public int MaxMarketOrderVolume;
    
    /// <summary>
    ///市价单最小下单量
    /// </summary>
    public int MinMarketOrderVolume;
    
    /// <summary>
    ///限价单最大下单量
    /// </summary>
    public int MaxLimitOrderVolume;
    
    /// <summary>
    ///限价单最小下单量
    /// </summary>
    public int MinLimitOrderVolume;
    
    /// <summary>
    ///合约数量乘数
    /// </summary>
    public int VolumeMultiple;
    
    /// <summary>
    ///最小变动价位
    /// </summary>
    public double PriceTick;
    
    /// <summary>
    ///创建日
    /// </summary>
    public string CreateDate;
    
    /// <summary>
    ///上市日
    /// </summary>
    public string OpenDate;
    
    /// <summary>
    ///到期日
    /// </summary>
    public string ExpireDate;
    
    /// <summary>
    ///开始交割日
    /// </summary>
    public string StartDelivDate;
    
    /// <summary>
    ///结束交割日
    /// </summary>
    public string EndDelivDate;
    
    /// <summary>
    ///合约生命周期状态
    /// </summary>
    public sbyte InstLifePhase;
    
    /// <summary>
    ///当前是否交易
    /// </summary>
    public int IsTrading;
    
    /// <summary>
    ///持仓类型
    /// </summary>
    public sbyte PositionType;
    
    /// <summary>
    ///持仓日期类型
    /// </summary>
    public sbyte PositionDateType;
    
    /// <summary>
    ///多头保证金率
    /// </summary>
    public double LongMarginRatio;
    
    /// <summary>
    ///空头保证金率
    /// </summary>
    public double ShortMarginRatio;
    
    /// <summary>
    ///是否使用大额单边保证金算法
    /// </summary>
    public sbyte MaxMarginSideAlgorithm;
    
    /// <summary>
    ///基础商品代码
    /// </summary>
    public string UnderlyingInstrID;
    
    /// <summary>
    ///执行价
    /// </summary>
    public double StrikePrice;
    
    /// <summary>
    ///期权类型
    /// </summary>
    public sbyte OptionsType;
    
    /// <summary>
    ///合约基础商品乘数
    /// </summary>
    public double UnderlyingMultiple;
    
    /// <summary>
    ///组合类型
    /// </summary>
    public sbyte CombinationType;
}

/// <summary>
///查询投资者结算结果响应
/// </summary>
public class QrySettlementInfoResponseData
{
    /// <summary>
    ///交易日
    /// </summary>
    public string TradingDay;
    
    /// <summary>
    ///结算编号
    /// </summary>
    public int SettlementID;
    
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///序列号
    /// </summary>
    public int SequenceNo;
    
    /// <summary>
    ///消息正文
    /// </summary>
    public string Content;
    
    /// <summary>
    ///投资者账户码
    /// </summary>
    public string AccountID;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
}

/// <summary>
///投资者结算结果确认信息
/// </summary>
public class QrySettlementInfoConfirmResponseData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///确认日期
    /// </summary>
    public string ConfirmDate;
    
    /// <summary>
    ///确认时间
    /// </summary>
    public string ConfirmTime;
    
    /// <summary>
    ///结算编号
    /// </summary>
    public int SettlementID;
    
    /// <summary>
    ///投资者账户码
    /// </summary>
    public string AccountID;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
}

/// <summary>
///投资者结算结果确认响应
/// </summary>
public class SettlementInfoConfirmResponseData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///确认日期
    /// </summary>
    public string ConfirmDate;
    
    /// <summary>
    ///确认时间
    /// </summary>
    public string ConfirmTime;
    
    /// <summary>
    ///结算编号
    /// </summary>
    public int SettlementID;
    
    /// <summary>
    ///投资者账户码
    /// </summary>
    public string AccountID;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
}

/// <summary>
///交易通知响应
/// </summary>
public class NoticeResponseData
{
	/// <summary>
	/// FromNative never sets this field, so it is null unless a caller assigns it afterwards.
	/// </summary>
	public string BrokerID;
	/// <summary>
	/// Holds the full notice text. For records from FromNative this is the only populated field.
	/// </summary>
	public string Content;
	/// <summary>
	/// FromNative never sets this field either. A record from that path carries only the notice
	/// text.
	/// </summary>
	public string SequenceLabel;

	/// <summary>
	/// Builds a notice record from a native text pointer that the caller owns. This method only
	/// reads from the pointer and never frees it, so the memory must stay valid until the call
	/// returns.
	/// </summary>
	unsafe public static NoticeResponseData FromNative(sbyte* native)
	{
		// A null pointer returns null rather than an empty record, so callers must null-check the
		// result before reading Content.
		if (native == null)
		{
			// Returning null here keeps "no notice" distinct from a notice whose text is empty.
			return null;
		}

		// The record is created only after the null check, so a null input allocates nothing.
		var result = new NoticeResponseData();

		// The native text goes through NativeString.ToManaged, and whatever that returns becomes Content.
		// BrokerID and SequenceLabel are not assigned here, so they stay null on every record
		// built by this method.
		result.Content = NativeString.ToManaged(native);

		// Only Content is filled on the record returned here.
		return result;
	}
}

/// <summary>
///风险通知响应
/// </summary>
public class TradingNoticeResponseData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者范围
    /// </summary>
    public sbyte InvestorRange;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///序列系列号
    /// </summary>
    public short SequenceSeries;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///发送时间
    /// </summary>
    public string SendTime;
    
    /// <summary>
    ///序列号
    /// </summary>
    public int SequenceNo;
    
    /// <summary>
    ///消息正文
    /// </summary>
    public string FieldContent;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// Reply to a market data subscription. It carries only the instrument code, which is null if
/// unset.
/// </summary>
public class RspSubMarketResponseData
{
	/// <summary>
	/// The instrument this subscription reply refers to.
	/// </summary>
	public string InstrumentID;

	unsafe public static RspSubMarketResponseData FromNative(CThostFtdcSpecificInstrumentField* native)
	{
		if (native == null)
		{
			return null;
		}

		var result = new RspSubMarketResponseData();
		result.InstrumentID = NativeString.ToManaged(native->InstrumentID);
		return result;
	}
}

/// <summary>
/// 订阅报价相应
/// </summary>
public class OnRtnForQuoteResponseData
{
	/// <summary>
	/// 交易日
	/// </summary>
	public string TradingDay;
	/// <summary>
	/// 合约代码
	/// </summary>
	public string InstrumentID;
	/// <summary>
	/// 询价编号
	/// </summary>
	public string ForQuoteSysID;
	/// <summary>
	/// 询价时间
	/// </summary>
	public string ForQuoteTime;
	/// <summary>
	/// 业务日期
	/// </summary>
	public string ActionDay;
	/// <summary>
	/// 交易所代码
	/// </summary>
	public string ExchangeID;

	unsafe public static OnRtnForQuoteResponseData FromNative(CThostFtdcForQuoteRspField* native)
	{
		if (native == null)
		{
			return null;
		}

		var result = new OnRtnForQuoteResponseData();
		result.TradingDay = NativeString.ToManaged(native->TradingDay);
		result.InstrumentID = NativeString.ToManaged(native->InstrumentID);
		result.ForQuoteSysID = NativeString.ToManaged(native->ForQuoteSysID);
		result.ForQuoteTime = NativeString.ToManaged(native->ForQuoteTime);
		result.ActionDay = NativeString.ToManaged(native->ActionDay);
		result.ExchangeID = NativeString.ToManaged(native->ExchangeID);
		return result;
	}
}

/// <summary>
/// Request for the account token query. The three keys are sent as given, and null fields are not
/// replaced with defaults here.
/// </summary>
public class QueryCFMMCTradingAccountTokenRequestData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// Reply to the token query. It only echoes the request keys, while the token itself arrives in the
/// return record below.
/// </summary>
public class RspQueryCFMMCTradingAccountTokenResponseData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;}

/// <summary>
/// Returned dynamic token. KeyID tells which key the Token belongs to, so the two must be stored
/// and used together.
/// </summary>
public class RtnCFMMCTradingAccountTokenResponseData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///交易所参与者代码
    /// </summary>
    public string ParticipantID;
    
    /// <summary>
    ///投资者账号
    /// </summary>
    public string AccountID;
    
    /// <summary>
    ///密钥编号
    /// </summary>
    public int KeyID;
    
    /// <summary>
    ///动态令牌
    /// </summary>
    public string Token;
}

#region 期权

/// <summary>
/// Input for an option exercise declaration. ReservePositionFlag is marked obsolete in its own
/// comment but is still a field here, so setting it has no defined meaning in this code. Volume and
/// RequestID default to 0 when unset.
/// </summary>
public class InputExecOrderReq
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///执行宣告引用
    /// </summary>
    public string ExecOrderRef;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///数量
    /// </summary>
    public int Volume;
    
    /// <summary>
    ///请求编号
    /// </summary>
    public int RequestID;
    
    /// <summary>
    ///业务单元
    /// </summary>
    public string BusinessUnit;
    
    /// <summary>
    ///开平标志
    /// </summary>
    public sbyte OffsetFlag;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///执行类型
    /// </summary>
    public sbyte ActionType;
    
    /// <summary>
    ///持仓多空方向
    /// </summary>
    public sbyte PosiDirection;
    
    /// <summary>
    ///期权行权后是否保留期货头寸的标记,该字段已废弃
    /// </summary>
    public sbyte ReservePositionFlag;
    
    /// <summary>
    ///期权行权后生成的头寸是否自动平仓
    /// </summary>
    public sbyte CloseFlag;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///资金账号
    /// </summary>
    public string AccountID;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
    
    /// <summary>
    ///交易编码
    /// </summary>
    public string ClientID;
    
    /// <summary>
    ///IP地址
    /// </summary>
    public string IPAddress;
    
    /// <summary>
    ///Mac地址
    /// </summary>
    public string MacAddress;
}

/// <summary>
/// Action on an existing exercise declaration. Either ExecOrderSysID with ExchangeID, or
/// ExecOrderRef with FrontID and SessionID, name the target. ExecOrderActionRef is a string in this
/// type.
/// </summary>
public class InputExecOrderActionReq
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///执行宣告操作引用
    /// </summary>
    public string ExecOrderActionRef;    

    /// <summary>
    ///执行宣告引用
    /// </summary>
    public string ExecOrderRef;
    
    /// <summary>
    ///请求编号
    /// </summary>
    public int RequestID;
    
    /// <summary>
    ///前置编号
    /// </summary>
    public int FrontID;
    
    /// <summary>
    ///会话编号
    /// </summary>
    public int SessionID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///执行宣告操作编号
    /// </summary>
    public string ExecOrderSysID;
    
    /// <summary>
    ///操作标志
    /// </summary>
    public sbyte ActionFlag;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///IP地址
    /// </summary>
    public string IPAddress;
    
    /// <summary>
    ///Mac地址
    /// </summary>
    public string MacAddress;
}

/// <summary>
/// Query filter for exercise declarations. The insert time bounds are plain strings and are not
/// parsed or range-checked here.
/// </summary>
public class QryExecOrderReq
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///执行宣告编号
    /// </summary>
    public string ExecOrderSysID;
    
    /// <summary>
    ///开始时间
    /// </summary>
    public string InsertTimeStart;
    
    /// <summary>
    ///结束时间
    /// </summary>
    public string InsertTimeEnd;
}

/// <summary>
/// Echo of an exercise declaration input. Its field layout matches InputExecOrderReq one for one,
/// so a change to one should be mirrored in the other.
/// </summary>
public class InputExecOrderRspData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///执行宣告引用
    /// </summary>
    public string ExecOrderRef;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///数量
    /// </summary>
    public int Volume;
    
    /// <summary>
    ///请求编号
    /// </summary>
    public int RequestID;
    
    /// <summary>
    ///业务单元
    /// </summary>
    public string BusinessUnit;
    
    /// <summary>
    ///开平标志
    /// </summary>
    public sbyte OffsetFlag;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///执行类型
    /// </summary>
    public sbyte ActionType;
    
    /// <summary>
    ///持仓多空方向
    /// </summary>
    public sbyte PosiDirection;
    
    /// <summary>
    ///期权行权后是否保留期货头寸的标记,该字段已废弃
    /// </summary>
    public sbyte ReservePositionFlag;
    
    /// <summary>
    ///期权行权后生成的头寸是否自动平仓
    /// </summary>
    public sbyte CloseFlag;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///资金账号
    /// </summary>
    public string AccountID;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
    
    /// <summary>
    ///交易编码
    /// </summary>
    public string ClientID;
    
    /// <summary>
    ///IP地址
    /// </summary>
    public string IPAddress;
    
    /// <summary>
    ///Mac地址
    /// </summary>
    public string MacAddress;
}

/// <summary>
/// Echo of an action on an exercise declaration. ExecOrderActionRef is an int here, while the
/// request type holds it as a string, so copying between them needs an explicit conversion.
/// </summary>
public class InputExecOrderActionRspData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///执行宣告操作引用
    /// </summary>
    public int ExecOrderActionRef;    

                   /// <summary>
    ///执行宣告引用
    /// </summary>
    public string ExecOrderRef;
    
    /// <summary>
    ///请求编号
    /// </summary>
    public int RequestID;
    
    /// <summary>
    ///前置编号
    /// </summary>
    public int FrontID;
    
    /// <summary>
    ///会话编号
    /// </summary>
    public int SessionID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///执行宣告操作编号
    /// </summary>
    public string ExecOrderSysID;
    
    /// <summary>
    ///操作标志
    /// </summary>
    public sbyte ActionFlag;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///IP地址
    /// </summary>
    public string IPAddress;
    
    /// <summary>
    ///Mac地址
    /// </summary>
    public string MacAddress;
}

/// <summary>
/// Full state of one exercise declaration. OrderSubmitStatus and ExecResult track its progress.
/// FrontID with SessionID and ExecOrderRef, or ExchangeID with ExecOrderSysID, identify it.
/// </summary>
public class ExecOrderData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///执行宣告引用
    /// </summary>
    public string ExecOrderRef;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///数量
    /// </summary>
    public int Volume;
    
    /// <summary>
    ///请求编号
    /// </summary>
    public int RequestID;
    
    /// <summary>
    ///业务单元
    /// </summary>
    public string BusinessUnit;
    
    /// <summary>
    ///开平标志
    /// </summary>
    public sbyte OffsetFlag;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///执行类型
    /// </summary>
    public sbyte ActionType;
    
    /// <summary>
    ///持仓多空方向
    /// </summary>
    public sbyte PosiDirection;
    
    /// <summary>
    ///期权行权后是否保留期货头寸的标记,该字段已废弃
    /// </summary>
    public sbyte ReservePositionFlag;
    
    /// <summary>
    ///期权行权后生成的头寸是否自动平仓
    /// </summary>
    public sbyte CloseFlag;
    
    /// <summary>
    ///本地执行宣告编号
    /// </summary>
    public string ExecOrderLocalID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///会员代码
    /// </summary>
    public string ParticipantID;
    
    /// <summary>
    ///客户代码
    /// </summary>
    public string ClientID;
    
    /// <summary>
    ///合约在交易所的代码
    /// </summary>
    public string ExchangeInstID;
    
    /// <summary>
    ///交易所交易员代码
    /// </summary>
    public string TraderID;
    
    /// <summary>
    ///安装编号
    /// </summary>
    public int InstallID;
    
    /// <summary>
    ///执行宣告提交状态
    /// </summary>
    public sbyte OrderSubmitStatus;
    
    /// <summary>
    ///报单提示序号
    /// </summary>
    public int NotifySequence;
    
    /// <summary>
    ///交易日
    /// </summary>
    public string TradingDay;
    
    /// <summary>
    ///结算编号
    /// </summary>
    public int SettlementID;
    
    /// <summary>
    ///执行宣告编号
    /// </summary>
    public string ExecOrderSysID;
    
    /// <summary>
    ///报单日期
    /// </summary>
    public string InsertDate;
    
    /// <summary>
    ///插入时间
    /// </summary>
    public string InsertTime;
    
    /// <summary>
    ///撤销时间
    /// </summary>
    public string CancelTime;
    
    /// <summary>
    ///执行结果
    /// </summary>
    public sbyte ExecResult;
    
    /// <summary>
    ///结算会员编号
    /// </summary>
    public string ClearingPartID;
    
    /// <summary>
    ///序号
    /// </summary>
    public int SequenceNo;
    
    /// <summary>
    ///前置编号
    /// </summary>
    public int FrontID;
    
    /// <summary>
    ///会话编号
    /// </summary>
    public int SessionID;
    
    /// <summary>
    ///用户端产品信息
    /// </summary>
    public string UserProductInfo;
    
    /// <summary>
    ///状态信息
    /// </summary>
    public string StatusMsg;
    
    /// <summary>
    ///操作用户代码
    /// </summary>
    public string ActiveUserID;
    
    /// <summary>
    ///经纪公司执行宣告编号
    /// </summary>
    public int BrokerExecOrderSeq;
    
    /// <summary>
    ///营业部编号
    /// </summary>
    public string BranchID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///资金账号
    /// </summary>
    public string AccountID;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
    
    /// <summary>
    ///IP地址
    /// </summary>
    public string IPAddress;
    
    /// <summary>
    ///Mac地址
    /// </summary>
    public string MacAddress;
}

/// <summary>
/// Placeholder for exercise action records. It has no fields, so instances carry no data.
/// </summary>
public class ExecOrderActionData
{}

/// <summary>
/// Input for an option trade cost query. InputPrice and UnderlyingPrice default to 0.0 when unset,
/// and that value is sent as is.
/// </summary>
public class QryOptionInstrTradeCostReq
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///输入价格
    /// </summary>
    public double InputPrice;
    
    /// <summary>
    ///标的价格
    /// </summary>
    public double UnderlyingPrice;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// Option trade cost result. The investor-level and exchange-level margin parts are separate
/// doubles, and Royalty is held apart from both.
/// </summary>
public class OptionInstrTradeCostRspData
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///投机套保标志
    /// </summary>
    public sbyte HedgeFlag;
    
    /// <summary>
    ///期权合约保证金不变部分
    /// </summary>
    public double FixedMargin;
    
    /// <summary>
    ///期权合约最小保证金
    /// </summary>
    public double MiniMargin;
    
    /// <summary>
    ///期权合约权利金
    /// </summary>
    public double Royalty;
    
    /// <summary>
    ///交易所期权合约保证金不变部分
    /// </summary>
    public double ExchFixedMargin;
    
    /// <summary>
    ///交易所期权合约最小保证金
    /// </summary>
    public double ExchMiniMargin;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// Query filter for option commission rates. Unset fields are null and are sent as null.
/// </summary>
public class QryOptionInstrCommRateReq
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

#endregion

#region 询价

/// <summary>
/// Input for a quote request. ForQuoteRef is the client-side reference used to match the later
/// ForQuoteField.
/// </summary>
public class InputForQuoteField
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///询价录入引用
    /// </summary>
    public string ForQuoteRef;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///IP地址
    /// </summary>
    public string IPAddress;
    
    /// <summary>
    ///MAC地址
    /// </summary>
    public string MacAddress;
}

/// <summary>
/// Query filter for quote requests. The time bounds are plain strings with no format checking.
/// </summary>
public class QryForQuoteField
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///开始时间
    /// </summary>
    public string InsertTimeStart;
    
    /// <summary>
    ///结束时间
    /// </summary>
    public string InsertTimeEnd;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
}

/// <summary>
/// State of one quote request. ForQuoteStatus holds its status, and BrokerForQutoSeq is spelled as
/// shown, so lookups by name must use that exact spelling.
/// </summary>
public class ForQuoteField
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///合约代码
    /// </summary>
    public string InstrumentID;
    
    /// <summary>
    ///询价录入引用
    /// </summary>
    public string ForQuoteRef;
    
    /// <summary>
    ///用户代码
    /// </summary>
    public string UserID;
    
    /// <summary>
    ///本地询价编号
    /// </summary>
    public string ForQuoteLocalID;
    
    /// <summary>
    ///交易所代码
    /// </summary>
    public string ExchangeID;
    
    /// <summary>
    ///会员代码
    /// </summary>
    public string ParticipantID;
    
    /// <summary>
    ///客户代码
    /// </summary>
    public string ClientID;
    
    /// <summary>
    ///合约在交易所的代码
    /// </summary>
    public string ExchangeInstID;
    
    /// <summary>
    ///交易所交易员代码
    /// </summary>
    public string TraderID;
    
    /// <summary>
    ///安装编号
    /// </summary>
    public int InstallID;
    
    /// <summary>
    ///插入日期
    /// </summary>
    public string InsertDate;
    
    /// <summary>
    ///插入时间
    /// </summary>
    public string InsertTime;
    
    /// <summary>
    ///询价状态
    /// </summary>
    public sbyte ForQuoteStatus;
    
    /// <summary>
    ///前置编号
    /// </summary>
    public int FrontID;
    
    /// <summary>
    ///会话编号
    /// </summary>
    public int SessionID;
    
    /// <summary>
    ///状态信息
    /// </summary>
    public string StatusMsg;
    
    /// <summary>
    ///操作用户代码
    /// </summary>
    public string ActiveUserID;
    
    /// <summary>
    ///经纪公司询价编号
    /// </summary>
    public int BrokerForQutoSeq;
    
    /// <summary>
    ///投资单元代码
    /// </summary>
    public string InvestUnitID;
    
    /// <summary>
    ///IP地址
    /// </summary>
    public string IPAddress;
    
    /// <summary>
    ///MAC地址
    /// </summary>
    public string MacAddress;
}

#endregion

/// <summary>
/// Query keys for broker trading parameters. Currency and account narrow the result, and nulls are
/// passed through.
/// </summary>
public class QryBrokerTradingParamsField
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
    
    /// <summary>
    ///投资者账号编码
    /// </summary>
    public string AccountID;
}

/// <summary>
/// Broker trading parameters. The margin price type, profit algorithm and royalty price type are
/// single-byte codes whose values are not interpreted in this type.
/// </summary>
public class BrokerTradingParamsField
{
    /// <summary>
    ///经纪公司代码
    /// </summary>
    public string BrokerID;
    
    /// <summary>
    ///投资者代码
    /// </summary>
    public string InvestorID;
    
    /// <summary>
    ///保证金价格类型
    /// </summary>
    public sbyte MarginPriceType;
    
    /// <summary>
    ///盈亏算法
    /// </summary>
    public sbyte Algorithm;
    
    /// <summary>
    ///可用是否包含平仓盈利
    /// </summary>
    public sbyte AvailIncludeCloseProfit;
    
    /// <summary>
    ///币种代码
    /// </summary>
    public string CurrencyID;
    
    /// <summary>
    ///期权权利金价格类型
    /// </summary>
    public sbyte OptionRoyaltyPriceType;
    
    /// <summary>
    ///投资者账号编码
    /// </summary>
    public string AccountID;
}

/// <summary>
/// 查询合约状态
/// </summary>
public class InstrumentStatusField
{
    /// <summary>
    /// 交易所代码
    /// </summary>
    public string ExchangeID;
    /// <summary>
    /// 合约在交易所的代码
    /// </summary>
    public string ExchangeInstID;
    /// <summary>
    /// 结算组代码
    /// </summary>
    public string SettlementGroupID;
    /// <summary>
    /// 合约代码
    /// </summary>
    public string InstrumentID;
    /// <summary>
    /// 合约交易状态
    /// </summary>
    public sbyte InstrumentStatus;
    /// <summary>
    /// 交易阶段编号
    /// </summary>
    public int TradingSegmentSN;
    /// <summary>
    /// 进入本状态时间
    /// </summary>
    public string EnterTime;
    /// <summary>
    /// 进入本状态原因
    /// </summary>
    public sbyte EnterReason;
}

/// <summary>
/// 公告 
/// </summary>
public class BulletinField
{
    /// <summary>
    /// 交易所代码
    /// </summary>
    public string ExchangeID;
    /// <summary>
    /// 交易日
    /// </summary>
    public string TradingDay;
    /// <summary>
    /// 公告编号
    /// </summary>
    public int BulletinID;
    /// <summary>
    /// 序列号
    /// </summary>
    public int SequenceNo;
    /// <summary>
    /// 公告类型
    /// </summary>
    public string NewsType;
    /// <summary>
    /// 紧急程度
    /// </summary>
    public sbyte NewsUrgency;
    /// <summary>
    /// 发送时间
    /// </summary>
    public string SendTime;
    /// <summary>
    /// 消息摘要
    /// </summary>
    public string Abstract;
    /// <summary>
    /// 消息来源
    /// </summary>
    public string ComeFrom;
    /// <summary>
    /// 消息正文
    /// </summary>
    public string Content;
    /// <summary>
    /// WEB地址
    /// </summary>
    public string URLLink;
    /// <summary>
    /// 市场代码
    /// </summary>
    public string MarketID;
}
