/*
 * Turns one native position-detail record into display values for a grid row. The three-argument
 * constructor converts the direction code to text and calls SetByPositionDetailPtr, which copies
 * the record out of ptr and rounds the open price. It then asks the native API whether the lot is
 * historical and resolves the instrument and exchange IDs through instPtr. A zero instPtr or
 * exchange pointer leaves those IDs as empty strings; the parameterless constructor leaves every
 * property at its default.
 */
using System;
using System.Runtime.InteropServices;
using CALVOVIA.CAPI;

namespace CALVOVIA.Model
{
    public class PositionDetailModelItem
    {
        public IntPtr Ptr
        {
            set;
            get;
        }

        public long OpenTradeID
        {
            set;
            get;
        }

        public string InstrumentID
        {
            set;
            get;
        }

        public string Direction
        {
            set;
            get;
        }

        public Int32 OpenVolume
        {
            set;
            get;
        }

        public decimal OpenPrice
        {
            set;
            get;
        }

        public Int32 RemainingVolume
        {
            set;
            get;
        }

        public string IsHistory
        {
            set;
            get;
        }

        public string Exchange
        {
            set;
            get;
        }

        public PositionDetailModelItem()
        {
        }

        public PositionDetailModelItem(IntPtr ptr, IntPtr instPtr, byte direction)
        {
            SetByPositionDetailPtr(ptr, instPtr, CXTFDataType.GetDirectionStr(direction));
        }

        public void SetByPositionDetailPtr(IntPtr ptr, IntPtr instPtr, string direction)
        {
            Ptr = ptr;
            // Ptr keeps the address, but the values below are a copy taken now; later native
            // changes reach this item only through another call.
            CXTFPositionDetail posDetail = (CXTFPositionDetail)Marshal.PtrToStructure(ptr, typeof(CXTFPositionDetail));
            OpenTradeID = posDetail.openTradeID;
            // Reset first, so a zero instPtr yields empty strings instead of IDs left from an
            // earlier call on the same item.
            InstrumentID = "";
            Direction = direction;
            OpenVolume = posDetail.openVolume;
            // Decimal.Round rounds half to even: with 2 places, 1.005 becomes 1.00 and 1.015
            // becomes 1.02; Convert.ToDecimal throws OverflowException if openPrice is NaN or
            // infinite.
            OpenPrice = Decimal.Round(System.Convert.ToDecimal(posDetail.openPrice), BaseModel.showDecimalNum);
            RemainingVolume = posDetail.remainingVolume;
            // The native call decides the label: true shows 昨仓 and false shows 今仓.
            IsHistory = CXTFApiManager.CXTFIsHistory(ptr) ? "昨仓" : "今仓";
            Exchange = "";
            // The exchange is looked up only through the instrument, so without instPtr both IDs
            // stay empty.
            if (instPtr != IntPtr.Zero)
            {
                CXTFInstrument inst = (CXTFInstrument)Marshal.PtrToStructure(instPtr, typeof(CXTFInstrument));
                InstrumentID = inst.instrumentID;
                IntPtr exchangePtr = CXTFApiManager.CXTFGetExchangeByInstrument(instPtr);
                if (exchangePtr != IntPtr.Zero)
                {
                    CXTFExchange exchange = (CXTFExchange)Marshal.PtrToStructure(exchangePtr, typeof(CXTFExchange));
                    Exchange = exchange.exchangeID;
                }
            }
        }
    }
}
