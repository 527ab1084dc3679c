/*
 * Turns an account's native positions into rows of a DataTable, one per instrument and direction.
 * PositionModelItem reads one position pointer into rounded, display-ready values and follows it
 * to its instrument and exchange. PositionModel.UpdateByAccountPtr builds a new set of items keyed
 * by instrument ID plus direction. UpdatePositionData then deletes rows whose key is gone, appends
 * rows for new keys and rewrites the rest through mPositionDict, and AcceptChanges commits the
 * changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Data;
using CALVOVIA.CAPI;

namespace CALVOVIA.Model
{

    /// <summary>
    /// Snapshot of one position; SetByPositionPtr copies every value out of native memory except
    /// Ptr, which keeps the native address.
    /// </summary>
    public class PositionModelItem
    {
        public string InstrumentID { get; set; }
        public string Direction { get; set; }
        public int Position { get; set; }
        public int PrePosition { get; set; }
        public int TodayPosition { get; set; }
        public int AvailablePosition { get; set; }
        public decimal OpenPrice { get; set; }
        public decimal PositionProfit { get; set; }
        public decimal CloseProfit { get; set; }
        public decimal Margin { get; set; }
        public decimal FrozenMargin { get; set; }
        public string Type { get; set; }
        public string Exchange { get; set; }
        public IntPtr Ptr { get; set; }
        public UInt32 InstrumentIndex { get; set; }

        public PositionModelItem(IntPtr ptr)
        {
            this.SetByPositionPtr(ptr);
        }

        /// <summary>
        /// Reads the native position into the properties and always returns 0; decimal values are
        /// rounded to BaseModel.showDecimalNum places using Decimal.Round's default
        /// round-half-to-even rule.
        /// </summary>
        public int SetByPositionPtr(IntPtr ptr)
        {
            this.Ptr = ptr;
            CXTFPosition position = (CXTFPosition)Marshal.PtrToStructure(ptr, typeof(CXTFPosition));
            Direction = CXTFDataType.GetDirectionStr(position.direction);
            Position = position.position;
            // The earlier part is the total less today's part, so position 10 with todayPosition 3
            // gives PrePosition 7.
            PrePosition = position.position - position.todayPosition;
            TodayPosition = position.todayPosition;
            // Available volume and open price come from API calls on the pointer, not from the
            // struct.
            AvailablePosition = CXTFApiManager.CXTFGetAvailablePosition(ptr);
            OpenPrice = Decimal.Round(Convert.ToDecimal(CXTFApiManager.CXTFGetOpenPrice(ptr)), BaseModel.showDecimalNum);
            PositionProfit = Decimal.Round(Convert.ToDecimal(position.positionProfit), BaseModel.showDecimalNum);
            CloseProfit = Decimal.Round(Convert.ToDecimal(position.closeProfit), BaseModel.showDecimalNum);
            Margin = Decimal.Round(Convert.ToDecimal(position.margin), BaseModel.showDecimalNum);
            FrozenMargin = Decimal.Round(Convert.ToDecimal(position.frozenMargin), BaseModel.showDecimalNum);

            IntPtr instrumentPtr = CXTFApiManager.CXTFGetInstrumentByPosition(ptr);
            // Without an instrument, Type, InstrumentID, InstrumentIndex and Exchange keep their
            // earlier values, which are null or 0 on a new item; Exchange alone does the same when
            // only the exchange lookup fails.
            if (instrumentPtr != IntPtr.Zero)
            {
                CXTFInstrument instrument = (CXTFInstrument)Marshal.PtrToStructure(instrumentPtr, typeof(CXTFInstrument));
                Type = CXTFDataType.GetOptionsTypeStr(instrument.optionsType);
                InstrumentID = instrument.instrumentID;
                InstrumentIndex = instrument.instrumentIndex;

                IntPtr exchangePtr = CXTFApiManager.CXTFGetExchangeByInstrument(instrumentPtr);
                if (exchangePtr != IntPtr.Zero)
                {
                    CXTFExchange exchange = (CXTFExchange)Marshal.PtrToStructure(exchangePtr, typeof(CXTFExchange));
                    Exchange = exchange.exchangeID;
                }
            }

            return 0;
        }
    }

    /// <summary>
    /// Holds the position table and the key-to-row map that UpdatePositionData keeps in step with
    /// it.
    /// </summary>
    public class PositionModel
    {
        public DataTable mPositionDataTable;
        /// <summary>
        /// Keys are InstrumentID followed by Direction; each value is a row of mPositionDataTable.
        /// </summary>
        public Dictionary<string, DataRow> mPositionDict;

        /// <summary>
        /// Copies the item's fields to the row by column name; PositionProfit, CloseProfit and
        /// InstrumentIndex have no column and are not stored.
        /// </summary>
        public void SetPositionDataRow(ref DataRow dr, PositionModelItem item)
        {
            dr["InstrumentID"] = item.InstrumentID;
            dr["Direction"] = item.Direction;
            dr["Position"] = item.Position;
            dr["PrePosition"] = item.PrePosition;
            dr["TodayPosition"] = item.TodayPosition;
            dr["AvailablePosition"] = item.AvailablePosition;
            dr["OpenPrice"] = item.OpenPrice;
            dr["Margin"] = item.Margin;
            dr["FrozenMargin"] = item.FrozenMargin;
            dr["Exchange"] = item.Exchange;
            dr["Type"] = item.Type;
            dr["Ptr"] = item.Ptr;
        }

        public PositionModel()
        {
            this.mPositionDict = new Dictionary<string, DataRow>();

            // No primary key is set, so only mPositionDict keeps one row per key.
            this.mPositionDataTable = new DataTable();
            this.mPositionDataTable.Columns.Add("InstrumentID");
            this.mPositionDataTable.Columns.Add("Direction");
            this.mPositionDataTable.Columns.Add("Position", typeof(Int32));
            this.mPositionDataTable.Columns.Add("PrePosition", typeof(Int32));
            this.mPositionDataTable.Columns.Add("TodayPosition", typeof(Int32));
            this.mPositionDataTable.Columns.Add("AvailablePosition", typeof(Int32));
            this.mPositionDataTable.Columns.Add("OpenPrice", typeof(decimal));
            this.mPositionDataTable.Columns.Add("Margin", typeof(decimal));
            this.mPositionDataTable.Columns.Add("FrozenMargin", typeof(decimal));
            this.mPositionDataTable.Columns.Add("Exchange");
            this.mPositionDataTable.Columns.Add("Type");
            this.mPositionDataTable.Columns.Add("Ptr", typeof(IntPtr));
        }

        /// <summary>
        /// Always returns 0; an account with no positions yields an empty set, and every existing
        /// row is then deleted.
        /// </summary>
        public int UpdateByAccountPtr(IntPtr ptr)
        {
            Dictionary<string, PositionModelItem> newPositionDict = new Dictionary<string, PositionModelItem>();

            int totalPosition = CXTFApiManager.CXTFGetPositionCount(ptr);
            for (int i = 0; i < totalPosition; i++)
            {
                IntPtr posPtr = CXTFApiManager.CXTFGetPosition(i, ptr);
                // Positions with a zero pointer or no instrument are skipped, so every kept item
                // has read its instrument.
                if (posPtr != IntPtr.Zero && CXTFApiManager.CXTFGetInstrumentByPosition(posPtr) != IntPtr.Zero)
                {
                    PositionModelItem item = new PositionModelItem(posPtr);
                    // Plain concatenation, so instrument X1 with direction d gives X1d; Add throws
                    // ArgumentException if two positions produce the same key, before the table is
                    // changed.
                    string key = item.InstrumentID + item.Direction;
                    newPositionDict.Add(key, item);
                }
            }
            
            UpdatePositionData(ref newPositionDict);
            // AcceptChanges removes rows that Delete only marked and sets all remaining rows to
            // Unchanged, so the next pass starts from committed rows.
            this.mPositionDataTable.AcceptChanges();
            newPositionDict.Clear();
            newPositionDict = null;

            // Collect, let finalizers run, then collect again to reclaim what the finalizers
            // released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            return 0;
        }

        public void UpdatePositionData(ref Dictionary<string, PositionModelItem> newPositionDict)
        {
            // Keys to drop are collected first, since removing from mPositionDict while
            // enumerating it throws InvalidOperationException.
            List<string> deleteList = new List<string>();
            foreach (KeyValuePair<string, DataRow> item in this.mPositionDict)
            {
                if (!newPositionDict.ContainsKey(item.Key))
                {
                    deleteList.Add(item.Key);
                }
            }

            //Delete
            foreach (string item in deleteList)
            {
                // Delete drops an Added row immediately and marks any other row Deleted until
                // AcceptChanges.
                this.mPositionDict[item].Delete();
                this.mPositionDict.Remove(item);
            }
            deleteList.Clear();
            deleteList = null;


            foreach (KeyValuePair<string, PositionModelItem> item in newPositionDict)
            {
                //Add
                if (!this.mPositionDict.ContainsKey(item.Key))
                {
                    DataRow newDr = this.mPositionDataTable.NewRow();
                    this.SetPositionDataRow(ref newDr, item.Value);

                    // New rows are always appended; this table has no sort-based insertion.
                    this.mPositionDataTable.Rows.Add(newDr);
                    this.mPositionDict.Add(item.Key, newDr);
                }
                else //update
                {
                    // An existing key keeps its row object; only its values are overwritten, which
                    // marks it Modified.
                    DataRow dr = this.mPositionDict[item.Key];
                    this.SetPositionDataRow(ref dr, item.Value);
                }
            }
        }
    }
}
