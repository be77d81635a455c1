/*
 * Holds the managed request and reply records for a native api that covers login, orders, trades,
 * positions, accounts, settlement and bank-futures transfers, plus a two-value login mode. Only
 * UserLoginResponseData, UserLogoutResponseData and ResponseInformation build themselves from
 * native structs. Each of their FromNative methods returns null for a null pointer and otherwise
 * fills a new instance, copying numbers directly and passing each character field through
 * NativeString.ToManaged. Every other class is public data with no logic, so anything left unset
 * keeps the language default: null strings, zero numbers and the enum's first member.
 */
namespace Ctp.Core
{
    /// <summary>
    /// Groups broker, user and login mode for one session; an instance whose LoginMode is never set
    /// reads as LoginMode.Trade, the enum's zero value.
    /// </summary>
    public class FensUserInfo
    {
        /// <summary>
        /// BrokerID is the file's only auto-property and every other member is a public field, so
        /// code that reflects over or binds to properties alone sees BrokerID but not UserID or
        /// LoginMode.
        /// </summary>
        public string BrokerID {get; set;}
        public string UserID;
        public LoginMode LoginMode;
    }

    /// <summary>
    /// The native api's two login modes.
    /// </summary>
    public enum LoginMode
    {
        /// <summary>
        /// Implicitly 0, which makes it the value of any LoginMode field that is never assigned.
        /// </summary>
        Trade,
        /// <summary>
        /// Implicitly 1; adding a member above it would shift this number and change any stored or
        /// compared integer value.
        /// </summary>
        Transfer
    }

    /// <summary>
    /// Authentication input made only of strings; any field the caller does not set stays null.
    /// </summary>
    public class AuthenticateRequestData
    {
        public string BrokerID;
        public string UserID;
        public string UserProductInfo;
        public string AuthCode;
        public string AppID;
    }

    /// <summary>
    /// Login input with twelve string fields and nothing else; next to UserLoginSMRequest it lacks
    /// BrokerName, AuthCode, AppID and PIN.
    /// </summary>
    public class UserLoginRequestData
    {
        public string TradingDay;
        public string BrokerID;
        public string UserID;
        public string Password;
        public string UserProductInfo;
        public string InterfaceProductInfo;
        public string ProtocolInfo;
        public string MacAddress;
        public string OneTimePassword;
        public string ClientIPAddress;
        public string LoginRemark;
        public string ClientIPPort;
    }

    /// <summary>
    /// Holds the same twelve strings as UserLoginRequestData, with ClientIPAddress placed later,
    /// plus BrokerName, AuthCode, AppID and PIN, sixteen fields in all.
    /// </summary>
    public class UserLoginSMRequest
    {
        public string TradingDay;
        public string BrokerID;
        public string UserID;
        public string Password;
        public string UserProductInfo;
        public string InterfaceProductInfo;
        public string ProtocolInfo;
        public string MacAddress;
        public string OneTimePassword;
        public string LoginRemark;
        public string ClientIPPort;
        public string ClientIPAddress;
        public string BrokerName;
        public string AuthCode;
        public string AppID;
        public string PIN;
    }

    /// <summary>
    /// Managed copy of a native login reply; FromNative is its only factory in this file, and the
    /// fields stay writable after it returns.
    /// </summary>
    public class UserLoginResponseData
    {
        public string TradingDay;
        public string LoginTime;
        public string BrokerID;
        public string UserID;
        public string SystemName;
        /// <summary>
        /// FrontID and SessionID are copied as plain ints, while the text fields around them go
        /// through NativeString.ToManaged.
        /// </summary>
        public int FrontID;
        public int SessionID;
        /// <summary>
        /// MaxOrderRef is kept as text rather than a number, so any arithmetic on it needs an
        /// explicit parse first.
        /// </summary>
        public string MaxOrderRef;
        /// <summary>
        /// The five exchange time fields are copied one for one from the native record with no
        /// parsing or checking of their format.
        /// </summary>
        public string SHFETime;
        public string DCETime;
        public string CZCETime;
        public string FFEXTime;
        public string INETime;

