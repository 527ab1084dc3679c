/*
 * Collects quote notifications from native code and turns them into rows of a DataTable, one per
 * system order ID. UpdateByQuotePtr only enqueues an error code and pointer under mQuotesPtrLock.
 * LoadQuoteData drains the queue in bulk, while SyncQuoteData takes one entry per call and applies
 * it under mQuoteDTLock. Both read each pointer into a QuoteModelItem and pass it to UpdateQuote,
 * which updates the row found in mQuoteDict or inserts a new one. Rows get an auto-increment Id,
 * and the default Id DESC view shows the newest first.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Data;
using CALVOVIA.CAPI;

namespace CALVOVIA.Model
{
    /// <summary>
    /// Display values for one quote, read from native memory in SetByPtr; an instance can be
    /// refilled for another pointer.
    /// </summary>
    public class QuoteModelItem
    {
        public int SysOrderID { get; set; }
        public int LocalOrderID { get; set; }
        public string InstrumentID { get; set; }
        public string BidOffsetFlag { get; set; }
        public string BidHedgeFlag { get; set; }
        public decimal BidPrice { get; set; }
        public UInt32 BidVolume { get; set; }
        public string AskOffsetFlag { get; set; }
        public string AskHedgeFlag { get; set; }
        public decimal AskPrice { get; set; }
        public UInt32 AskVolume { get; set; }
        public string OrderStatus { get; set; }
        public int BidSysOrderID { get; set; }
        public int AskSysOrderID { get; set; }
        public Int64 QuoteDemandID { get; set; }
        public Int32 ErrorCode { get; set; }
        public string ErrorMsg { get; set; }
        public IntPtr Ptr { get; set; }

        public QuoteModelItem()
        {

        }

        public QuoteModelItem(Int32 errorCode, IntPtr ptr)
        {
            this.SetByPtr(errorCode, ptr);
        }

        /// <summary>
        /// Overwrites every property from the quote at ptr and the given error code, and always
        /// returns 0; prices are rounded to BaseModel.showDecimalNum places.
        /// </summary>
        public int SetByPtr(Int32 errorCode, IntPtr ptr)
        {
            Ptr = ptr;
            CXTFQuote quote = (CXTFQuote)Marshal.PtrToStructure(this.Ptr, typeof(CXTFQuote));
            SysOrderID = quote.sysOrderID;
            LocalOrderID = quote.localOrderID;
            BidOffsetFlag = CXTFDataType.GetOffsetStr(quote.bidOffsetFlag);
            BidPrice = Decimal.Round(Convert.ToDecimal(quote.bidPrice), BaseModel.showDecimalNum);
            BidVolume = quote.bidVolume;
            // Both hedge flags come from the same fixed argument, not from the quote.
            BidHedgeFlag = CXTFDataType.GetHedgeStr(1);
            AskOffsetFlag = CXTFDataType.GetOffsetStr(quote.askOffsetFlag);
            AskPrice = Decimal.Round(Convert.ToDecimal(quote.askPrice), BaseModel.showDecimalNum);
            AskVolume = quote.askVolume;
            AskHedgeFlag = CXTFDataType.GetHedgeStr(1);
            OrderStatus = CXTFDataType.GetOrderStatusStr(quote.orderStatus);

            QuoteDemandID = quote.quoteDemandID;

            this.ErrorCode = errorCode;
            // The error text is looked up from errorCode alone.
            ErrorMsg = CXTFApiManager.GetCXTFErrorMessageWF(errorCode, 0);

            //从quote中读取对备报价合约ID
            this.InstrumentID = "";
            IntPtr instrumentPtr = CXTFApiManager.CXTFGetInstrumentByQuote(this.Ptr);
            if (instrumentPtr != IntPtr.Zero)
            {
                CXTFInstrument instrument = (CXTFInstrument)Marshal.PtrToStructure(instrumentPtr, typeof(CXTFInstrument));
                this.InstrumentID = instrument.instrumentID;
            }

            // Bid and ask IDs are derived by offset, so sysOrderID 100 gives 101 and 102.
            this.BidSysOrderID = quote.sysOrderID + 1;
            this.AskSysOrderID = quote.sysOrderID + 2;

            return 0;
        }

    }

    public class QuoteModel
    {
        public DataTable mQuoteDataTable;
        /// <summary>
        /// Pending pairs from UpdateByQuotePtr that wait for LoadQuoteData or SyncQuoteData;
        /// enqueue and dequeue happen under mQuotesPtrLock.
        /// </summary>
        private Queue<ErrorCodePtr> mQuotesQueue;
        /// <summary>
        /// Maps SysOrderID to its row, so a later quote with the same ID updates that row instead
        /// of adding one.
        /// </summary>
        private Dictionary<Int32, DataRow> mQuoteDict;
        private object mQuotesPtrLock;
        public object mQuoteDTLock;

		private int _mLastLocalOrderID;
		/// <summary>
		/// The setter writes through Interlocked.Exchange so the store is atomic; SyncQuoteData
		/// sets it to the local order ID of each quote it applies.
		/// </summary>
		public int mLastLocalOrderID
		{
			get { return this._mLastLocalOrderID; }
			set { System.Threading.Interlocked.Exchange(ref this._mLastLocalOrderID, value); }
		}

		/// <summary>
		/// Only these six fields have columns; the Id column fills itself when the row is added or
		/// inserted.
		/// </summary>
		public void SetQuoteDataRow(ref DataRow dr, QuoteModelItem item)
        {
            dr["SysOrderID"] = item.SysOrderID;
            dr["LocalOrderID"] = item.LocalOrderID;
            dr["InstrumentID"] = item.InstrumentID;
            dr["QuoteDemandID"] = item.QuoteDemandID;
            dr["ErrorCode"] = item.ErrorCode;
            dr["Ptr"] = item.Ptr;
        }

        private readonly string mSortStr = "Id DESC";
        public QuoteModel()
        {
            this.mQuoteDataTable = new DataTable();
            this.mQuotesQueue = new Queue<ErrorCodePtr>();
            this.mQuoteDict = new Dictionary<Int32, DataRow>();

            this.mQuotesPtrLock= new object();
            this.mQuoteDTLock = new object();

            // Id starts at 1 and grows with each added row, which gives an insertion order that
            // the default sort reverses.
            DataColumn id = new DataColumn("Id", typeof(Int64));
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 1;
            this.mQuoteDataTable.Columns.Add(id);
            this.mQuoteDataTable.Columns.Add("SysOrderID", typeof(Int32));
            this.mQuoteDataTable.Columns.Add("LocalOrderID", typeof(Int32));
            this.mQuoteDataTable.Columns.Add("InstrumentID");
            this.mQuoteDataTable.Columns.Add("QuoteDemandID", typeof(Int64));
            this.mQuoteDataTable.Columns.Add("ErrorCode", typeof(Int32));
            this.mQuoteDataTable.Columns.Add("Ptr", typeof(IntPtr));

            DataColumn[] keys = new DataColumn[1];
            keys[0] = this.mQuoteDataTable.Columns["Id"];
            this.mQuoteDataTable.PrimaryKey = keys;

            this.mQuoteDataTable.DefaultView.Sort = this.mSortStr;
        }

        /// <summary>
        /// Maps each current row by its SysOrderID and overwrites existing entries; this is needed
        /// after QuoteDataTableSort, whose new table holds different row objects.
        /// </summary>
        public void RefreshQuoteDict()
        {
            foreach (DataRow dr in this.mQuoteDataTable.Rows)
            {
                this.mQuoteDict[(int)dr["SysOrderID"]] = dr;
            }
        }

        /// <summary>
        /// A zero pointer returns -1 and is not queued; otherwise the method returns 0. No table
        /// work is done here, so the caller waits only for mQuotesPtrLock.
        /// </summary>
        public int UpdateByQuotePtr(Int32 errorCode, IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                return -1;
            }

            lock (this.mQuotesPtrLock)
            {
                this.mQuotesQueue.Enqueue(new ErrorCodePtr(errorCode, ptr));
            }

            return 0;

        }
       
        public void LoadQuoteData()
        {
            Dictionary<IntPtr, Int32> quoteDict = new Dictionary<IntPtr, Int32>();
            QuoteModelItem item = new QuoteModelItem();
            int cnt = 0;
            // The queue length is read once before the loop; entries beyond that count are left
            // for a later call.
            int total = this.mQuotesQueue.Count;
            
            while (true)
            {
                IntPtr ptr = IntPtr.Zero;
                Int32 errorCode = 0;
                bool dequeued = false;
                lock (this.mQuotesPtrLock)
                {
                    if (this.mQuotesQueue.Count > 0)
                    {
                        ErrorCodePtr quoteItem = this.mQuotesQueue.Dequeue();
                        ptr = quoteItem.Ptr;
                        errorCode = quoteItem.ErrorCode;
                        dequeued = true;
                    }
                }

                if (!dequeued)
                {
                    break;
                }

                // Keyed by pointer, so a pointer queued twice is applied once, with its last error
                // code.
                quoteDict[ptr] = errorCode;

                cnt++;
                // Stops after total entries, or earlier when the queue is empty.
                if (cnt >= total)
                {
                    break;
                }

                // Progress log: with total 100 the divisor is 11, so counts 1, 12, 23 and so on
                // are logged; with total under 10 the divisor is 1, the remainder is always 0, and
                // nothing is logged.
                if (cnt % (total / 10 + 1) == 1)
                {
                    CALVOVIALog.INF(string.Format("quote cnt={0}, total={1}", cnt, total));
                }
            }

            foreach (KeyValuePair<IntPtr, Int32> pair in quoteDict)
            {
                // One item is refilled for each quote; UpdateQuote copies its values into a row,
                // so reusing the item does not tie rows together.
                item.SetByPtr(pair.Value, pair.Key);
                this.UpdateQuote(item);
            }
           
            this.mQuoteDataTable.AcceptChanges();
            quoteDict.Clear();
            quoteDict = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();


        }

        /// <summary>
        /// Applies at most one queued quote and returns false when none was taken, so a caller can
        /// loop until it gets false.
        /// </summary>
        public bool SyncQuoteData()
        {
            bool dequeued = false;
            QuoteModelItem item;
            IntPtr ptr = IntPtr.Zero;
            Int32 errorCode = 0;

            if(this.mQuotesQueue.Count > 0)
            {
                lock (this.mQuotesPtrLock)
                {
                    ErrorCodePtr quoteItem = this.mQuotesQueue.Dequeue();
                    ptr = quoteItem.Ptr;
                    errorCode = quoteItem.ErrorCode;
                    dequeued = true;
                }
            }

            if (!dequeued)
            {
                return false;
            }

            

            // A new item is built here, unlike in LoadQuoteData, which reuses one.
            item = new QuoteModelItem(errorCode, ptr);

			this.mLastLocalOrderID = item.LocalOrderID;

			lock (this.mQuoteDTLock)
            {
                this.UpdateQuote(item);
            }

            return true;
            
        }


        /// <summary>
        /// ToTable builds a new table in sortStr order, and the sort is reapplied to the new
        /// table's view; mQuoteDict keeps referring to the old rows until RefreshQuoteDict runs.
        /// </summary>
        public void QuoteDataTableSort(string sortStr)
        {
            lock (this.mQuoteDTLock)
            {
                this.mQuoteDataTable.DefaultView.Sort = sortStr;
                this.mQuoteDataTable = this.mQuoteDataTable.DefaultView.ToTable();
                this.mQuoteDataTable.DefaultView.Sort = sortStr;
            }
        }

        private void UpdateQuote(QuoteModelItem item)
        {
            if (!this.mQuoteDict.ContainsKey(item.SysOrderID))
            {

                // The check is for equality with BaseModel.dataGridViewMaxSortCount, so it fires
                // only while the table holds exactly that many rows.
                if (this.mQuoteDataTable.Rows.Count == BaseModel.dataGridViewMaxSortCount)
                {
                    if (this.mQuoteDataTable.DefaultView.Sort != this.mSortStr)
                    {
                        // QuoteDataTableSort replaces the table, so mQuoteDict is pointed at
                        // the new table's rows.
                        this.QuoteDataTableSort(this.mSortStr);
                        this.mQuoteDataTable.AcceptChanges();
                        this.RefreshQuoteDict();
                    }
                }

                DataRow newDr = this.mQuoteDataTable.NewRow();
                this.SetQuoteDataRow(ref newDr, item);

                // Any sort containing DESC puts the row at the front of Rows; otherwise the row is
                // appended.
                if (this.mQuoteDataTable.DefaultView.Sort.Contains("DESC"))
                {
                    this.mQuoteDataTable.Rows.InsertAt(newDr, 0);
                }
                else
                {
                    this.mQuoteDataTable.Rows.Add(newDr);
                }

                this.mQuoteDict.Add(item.SysOrderID, newDr);
            }
            else
            {
                // An existing SysOrderID keeps its row and Id; only the six copied columns change.
                DataRow dr = this.mQuoteDict[item.SysOrderID];
                this.SetQuoteDataRow(ref dr, item);
            }
        }
    }
}
