/*
 * Maps the native library's byte codes to Chinese display text and declares the records that cross
 * the native boundary. Every Get…Str call goes through Lookup on one private table, and the exec
 * helpers test the order flag before they read the order type. The models keep only the text, so
 * IsOrder, IsOptionExec and CanCancel compare against entries of the same tables to classify a row
 * later. Records such as CXTFPositionDetail, CXTFInstrument and CXTFExchange are copied out of
 * native pointers with Marshal.PtrToStructure, so their field order and sizes decide every offset
 * read.
 */
using System;
using System.Runtime.InteropServices;

namespace CALVOVIA.CAPI
{
    /// <summary>
    /// Native codes and their display text. Each table is indexed by the native code; a code
    /// outside the table shows as 未知.
    /// </summary>
    public static class CXTFDataType
    {
        //买卖方向
        public const byte CXTF_D_Buy = 0;
        /// <summary>
        /// Each value equals a position in mDirections, so GetDirectionStr(CXTF_D_Sell) returns 卖.
        /// </summary>
        public const byte CXTF_D_Sell = 1;
        //报单标志
        public const byte CXTF_ORDF_Normal = 0;
        /// <summary>
        /// This value is also the index IsOptionExec reads from mOrderFlags; IsSelfClose and
        /// GetOptionExecFlagStr return empty text for any other flag.
        /// </summary>
        public const byte CXTF_ORDF_OptionsExecute = 1;
        //报单类型，行权单用它记自对冲标记
        public const byte CXTF_OT_Limit = 0;
        /// <summary>
        /// GetOrderTypeStr shows codes 1 and 2 as 自对冲 and 不自对冲 on any order, but only exec orders
        /// give them that meaning.
        /// </summary>
        public const byte CXTF_OT_SelfClose = 1;
        /// <summary>
        /// Only CXTF_OT_SelfClose is tested below, so this code and every other type read as not
        /// self-closing.
        /// </summary>
        public const byte CXTF_OT_NotSelfClose = 2;

        private static readonly string[] mDirections = { "买", "卖" };
        /// <summary>
        /// Five entries, so offset codes 0 to 4 have text and 5 or above shows 未知; code 3, for
        /// example, gives 平今.
        /// </summary>
        private static readonly string[] mOffsets = { "开仓", "平仓", "强平", "平今", "平昨" };
        private static readonly string[] mOrderFlags = { "普通", "行权" };
        /// <summary>
        /// CanCancel accepts entries 0 and 1, so reordering this table changes which rows can be
        /// cancelled.
        /// </summary>
        private static readonly string[] mOrderStatuses = { "已报入", "部分成交", "全部成交", "已撤单", "已拒绝" };
        private static readonly string[] mOrderTypes = { "限价", "自对冲", "不自对冲" };
        /// <summary>
        /// Entry 0 is itself 未知, so hedge code 0 and an out-of-range code such as 4 show the same
        /// text.
        /// </summary>
        private static readonly string[] mHedges = { "未知", "投机", "套利", "套保" };
        private static readonly string[] mOptionsTypes = { "非期权", "看涨", "看跌" };
        /// <summary>
        /// As with hedges, class code 0 reads the same as a code past the end of the table.
        /// </summary>
        private static readonly string[] mProductClasses = { "未知", "期货", "期权", "组合" };
        private static readonly string[] mCombineDirections = { "多", "空" };
        private static readonly string[] mCombineTypes = { "垂直价差", "跨式", "宽跨式" };

        /// <summary>
        /// The byte callers widen to a non-negative int, so only the upper bound needs checking:
        /// with five entries code 4 is the last hit and 5 falls through to 未知.
        /// </summary>
        private static string Lookup(string[] texts, int code)
        {
            return code < texts.Length ? texts[code] : "未知";
        }

        public static string GetDirectionStr(byte direction) { return Lookup(mDirections, direction); }
        public static string GetOffsetStr(byte offsetFlag) { return Lookup(mOffsets, offsetFlag); }
        public static string GetOrderFlagStr(byte orderFlag) { return Lookup(mOrderFlags, orderFlag); }
        public static string GetOrderStatusStr(byte orderStatus) { return Lookup(mOrderStatuses, orderStatus); }
        public static string GetOrderTypeStr(byte orderType) { return Lookup(mOrderTypes, orderType); }
        public static string GetHedgeStr(byte hedgeFlag) { return Lookup(mHedges, hedgeFlag); }
        public static string GetOptionsTypeStr(byte optionsType) { return Lookup(mOptionsTypes, optionsType); }
        public static string GetProductClassStr(byte productClass) { return Lookup(mProductClasses, productClass); }
        /// <summary>
        /// Shares the single-position hedge table, so combined and single positions show hedge
        /// codes alike.
        /// </summary>
        public static string GetCombineHedgeStr(byte combHedgeFlag) { return Lookup(mHedges, combHedgeFlag); }
        public static string GetCombineDirectionStr(byte combDirection) { return Lookup(mCombineDirections, combDirection); }
        public static string GetCombineTypeStr(byte combType) { return Lookup(mCombineTypes, combType); }