        /// <summary>
        /// The pointer must refer to a readable native login struct for the whole call, because
        /// every field is read through it with no length or lifetime check.
        /// </summary>
        public static unsafe UserLoginResponseData FromNative(CThostFtdcRspUserLoginField* native)
        {
            // A null pointer yields null, not an empty object, so callers must test the result
            // before touching any field.
            if (native == null)
            {
                return null;
            }

            var result = new UserLoginResponseData();
            // Whatever NativeString.ToManaged returns for each character array is stored
            // unchanged; no trimming or validation happens here.
            result.TradingDay = NativeString.ToManaged(native->TradingDay);
            result.LoginTime = NativeString.ToManaged(native->LoginTime);
            result.BrokerID = NativeString.ToManaged(native->BrokerID);
            result.UserID = NativeString.ToManaged(native->UserID);
            result.SystemName = NativeString.ToManaged(native->SystemName);
            result.FrontID = native->FrontID;
            result.SessionID = native->SessionID;
            result.MaxOrderRef = NativeString.ToManaged(native->MaxOrderRef);
            result.SHFETime = NativeString.ToManaged(native->SHFETime);
            result.DCETime = NativeString.ToManaged(native->DCETime);
            result.CZCETime = NativeString.ToManaged(native->CZCETime);
            result.FFEXTime = NativeString.ToManaged(native->FFEXTime);
            result.INETime = NativeString.ToManaged(native->INETime);
            // Returns a fresh instance on every call; nothing is cached, so two calls on the same
            // pointer give two distinct objects.
            return result;
        }
    }

    /// <summary>
    /// Logout input holding only the broker and user identifiers; both stay null unless set.
    /// </summary>
    public class UserLogoutRequestData
    {
        public string BrokerID;
        public string UserID;
    }

    /// <summary>
    /// Managed copy of a native logout reply, built only through FromNative below.
    /// </summary>
    public class UserLogoutResponseData
    {
        public string BrokerID;
        public string UserID;

        /// <summary>
        /// Same null-check-then-copy pattern as UserLoginResponseData.FromNative, limited to the
        /// broker and user identifiers.
        /// </summary>
        public static unsafe UserLogoutResponseData FromNative(CThostFtdcUserLogoutField* native)
        {
            if (native == null)
            {
                return null;
            }

            var result = new UserLogoutResponseData();
            result.BrokerID = NativeString.ToManaged(native->BrokerID);
            result.UserID = NativeString.ToManaged(native->UserID);
            return result;
        }
    }

