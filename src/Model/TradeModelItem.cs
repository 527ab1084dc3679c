/*
 * Reads one native trade record, and the order it refers to, into display-ready properties; an
 * instance can be built from a pointer or filled later through SetByPtr.
 */
using System;
using System.Runtime.InteropServices;
using CALVOVIA.CAPI;


namespace CALVOVIA.Model
{
    public class TradeModelItem
    {
        public IntPtr Ptr { get; set; }
        public Int64 TradeID { get; set; }
        public string InstrumentID { get; set; }
        public string Direction { get; set; }
        public string OffsetFlag { get; set; }
        public decimal TradePrice { get; set; }
        public UInt32 TradeVolume { get; set; }
        public string TradeTime { get; set; }
        public Int32 SysOrderID { get; set; }
        public string OrderFlag { get; set; }

        public TradeModelItem()
        {
        }

        public TradeModelItem(IntPtr ptr)
        {
            this.SetByPtr(ptr);
        }

        /// <summary>
        /// Copies the trade fields, rounding the price to BaseModel.showDecimalNum places, and
        /// always returns 0.
        /// </summary>
        public int SetByPtr(IntPtr ptr)
        {
            Ptr = ptr;
            CXTFTrade trade = (CXTFTrade)Marshal.PtrToStructure(ptr, typeof(CXTFTrade));
            TradeID = trade.tradeID;
            Direction = CXTFDataType.GetDirectionStr(trade.direction);
            OffsetFlag = CXTFDataType.GetOffsetStr(trade.offsetFlag);
            TradePrice = Decimal.Round(Convert.ToDecimal(trade.tradePrice), BaseModel.showDecimalNum);
            TradeVolume = trade.tradeVolume;
            TradeTime = trade.tradeTime;
            // If the trade has no order, OrderFlag, SysOrderID and InstrumentID keep these
            // defaults, also when the item is reused.
            OrderFlag = null;
            SysOrderID = 0;
            InstrumentID = null;
            // Order flag, system order ID and instrument ID all come through the trade's order
            // pointer, not from the trade itself.
            if (trade.order != IntPtr.Zero)
            {
                CXTFOrder order = (CXTFOrder)Marshal.PtrToStructure(trade.order, typeof(CXTFOrder));
                OrderFlag = CXTFDataType.GetOrderFlagStr(order.orderFlag);
                SysOrderID = order.sysOrderID;
                // An order without an instrument leaves InstrumentID null while SysOrderID and
                // OrderFlag are still set.
                if (order.instrument != IntPtr.Zero)
                {
                    CXTFInstrument instrument = (CXTFInstrument)Marshal.PtrToStructure(order.instrument, typeof(CXTFInstrument));
                    InstrumentID = instrument.instrumentID;
                }

            }

            return 0;
        }
    }
}