        /// <summary>
        /// Only exec orders have a result; for any other order the native side returns 0 and the
        /// text is empty.
        /// </summary>
        public static string GetOptionExecResultStr(char execResult)
        {
            // The cases compare digit characters, so '\0' lands in default and yields empty text,
            // while '0' yields 未执行.
            switch (execResult)
            {
                case '0': return "未执行";
                case '1': return "已执行";
                default: return "";
            }
        }

        /// <summary>
        /// The self-close choice of an exec order travels in its order type; other orders have
        /// none, so both texts below stay empty for them.
        /// </summary>
        public static string IsSelfClose(byte orderFlag, byte direction, byte orderType)
        {
            // The flag is tested before the type because types 1 and 2 only mean self-close on
            // exec orders; a normal order returns empty text whatever its type.
            if (orderFlag != CXTF_ORDF_OptionsExecute)
            {
                return "";
            }
            // Any exec order type other than CXTF_OT_SelfClose, including CXTF_OT_NotSelfClose and
            // 0, reads as 否.
            return orderType == CXTF_OT_SelfClose ? "是" : "否";
        }

        public static string GetOptionExecFlagStr(byte orderFlag, byte direction, byte orderType)
        {
            if (orderFlag != CXTF_ORDF_OptionsExecute)
            {
                return "";
            }
            // Flag 1 with type 1 gives 行权自对冲, flag 1 with type 2 gives 行权, and flag 0 gives empty
            // text.
            return orderType == CXTF_OT_SelfClose ? "行权自对冲" : "行权";
        }

        // The three checks below take the display text that the models hold.
        public static bool IsOrder(string orderFlag) { return orderFlag == mOrderFlags[CXTF_ORDF_Normal]; }
        /// <summary>
        /// Matches only the text GetOrderFlagStr(1) produces; a row whose flag shows 未知 passes
        /// neither this check nor IsOrder.
        /// </summary>
        public static bool IsOptionExec(string orderFlag) { return orderFlag == mOrderFlags[CXTF_ORDF_OptionsExecute]; }
        /// <summary>
        /// True only for the texts of status codes 0 and 1; filled, cancelled, rejected and unknown
        /// rows return false.
        /// </summary>
        public static bool CanCancel(string orderStatus) { return orderStatus == mOrderStatuses[0] || orderStatus == mOrderStatuses[1]; }
    }