    /// <summary>
    /// Order query filter; InsertTimeStart and InsertTimeEnd are free text, so nothing here checks
    /// that the start comes before the end.
    /// </summary>
    public class QryOrderRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string ExchangeID;
        public string OrderSysID;
        public string InsertTimeStart;
        public string InsertTimeEnd;
        public string InvestUnitID;
    }

    /// <summary>
    /// Account query filter in which every field, BizType included, is a string that stays null
    /// when unset.
    /// </summary>
    public class QryAccountRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string CurrencyID;
        public string BizType;
        public string AccountID;
    }

    /// <summary>
    /// Account snapshot whose money amounts are doubles and so carry binary rounding: 0.1 plus 0.2
    /// gives 0.30000000000000004, so exact equality between a computed and a reported balance can
    /// fail.
    /// </summary>
    public class QryAccountResponseData
    {
        public string BrokerID;
        public string AccountID;
        public double PreMortgage;
        public double PreCredit;
        public double PreDeposit;
        public double PreBalance;
        public double PreMargin;
        public double InterestBase;
        public double Interest;
        public double Deposit;
        public double Withdraw;
        public double FrozenMargin;
        public double FrozenCash;
        public double FrozenCommission;
        public double CurrMargin;
        public double CashIn;
        public double Commission;
        public double CloseProfit;
        public double PositionProfit;
        public double Balance;
        public double Available;
        public double WithdrawQuota;
        public double Reserve;
        public string TradingDay;
        /// <summary>
        /// SettlementID is an int, while TradingDay beside it stays text.
        /// </summary>
        public int SettlementID;
        public double Credit;
        public double Mortgage;
        public double ExchangeMargin;
        public double DeliveryMargin;
        public double ExchangeDeliveryMargin;
        public double ReserveBalance;
        public string CurrencyID;
        public double PreFundMortgageIn;
        public double PreFundMortgageOut;
        public double FundMortgageIn;
        public double FundMortgageOut;
        public double FundMortgageAvailable;
        public double MortgageableFund;
        public double SpecProductMargin;
        public double SpecProductFrozenMargin;
        public double SpecProductCommission;
        public double SpecProductFrozenCommission;
        public double SpecProductPositionProfit;
        public double SpecProductCloseProfit;
        public double SpecProductPositionProfitByAlg;
        public double SpecProductExchangeMargin;
        /// <summary>
        /// BizType is a single sbyte code here but a string in QryAccountRequestData, so moving a
        /// value between the two needs a conversion.
        /// </summary>
        public sbyte BizType;
        public double FrozenSwap;
        public double RemainSwap;
    }

    /// <summary>
    /// Order-entry input; single-character codes such as OrderPriceType and Direction are sbyte
    /// values, and yes-or-no items such as IsAutoSuspend and IsSwapOrder are ints rather than
    /// bools.
    /// </summary>
    public class OrderInsertRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string UserID;
        public string InstrumentID;
        public string OrderRef;
        public sbyte OrderPriceType;
        public sbyte Direction;
        /// <summary>
        /// CombOffsetFlag and CombHedgeFlag are one sbyte each here but strings in
        /// OrderInsertResponseData and RtnOrderResponseData, so copying between these classes needs
        /// a conversion in either direction.
        /// </summary>
        public sbyte CombOffsetFlag;
        public sbyte CombHedgeFlag;
        /// <summary>
        /// LimitPrice and StopPrice are doubles; a price the caller never sets is 0.0, the field
        /// default.
        /// </summary>
        public double LimitPrice;
        /// <summary>
        /// VolumeTotalOriginal and MinVolume are ints that read as 0 when left unset.
        /// </summary>
        public int VolumeTotalOriginal;
        public sbyte TimeCondition;
        public string GTDDate;
        public sbyte VolumeCondition;
        public int MinVolume;
        public sbyte ContingentCondition;
        public double StopPrice;
        public sbyte ForceCloseReason;
        public int IsAutoSuspend;
        public string BusinessUnit;
        /// <summary>
        /// RequestID is an ordinary int field; this class neither generates nor checks it.
        /// </summary>
        public int RequestID;
        public int UserForceClose;
        public int IsSwapOrder;
        public string ExchangeID;
        public string InvestUnitID;
        public string AccountID;
        public string CurrencyID;
        public string ClientID;
        public string IPAddress;
        public string MacAddress;
    }

    /// <summary>
    /// Matches OrderInsertRequestData field for field except that OrderRef comes before UserID and
    /// the two comb flags are strings.
    /// </summary>
    public class OrderInsertResponseData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string OrderRef;
        public string UserID;
        public sbyte OrderPriceType;
        public sbyte Direction;
        public string CombOffsetFlag;
        public string CombHedgeFlag;
        public double LimitPrice;
        public int VolumeTotalOriginal;
        public sbyte TimeCondition;
        public string GTDDate;
        public sbyte VolumeCondition;
        public int MinVolume;
        public sbyte ContingentCondition;
        public double StopPrice;
        public sbyte ForceCloseReason;
        public int IsAutoSuspend;
        public string BusinessUnit;
        public int RequestID;
        public int UserForceClose;
        public int IsSwapOrder;
        public string ExchangeID;
        public string InvestUnitID;
        public string AccountID;
        public string CurrencyID;
        public string ClientID;
        public string IPAddress;
        public string MacAddress;
    }

    /// <summary>
    /// Order status report; its first part repeats the insert fields, and the rest adds
    /// exchange-side identifiers, status codes, volumes and timestamps.
    /// </summary>
    public class RtnOrderResponseData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string OrderRef;
        public string UserID;
        public sbyte OrderPriceType;
        public sbyte Direction;
        public string CombOffsetFlag;
        public string CombHedgeFlag;
        public double LimitPrice;
        public int VolumeTotalOriginal;
        public sbyte TimeCondition;
        public string GTDDate;
        public sbyte VolumeCondition;
        public int MinVolume;
        public sbyte ContingentCondition;
        public double StopPrice;
        public sbyte ForceCloseReason;
        public int IsAutoSuspend;
        public string BusinessUnit;
        public int RequestID;
        public string OrderLocalID;
        public string ExchangeID;
        public string ParticipantID;
        public string ClientID;
        public string ExchangeInstID;
        public string TraderID;
        public int InstallID;
        public sbyte OrderSubmitStatus;
        public int NotifySequence;
        public string TradingDay;
        public int SettlementID;
        public string OrderSysID;
        public sbyte OrderSource;
        /// <summary>
        /// OrderStatus, OrderSubmitStatus, OrderSource and OrderType are single sbyte codes that
        /// this class stores without interpreting.
        /// </summary>
        public sbyte OrderStatus;
        public sbyte OrderType;
        /// <summary>
        /// VolumeTraded and VolumeTotal are separate ints; nothing here keeps them consistent with
        /// VolumeTotalOriginal.
        /// </summary>
        public int VolumeTraded;
        public int VolumeTotal;
        /// <summary>
        /// Dates and times are stored as text, so ordering two reports by time needs parsing first.
        /// </summary>
        public string InsertDate;
        public string InsertTime;
        public string ActiveTime;
        public string SuspendTime;
        public string UpdateTime;
        public string CancelTime;
        public string ActiveTraderID;
        public string ClearingPartID;
        /// <summary>
        /// SequenceNo sits beside NotifySequence and BrokerOrderSeq as an independent int; none is
        /// derived from another here.
        /// </summary>
        public int SequenceNo;
        public int FrontID;
        public int SessionID;
        public string UserProductInfo;
        public string StatusMsg;
        public int UserForceClose;
        public string ActiveUserID;
        public int BrokerOrderSeq;
        public string RelativeOrderSysID;
        public int ZCETotalTradedVolume;
        public int IsSwapOrder;
        public string BranchID;
        public string InvestUnitID;
        public string AccountID;
        public string CurrencyID;
        public string IPAddress;
        public string MacAddress;
    }

    /// <summary>
    /// Trade fill report holding identifiers, price, volume and timing of one execution, with no
    /// computed members.
    /// </summary>
    public class RtnTradeResponseData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string OrderRef;
        public string UserID;
        public string ExchangeID;
        public string TradeID;
        public sbyte Direction;
        public string OrderSysID;
        public string ParticipantID;
        public string ClientID;
        public sbyte TradingRole;
        public string ExchangeInstID;
        public sbyte OffsetFlag;
        public sbyte HedgeFlag;
        /// <summary>
        /// Price is a double and Volume an int; a value such as 3500.5 times 2, giving 7001.0, has
        /// no field here and must be worked out by the caller.
        /// </summary>
        public double Price;
        public int Volume;
        public string TradeDate;
        public string TradeTime;
        public sbyte TradeType;
        public sbyte PriceSource;
        public string TraderID;
        public string OrderLocalID;
        public string ClearingPartID;
        public string BusinessUnit;
        public int SequenceNo;
        public string TradingDay;
        public int SettlementID;
        public int BrokerOrderSeq;
        public sbyte TradeSource;
        public string InvestUnitID;
    }

    /// <summary>
    /// Trading notice record whose body is the single text field FieldContent.
    /// </summary>
    public class RtnTradingNoticeResponseData
    {
        public string BrokerID;
        public string InvestorID;
        public string SendTime;
        public string FieldContent;
        /// <summary>
        /// SequenceSeries is a short, so it holds only -32768 to 32767, while SequenceNo beside it
        /// is a full int.
        /// </summary>
        public short SequenceSeries;
        public int SequenceNo;
        public string InvestUnitID;
    }

    /// <summary>
    /// Position query filter; all five fields are strings and unset ones stay null.
    /// </summary>
    public class InvestorPositionRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string ExchangeID;
        public string InvestUnitID;
    }

    /// <summary>
    /// Position record with separate counts for yesterday, today and total holdings plus frozen,
    /// margin, cost and profit amounts; the class performs no arithmetic between them.
    /// </summary>
    public class InvestorPositionResponseData
    {
        public string InstrumentID;
        public string BrokerID;
        public string InvestorID;
        public sbyte PosiDirection;
        public sbyte HedgeFlag;
        public sbyte PositionDate;
        /// <summary>
        /// YdPosition, Position and TodayPosition are stored independently, so any relation between
        /// them comes only from whatever filled the record.
        /// </summary>
        public int YdPosition;
        public int Position;
        public int LongFrozen;
        public int ShortFrozen;
        public double LongFrozenAmount;
        public double ShortFrozenAmount;
        public int OpenVolume;
        public int CloseVolume;
        public double OpenAmount;
        public double CloseAmount;
        public double PositionCost;
        public double PreMargin;
        public double UseMargin;
        public double FrozenMargin;
        public double FrozenCash;
        public double FrozenCommission;
        public double CashIn;
        public double Commission;
        public double CloseProfit;
        public double PositionProfit;
        public double PreSettlementPrice;
        public double SettlementPrice;
        public string TradingDay;
        public int SettlementID;
        public double OpenCost;
        public double ExchangeMargin;
        public int CombPosition;
        public int CombLongFrozen;
        public int CombShortFrozen;
        public double CloseProfitByDate;
        public double CloseProfitByTrade;
        public int TodayPosition;
        /// <summary>
        /// MarginRateByMoney and MarginRateByVolume are doubles stored as received, with no range
        /// check.
        /// </summary>
        public double MarginRateByMoney;
        public double MarginRateByVolume;
        public int StrikeFrozen;
        public double StrikeFrozenAmount;
        public int AbandonFrozen;
        public string ExchangeID;
        public int YdStrikeFrozen;
        public string InvestUnitID;
        public double PositionCostOffset;
        /// <summary>
        /// TasPosition is an int count and TasPositionCost a double amount beside it.
        /// </summary>
        public int TasPosition;
        public double TasPositionCost;
    }

    /// <summary>
    /// Order action input carrying both session-side keys (FrontID, SessionID, OrderRef) and
    /// exchange-side keys (ExchangeID, OrderSysID); this class does not require either set to be
    /// filled.
    /// </summary>
    public class OrderActionRequestData
    {
        public string BrokerID;
        public string InvestorID;
        /// <summary>
        /// OrderActionRef is an int while OrderRef is a string, so the two cannot be compared
        /// without a conversion.
        /// </summary>
        public int OrderActionRef;
        public string OrderRef;
        public int RequestID;
        public int FrontID;
        public int SessionID;
        public string ExchangeID;
        public string OrderSysID;
        public sbyte ActionFlag;
        public double LimitPrice;
        public int VolumeChange;
        public string UserID;
        public string InstrumentID;
        public string InvestUnitID;
        public string IPAddress;
        public string MacAddress;
    }

    /// <summary>
    /// Same seventeen fields, in the same order and with the same types, as OrderActionRequestData.
    /// </summary>
    public class OrderActionResponseData
    {
        public string BrokerID;
        public string InvestorID;
        public int OrderActionRef;
        public string OrderRef;
        public int RequestID;
        public int FrontID;
        public int SessionID;
        public string ExchangeID;
        public string OrderSysID;
        public sbyte ActionFlag;
        public double LimitPrice;
        public int VolumeChange;
        public string UserID;
        public string InstrumentID;
        public string InvestUnitID;
        public string IPAddress;
        public string MacAddress;
    }

    /// <summary>
    /// Its first twelve members match OrderActionRequestData exactly; after them come exchange-side
    /// results such as ActionDate, ActionTime, OrderActionStatus and StatusMsg.
    /// </summary>
    public class OrderActionField
    {
        public string BrokerID;
        public string InvestorID;
        public int OrderActionRef;
        public string OrderRef;
        public int RequestID;
        public int FrontID;
        public int SessionID;
        public string ExchangeID;
        public string OrderSysID;
        public sbyte ActionFlag;
        public double LimitPrice;
        public int VolumeChange;
        public string ActionDate;
        public string ActionTime;
        public string TraderID;
        public int InstallID;
        public string OrderLocalID;
        public string ActionLocalID;
        public string ParticipantID;
        public string ClientID;
        public string BusinessUnit;
        public sbyte OrderActionStatus;
        public string UserID;
        public string StatusMsg;
        public string InstrumentID;
        public string BranchID;
        public string InvestUnitID;
        public string IPAddress;
        public string MacAddress;
    }

    /// <summary>
    /// Error code and message pair decoded from a native reply-info struct.
    /// </summary>
    public class ResponseInformation
    {
        public int ErrorID;
        public string ErrorMsg;

        /// <summary>
        /// A constructed instance starts with ErrorID 0 and an empty message rather than null, so
        /// reading ErrorMsg right after construction needs no null check.
        /// </summary>
        public ResponseInformation()
        {
            this.ErrorID = 0;
            this.ErrorMsg = "";
        }

        /// <summary>
        /// Returns null for a null pointer instead of the default instance the constructor builds,
        /// so callers see a null result and an ErrorID of 0 as two different cases.
        /// </summary>
        public static unsafe ResponseInformation FromNative(CThostFtdcRspInfoField* native)
        {
            if (native == null)
            {
                return null;
            }

            // The constructor defaults are overwritten at once by the two values copied from the
            // native struct.
            var result = new ResponseInformation();
            result.ErrorID = native->ErrorID;
            result.ErrorMsg = NativeString.ToManaged(native->ErrorMsg);
            return result;
        }
    }

    /// <summary>
    /// AppType is an sbyte code, while the other four fields are text.
    /// </summary>
    public class AuthenticateResponseData
    {
        public string BrokerID;
        public string UserID;
        public string UserProductInfo;
        public string AppID;
        public sbyte AppType;
    }

    /// <summary>
    /// Transfer history query filter made of four strings.
    /// </summary>
    public class QryTransferSerialRequestData
    {
        public string BrokerID;
        public string AccountID;
        public string BankID;
        public string CurrencyID;
    }

    /// <summary>
    /// Each record carries its own ErrorID and ErrorMsg, separate from ResponseInformation.
    /// </summary>
    public class QryTransferSerialResponseData
    {
        /// <summary>
        /// PlateSerial and FutureSerial are int serial numbers, while BankSerial is text.
        /// </summary>
        public int PlateSerial;
        public string TradeDate;
        public string TradingDay;
        public string TradeTime;
        public string TradeCode;
        public int SessionID;
        public string BankID;
        public string BankBranchID;
        public sbyte BankAccType;
        public string BankAccount;
        public string BankSerial;
        public string BrokerID;
        public string BrokerBranchID;
        public sbyte FutureAccType;
        public string AccountID;
        public string InvestorID;
        public int FutureSerial;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public string CurrencyID;
        /// <summary>
        /// TradeAmount, CustFee and BrokerFee are separate doubles; a combined figure such as 1000
        /// minus 2.5 minus 1.5, giving 996, must be computed by the caller.
        /// </summary>
        public double TradeAmount;
        public double CustFee;
        public double BrokerFee;
        public sbyte AvailabilityFlag;
        public string OperatorCode;
        public string BankNewAccount;
        public int ErrorID;
        public string ErrorMsg;
    }

    /// <summary>
    /// Bank account registration query filter made of five strings.
    /// </summary>
    public class AccountregisterRequestData
    {
        public string BrokerID;
        public string AccountID;
        public string BankID;
        public string BankBranchID;
        public string CurrencyID;
    }

    /// <summary>
    /// Uses the member name BankBrchID, not BankBranchID, so code that maps fields by name must
    /// match it exactly.
    /// </summary>
    public class ContractBankRequestData
    {
        public string BrokerID;
        public string BankID;
        public string BankBrchID;
    }

    /// <summary>
    /// Bank-to-futures transfer input whose field list, types included, matches
    /// FromFutureToBankByFutureRequestData, so the two types differ only in their names.
    /// </summary>
    public class FromBankToFutureByFutureRequestData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int InstallID;
        public int FutureSerial;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        /// <summary>
        /// TradeAmount and FutureFetchAmount are doubles, while FeePayFlag beside them is an sbyte
        /// in this request.
        /// </summary>
        public double TradeAmount;
        public double FutureFetchAmount;
        public sbyte FeePayFlag;
        public double CustFee;
        public double BrokerFee;
        public string Message;
        public string Digest;
        public sbyte BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        /// <summary>
        /// TID is an int like RequestID; neither is generated or checked here.
        /// </summary>
        public int TID;
        public sbyte TransferStatus;
        public string LongCustomerName;
    }

    /// <summary>
    /// Identical field for field to FromBankToFutureByFutureRequestData, types and order included.
    /// </summary>
    public class FromFutureToBankByFutureRequestData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int InstallID;
        public int FutureSerial;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        public double TradeAmount;
        public double FutureFetchAmount;
        public sbyte FeePayFlag;
        public double CustFee;
        public double BrokerFee;
        public string Message;
        public string Digest;
        public sbyte BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        public int TID;
        public sbyte TransferStatus;
        public string LongCustomerName;
    }

    /// <summary>
    /// Account password change input; OldPassword and NewPassword are plain strings that nothing
    /// here compares.
    /// </summary>
    public class TradingAccountPasswordUpdateRequestData
    {
        public string BrokerID;
        public string AccountID;
        public string OldPassword;
        public string NewPassword;
        public string CurrencyID;
    }

    /// <summary>
    /// Bank balance query input; it has no TradeAmount, FutureFetchAmount, fee, Message or
    /// TransferStatus fields and lists FutureSerial before InstallID.
    /// </summary>
    public class QueryBankAccountMoneyByFutureRequestData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int FutureSerial;
        public int InstallID;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        public string Digest;
        public sbyte BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        public int TID;
        public string LongCustomerName;
    }

    /// <summary>
    /// User password change input; unlike the account version it has no AccountID or CurrencyID.
    /// </summary>
    public class UserPasswordUpdateRequestData
    {
        public string BrokerID;
        public string UserID;
        public string OldPassword;
        public string NewPassword;
    }

    /// <summary>
    /// MaxVolume is carried in the request itself and reads as 0 when unset.
    /// </summary>
    public class QryMaxOrderVolumeRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public sbyte Direction;
        public sbyte OffsetFlag;
        public sbyte HedgeFlag;
        public int MaxVolume;
        public string ExchangeID;
        public string InvestUnitID;
    }

    /// <summary>
    /// Trade query filter; TradeTimeStart and TradeTimeEnd are free text with no range check
    /// between them.
    /// </summary>
    public class TradeRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string ExchangeID;
        public string TradeID;
        public string TradeTimeStart;
        public string TradeTimeEnd;
        public string InvestUnitID;
    }

    /// <summary>
    /// Position detail query filter with the same five string fields as
    /// InvestorPositionRequestData.
    /// </summary>
    public class InvestorPositionDetailRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string ExchangeID;
        public string InvestUnitID;
    }

    /// <summary>
    /// Filters by CombInstrumentID instead of the InstrumentID used by the position and
    /// position-detail queries.
    /// </summary>
    public class InvestorPositionCombineDetailRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string CombInstrumentID;
        public string ExchangeID;
        public string InvestUnitID;
    }

    /// <summary>
    /// Investor query holding only broker and investor identifiers.
    /// </summary>
    public class InvestorRequestData
    {
        public string BrokerID;
        public string InvestorID;
    }

    /// <summary>
    /// ClientIDType is an sbyte code while ClientID is text.
    /// </summary>
    public class TradingCodeRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string ExchangeID;
        public string ClientID;
        public sbyte ClientIDType;
        public string InvestUnitID;
    }

    /// <summary>
    /// HedgeFlag is the only non-string field and reads as 0 when unset.
    /// </summary>
    public class InstrumentMarginRateRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public sbyte HedgeFlag;
        public string ExchangeID;
        public string InvestUnitID;
    }

    public class InstrumentCommissionRateRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InstrumentID;
        public string ExchangeID;
        public string InvestUnitID;
    }

    /// <summary>
    /// Instrument query with no BrokerID or InvestorID, unlike most request classes here.
    /// </summary>
    public class InstrumentRequestData
    {
        public string InstrumentID;
        public string ExchangeID;
        public string ExchangeInstID;
        public string ProductID;
    }

    /// <summary>
    /// Settlement info query filter; TradingDay is text and stays null when unset.
    /// </summary>
    public class QrySettlementInfoRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string TradingDay;
        public string AccountID;
        public string CurrencyID;
    }

    /// <summary>
    /// Settlement confirmation query filter made of four strings.
    /// </summary>
    public class QrySettlementInfoConfirmRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string AccountID;
        public string CurrencyID;
    }

    /// <summary>
    /// ConfirmDate and ConfirmTime are text, and SettlementID is an int that reads as 0 when unset.
    /// </summary>
    public class SettlementInfoConfirmRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string ConfirmDate;
        public string ConfirmTime;
        public int SettlementID;
        public string AccountID;
        public string CurrencyID;
    }

    /// <summary>
    /// The smallest request in this file, holding BrokerID alone.
    /// </summary>
    public class NoticeRequestData
    {
        public string BrokerID;
    }

    /// <summary>
    /// Trading notice query filter made of three strings.
    /// </summary>
    public class TradingNoticeRequestData
    {
        public string BrokerID;
        public string InvestorID;
        public string InvestUnitID;
    }

    /// <summary>
    /// Uses the member name TradeDay, not the TradingDay found in the other classes here, so
    /// name-based mapping must match it exactly.
    /// </summary>
    public class AccountregisterResponseData
    {
        public string TradeDay;
        public string BankID;
        public string BankBranchID;
        public string BankAccount;
        public string BrokerID;
        public string BrokerBranchID;
        public string AccountID;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public string CustomerName;
        public string CurrencyID;
        /// <summary>
        /// OpenOrDestroy is a single sbyte code, while RegDate and OutDate are text.
        /// </summary>
        public sbyte OpenOrDestroy;
        public string RegDate;
        public string OutDate;
        public int TID;
        public sbyte CustType;
        public sbyte BankAccType;
        public string LongCustomerName;
    }

    /// <summary>
    /// Adds BankName to the three fields of ContractBankRequestData and keeps the member name
    /// BankBrchID.
    /// </summary>
    public class ContractBankResponseData
    {
        public string BrokerID;
        public string BankID;
        public string BankBrchID;
        public string BankName;
    }

    /// <summary>
    /// Shares its member names with FromBankToFutureByFutureRequestData, but two of them differ in
    /// type as noted at FeePayFlag.
    /// </summary>
    public class FromBankToFutureByFutureResponseData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int InstallID;
        public int FutureSerial;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        public double TradeAmount;
        public double FutureFetchAmount;
        /// <summary>
        /// FeePayFlag and BankAccType are declared double here while the request declares them
        /// sbyte, and assigning a double to an sbyte needs an explicit cast in C#.
        /// </summary>
        public double FeePayFlag;
        public double CustFee;
        public double BrokerFee;
        public string Message;
        public string Digest;
        public double BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        public int TID;
        public sbyte TransferStatus;
        public string LongCustomerName;
    }

    /// <summary>
    /// Same fields and types as FromBankToFutureByFutureResponseData, plus ErrorID and ErrorMsg
    /// placed just before LongCustomerName.
    /// </summary>
    public class RtnBankFutureTransferResponseData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int InstallID;
        public int FutureSerial;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        public double TradeAmount;
        public double FutureFetchAmount;
        public double FeePayFlag;
        public double CustFee;
        public double BrokerFee;
        public string Message;
        public string Digest;
        public double BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        public int TID;
        public sbyte TransferStatus;
        public int ErrorID;
        public string ErrorMsg;
        public string LongCustomerName;
    }

    /// <summary>
    /// Identical field list and types to FromBankToFutureByFutureResponseData, with FeePayFlag and
    /// BankAccType also as double.
    /// </summary>
    public class FromFutureToBankByFutureResponseData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int InstallID;
        public int FutureSerial;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        public double TradeAmount;
        public double FutureFetchAmount;
        public double FeePayFlag;
        public double CustFee;
        public double BrokerFee;
        public string Message;
        public string Digest;
        public double BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        public int TID;
        public sbyte TransferStatus;
        public string LongCustomerName;
    }

    /// <summary>
    /// Same five fields as TradingAccountPasswordUpdateRequestData, holding both OldPassword and
    /// NewPassword as plain strings.
    /// </summary>
    public class TradingAccountPasswordUpdateResponseData
    {
        public string BrokerID;
        public string AccountID;
        public string OldPassword;
        public string NewPassword;
        public string CurrencyID;
    }

    /// <summary>
    /// Same fields as QueryBankAccountMoneyByFutureRequestData except BankAccType, which is a
    /// double here and an sbyte in the request.
    /// </summary>
    public class QueryBankAccountMoneyByFutureResponseData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int FutureSerial;
        public int InstallID;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        public string Digest;
        public double BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        public int TID;
        public string LongCustomerName;
    }

    /// <summary>
    /// Bank balance notification made of the query's fields plus BankUseAmount, BankFetchAmount and
    /// its own ErrorID and ErrorMsg; BankAccType is an sbyte here.
    /// </summary>
    public class RtnNotifyQueryAccountFieldResponseData
    {
        public string TradeCode;
        public string BankID;
        public string BankBranchID;
        public string BrokerID;
        public string BrokerBranchID;
        public string TradeDate;
        public string TradeTime;
        public string BankSerial;
        public string TradingDay;
        public int PlateSerial;
        public sbyte LastFragment;
        public int SessionID;
        public string CustomerName;
        public sbyte IdCardType;
        public string IdentifiedCardNo;
        public sbyte CustType;
        public string BankAccount;
        public string BankPassWord;
        public string AccountID;
        public string Password;
        public int FutureSerial;
        public int InstallID;
        public string UserID;
        public sbyte VerifyCertNoFlag;
        public string CurrencyID;
        public string Digest;
        public sbyte BankAccType;
        public string DeviceID;
        public sbyte BankSecuAccType;
        public string BrokerIDByBank;
        public string BankSecuAcc;
        public sbyte BankPwdFlag;
        public sbyte SecuPwdFlag;
        public string OperNo;
        public int RequestID;
        public int TID;
        /// <summary>
        /// BankUseAmount and BankFetchAmount are separate doubles that this class does not relate
        /// to each other.
        /// </summary>
        public double BankUseAmount;
        public double BankFetchAmount;
        public int ErrorID;
        public string ErrorMsg;
        public string LongCustomerName;
    }

    /// <summary>
    /// Holds both passwords like UserPasswordUpdateRequestData, again with no AccountID or
    /// CurrencyID.
    /// </summary>
    public class UserPasswordUpdateResponseData
    {
        public string BrokerID;
        public string UserID;
        public string OldPassword;
        public string NewPassword;
    }
}
