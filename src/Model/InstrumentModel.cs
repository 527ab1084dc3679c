/*
 * Keeps the instrument list in two forms: InstrumentModelItem objects in a dictionary ordered by
 * instrument ID, and a DataTable rebuilt from them for display. UpdateByInstrumentPtrs is the full
 * refresh: it empties the dictionary, wraps each native pointer in an item, rebuilds every row and
 * accepts the changes. UpdateByInstrumentPtr on its own touches only the dictionary, so
 * UpdateInstrumentData must run afterwards before the table reflects the new item. The held
 * trading day is the one carried by the last item added.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALVOVIA.Model
{
    public class InstrumentModel
    {
        public string mTradingDay;
        /// <summary>
        /// Sorted with the default string comparer, which fixes the order in which
        /// UpdateInstrumentData adds rows.
        /// </summary>
        public SortedDictionary<string, InstrumentModelItem> mInstrumentModelItemDict;
        public DataTable mInstrumentDataTable;

        /// <summary>
        /// Each name must match a column added in the constructor; an unknown name makes the
        /// DataRow indexer throw ArgumentException.
        /// </summary>
        public void SetInstrumentDataRow(ref DataRow dr, InstrumentModelItem item)
        {
            dr["productID"] = item.ProductID;
            dr["instrumentID"] = item.InstrumentID;
            dr["exchangeID"] = item.ExchangeID;
            dr["multiple"] = item.Multiple;
            dr["priceTick"] = item.PriceTick;
            dr["productClass"] = item.ProductClass;
            dr["expireDate"] = item.ExpireDate;
            dr["upperLimitPrice"] = item.UpperLimitPrice;
            dr["lowerLimitPrice"] = item.LowerLimitPrice;
            dr["longMarginRatioByMoney"] = item.LongMarginRatioByMoney;
            dr["shortMarginRatioByMoney"] = item.ShortMarginRatioByMoney;
            dr["openRatioByMoney"] = item.OpenRatioByMoney;
            dr["openRatioByVolume"] = item.OpenRatioByVolume;
            dr["closeRatioByMoney"] = item.CloseRatioByMoney;
            dr["closeRatioByVolume"] = item.CloseRatioByVolume;
            dr["closeTodayRatioByMoney"] = item.CloseTodayRatioByMoney;
            dr["closeTodayRatioByVolume"] = item.CloseTodayRatioByVolume;
            dr["ptr"] = item.Ptr;
        }

        public InstrumentModel()
        {
            mTradingDay = "";
            mInstrumentModelItemDict = new SortedDictionary<string, InstrumentModelItem>();
            mInstrumentDataTable = new DataTable();
            mInstrumentDataTable.Columns.Add("productID");
            mInstrumentDataTable.Columns.Add("instrumentID");
            mInstrumentDataTable.Columns.Add("exchangeID");
            mInstrumentDataTable.Columns.Add("multiple", typeof(Int32));
            mInstrumentDataTable.Columns.Add("priceTick", typeof(double));
            mInstrumentDataTable.Columns.Add("productClass");
            mInstrumentDataTable.Columns.Add("expireDate");
            mInstrumentDataTable.Columns.Add("upperLimitPrice", typeof(decimal));
            mInstrumentDataTable.Columns.Add("lowerLimitPrice", typeof(decimal));
            mInstrumentDataTable.Columns.Add("longMarginRatioByMoney", typeof(decimal));
            mInstrumentDataTable.Columns.Add("shortMarginRatioByMoney", typeof(decimal));
            mInstrumentDataTable.Columns.Add("openRatioByMoney", typeof(decimal));
            mInstrumentDataTable.Columns.Add("openRatioByVolume", typeof(decimal));
            mInstrumentDataTable.Columns.Add("closeRatioByMoney", typeof(decimal));
            mInstrumentDataTable.Columns.Add("closeRatioByVolume", typeof(decimal));
            mInstrumentDataTable.Columns.Add("closeTodayRatioByMoney", typeof(decimal));
            mInstrumentDataTable.Columns.Add("closeTodayRatioByVolume", typeof(decimal));
            mInstrumentDataTable.Columns.Add("ptr", typeof(IntPtr));
            // productClass is an untyped column and so holds text, so the default view orders rows
            // by the class text rather than the native code.
            mInstrumentDataTable.DefaultView.Sort = "productClass ASC";
        }

        public int UpdateByInstrumentPtrs(IntPtr[] ptrs)
        {
            // Resetting the day first means the first pointer of a refresh only records its day
            // and is not logged as a change.
            mTradingDay = "";
            mInstrumentModelItemDict.Clear();
            for (int i = 0; i < ptrs.Length; ++ i)
            {
                UpdateByInstrumentPtr(ptrs[i]);
            }

            UpdateInstrumentData();
            // Marks the freshly added rows Unchanged, so a later GetChanges reports only edits
            // made after this refresh.
            this.mInstrumentDataTable.AcceptChanges();

            return 0;
        }

        public int UpdateByInstrumentPtr(IntPtr ptr)
        {
            InstrumentModelItem item = new InstrumentModelItem(ptr);
            // A second pointer with the same ID replaces the earlier item instead of throwing,
            // since this is an indexer set.
            mInstrumentModelItemDict[item.InstrumentID] = item;
            // Logs only when a day is already held and differs: held day A then an item with day B
            // logs A => B; the first item after a reset is not logged.
            if (item.TradingDay != mTradingDay && mTradingDay != "")
            {
                CALVOVIALog.INF(string.Format("inst[{0}] change trading day [{1}] => [{2}]", item.InstrumentID, mTradingDay, item.TradingDay));
            }
            mTradingDay = item.TradingDay;
            return 0;
        }

        public void UpdateInstrumentData()
        {
            // Rows are removed outright before the rebuild, so no row from an earlier list
            // survives.
            if (this.mInstrumentDataTable.Rows.Count != 0)
            {
                this.mInstrumentDataTable.Rows.Clear();
            }
            foreach (KeyValuePair<string, InstrumentModelItem> pair in this.mInstrumentModelItemDict)
            {
                DataRow dr = this.mInstrumentDataTable.NewRow();
                if (dr == null)
                {
                    CALVOVIALog.ERR(string.Format("UpdateInstrument Instrument={0}, new DataRow failed", pair.Value.InstrumentID));
                    return;
                }
                SetInstrumentDataRow(ref dr, pair.Value);
                this.mInstrumentDataTable.Rows.Add(dr);
            }
        }
    }
}