    // Native records. Sequential layout with the default packing matches the C structs of the
    // native library field for field; strings are fixed char arrays inside the record.

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFAccount
    {
        /// <summary>
        /// The ID fills the first 32 bytes, so preBalance starts at offset 32, already 8-aligned,
        /// and the doubles follow at 8-byte steps.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string accountID;
        public double preBalance;
        public double staticBalance;
        public double deliveryMargin;
        public double deposit;
        public double withdraw;
        public double margin;
        public double frozenMargin;
        public double premium;
        public double frozenPremium;
        public double commission;
        public double frozenCommission;
        public double balance;
        public double available;
        public double availableRatio;
        public double positionProfit;
        public double closeProfit;
        /// <summary>
        /// Sixteen doubles end at offset 160, where this int starts; with the next int the record
        /// totals 168 bytes.
        /// </summary>
        public int lastLocalOrderID;
        public int lastLocalActionID;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFInstrument
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string instrumentID;
        /// <summary>
        /// Starts at offset 32, right after the 32-byte ID; multiple follows at 36 and priceTick at
        /// 40.
        /// </summary>
        public UInt32 instrumentIndex;
        public int multiple;
        public double priceTick;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string expireDate;
        /// <summary>
        /// Sits at offset 64 after the 16-byte date; seven padding bytes round the record to 72.
        /// </summary>
        public byte optionsType;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFProduct
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string productID;
        public byte productClass;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFExchange
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string exchangeID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string tradingDay;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFMarketData
    {
        public double upperLimitPrice;
        public double lowerLimitPrice;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFMarginRatio
    {
        public double longMarginRatioByMoney;
        public double shortMarginRatioByMoney;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFCommissionRatio
    {
        public double openRatioByMoney;
        public double openRatioByVolume;
        public double closeRatioByMoney;
        public double closeRatioByVolume;
        public double closeTodayRatioByMoney;
        public double closeTodayRatioByVolume;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFOrder
    {
        public int sysOrderID;
        public int localOrderID;
        public byte direction;
        public byte offsetFlag;
        public byte orderFlag;
        public byte orderStatus;
        public byte orderType;
        /// <summary>
        /// Five one-byte codes end at offset 13, so three padding bytes put orderPrice at 16 to
        /// keep the double 8-aligned.
        /// </summary>
        public double orderPrice;
        public UInt32 orderVolume;
        public UInt32 totalTradedVolume;
        /// <summary>
        /// Pointer-sized: 8 bytes at offset 32 on a 64-bit process, and 4 bytes on a 32-bit one
        /// that padding still rounds to the same 40-byte record.
        /// </summary>
        public IntPtr instrument;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFTrade
    {
        public Int64 tradeID;
        public byte direction;
        public byte offsetFlag;
        public double tradePrice;
        public UInt32 tradeVolume;
        /// <summary>
        /// A char array needs no alignment, so the 16-byte time starts at 28, straight after
        /// tradeVolume.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string tradeTime;
        public IntPtr order;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFQuote
    {
        public int sysOrderID;
        public int localOrderID;
        public byte bidOffsetFlag;
        /// <summary>
        /// bidOffsetFlag at offset 8 is padded so this double starts at 16; askOffsetFlag at 28 is
        /// padded the same way, putting askPrice at 32.
        /// </summary>
        public double bidPrice;
        public UInt32 bidVolume;
        public byte askOffsetFlag;
        public double askPrice;
        public UInt32 askVolume;
        public byte orderStatus;
        /// <summary>
        /// orderStatus sits at 44, so this field is pushed to 48 and the record is 56 bytes.
        /// </summary>
        public Int64 quoteDemandID;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFPosition
    {
        public byte direction;
        /// <summary>
        /// The leading byte is padded so position starts at 4; after todayPosition at 8,
        /// positionProfit moves to 16.
        /// </summary>
        public int position;
        public int todayPosition;
        public double positionProfit;
        public double closeProfit;
        public double margin;
        public double frozenMargin;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFPositionDetail
    {
        public long openTradeID;
        public int openVolume;
        public double openPrice;
        /// <summary>
        /// Fields sit at 0, 8, 16 and 24, and the record rounds up to 32 bytes.
        /// </summary>
        public int remainingVolume;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFCombPosition
    {
        public int position;
        public double margin;
        /// <summary>
        /// Follows position at 0 and margin at 8 at offset 16; padding makes the record 24 bytes.
        /// </summary>
        public byte combHedgeFlag;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFCombInstrument
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string combInstrumentID;
        public byte combDirection;
        public byte combType;
        /// <summary>
        /// The two codes at 32 and 33 leave a gap, so the index starts at 36 and the record is 40
        /// bytes.
        /// </summary>
        public UInt32 combInstrumentIndex;
    }

    // Requests, passed by value to the native calls.

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFInputOrder
    {
        public int localOrderID;
        /// <summary>
        /// When marshalled to native, ByValTStr cuts the string to 31 characters plus a terminator,
        /// so a longer ID reaches the native call shortened.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string instrumentID;
        public byte direction;
        public byte offsetFlag;
        public double orderPrice;
        public UInt32 orderVolume;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFExecOrder
    {
        public int localOrderID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string instrumentID;
        public UInt32 volume;
        public byte offsetFlag;
        /// <summary>
        /// U1 makes the bool a single byte; without it the marshaller writes a 4-byte Win32 BOOL
        /// and shifts the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool isSelfClose;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct CXTFInputQuote
    {
        public int localOrderID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string instrumentID;
        /// <summary>
        /// The ID ends at offset 36, so four padding bytes place bidPrice at 40.
        /// </summary>
        public double bidPrice;
        public UInt32 bidVolume;
        public byte bidOffsetFlag;
        public double askPrice;
        public UInt32 askVolume;
        public byte askOffsetFlag;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFOrderFilter
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CXTFTradeFilter
    {
    }
}
