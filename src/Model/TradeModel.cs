/*
 * Keeps a table of trade records that is fed by native record pointers. Producers enqueue pointers
 * under one lock with UpdateByTradePtr, and the queue is drained into the DataTable either in bulk
 * by LoadTradeData or one pointer per call by SyncTradeData. A dictionary keyed on trade ID plus
 * direction maps each trade to its row, so a repeated trade overwrites its row instead of adding
 * one. Readers sort and export the table under a second lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;

namespace CALVOVIA.Model {
    public class TradeModel {
        ///<summary>
        /// 成交记录
        ///</summary>
        public DataTable mTradeDataTable;
        /// <summary>
        /// Pending native trade pointers; guarded by mTradePtrLock.
        /// </summary>
        private Queue<System.IntPtr> mTradeQueue;
        /// <summary>
        /// Key is the trade ID padded to ten digits followed by the direction. For example, ID 42
        /// with direction "0" gives "00000000420". It must point at rows of the current
        /// mTradeDataTable.
        /// </summary>
        private Dictionary<string, DataRow> mTradeDict;
        private Object mTradePtrLock;
        public Object mTradeDTLock;

        ///<summary>设置一行<see cref="DataRow"/></summary>
        public void SetTradeDataRow(ref DataRow dr, TradeModelItem item) {
            dr["TradeID"] = item.TradeID;
            dr["InstrumentID"] = item.InstrumentID;
            dr["Direction"] = item.Direction;
            dr["TradeTime"] = item.TradeTime;
            dr["SysOrderID"] = item.SysOrderID;
            dr["Ptr"] = item.Ptr;
        }

        public TradeModel() {
            mTradePtrLock = new Object();
            mTradeDTLock = new Object();
            mTradeQueue = new Queue<IntPtr>();
            mTradeDict = new Dictionary<string, DataRow>();
            this.mTradeDataTable = new DataTable();
            this.mTradeDataTable.Columns.Add("TradeID", typeof(long));
            this.mTradeDataTable.Columns.Add("InstrumentID");
            this.mTradeDataTable.Columns.Add("Direction");
            this.mTradeDataTable.Columns.Add("TradeTime");
            this.mTradeDataTable.Columns.Add("SysOrderID", typeof(int));
            this.mTradeDataTable.Columns.Add("Ptr", typeof(IntPtr));

            // The primary key uses the same two fields as the dictionary key.
            DataColumn[] keyColumns = { this.mTradeDataTable.Columns["TradeID"], this.mTradeDataTable.Columns["Direction"] };

            this.mTradeDataTable.PrimaryKey = keyColumns;
            this.mTradeDataTable.DefaultView.Sort = mSortStr;
        }

        public void RefreshTradeDict() {
            foreach(DataRow dr in this.mTradeDataTable.Rows) {
                // Adds or overwrites entries without clearing old ones. This rebinds keys to the
                // rows of a table that was just rebuilt.
                string key = String.Format ("{0:D10}{1}", dr["TradeID"], dr["Direction"]);
                this.mTradeDict[key] = dr;
            }
        }

        /// <summary>
        /// Only queues the pointer; nothing reaches the table until LoadTradeData or SyncTradeData
        /// runs. Returns -1 for a zero pointer and 0 otherwise.
        /// </summary>
        public int UpdateByTradePtr(IntPtr ptr) {
            if (ptr == IntPtr.Zero) {
                return -1;
            }
            lock (mTradePtrLock) {
                this.mTradeQueue.Enqueue(ptr);
            }
            return 0;
        }

        public void LoadTradeData() {
            HashSet<IntPtr> tradePtrs = new HashSet<IntPtr>();
            TradeModelItem item = new TradeModelItem();
            int cnt = 0;
            // The queue size is captured once, so this drains at most the pointers present now.
            // Pointers added later are left for SyncTradeData.
            int totalCnt = this.mTradeQueue.Count;
            while (true) {
                IntPtr ptr = IntPtr.Zero;
                bool dequeued = false;
                lock (this.mTradePtrLock) {
                    if (this.mTradeQueue.Count > 0) {
                        ptr = this.mTradeQueue.Dequeue();
                        dequeued = true;
                    }
                }
                if (!dequeued) {
                    break;
                }
                // The set drops duplicate pointers, so a pointer queued twice is applied once.
                tradePtrs.Add(ptr);
                cnt ++;
                if (cnt >= totalCnt) {
                    break;
                }
                // Logs about every tenth of the total. With 25 pointers the step is 25/10+1 = 3,
                // so it logs at counts 1, 4, 7 and so on.
                if (cnt % (totalCnt / 10 + 1) == 1) {
                    CALVOVIALog.INF(String.Format("trade cnt={0}, total={1}", cnt, totalCnt));
                }
            }
            cnt = 0;
            totalCnt = tradePtrs.Count;
            foreach (var ptr in tradePtrs) {
                // A single item is refilled from each pointer rather than allocated per trade.
                item.SetByPtr(ptr);
                UpdateTrade(item);
                cnt ++;
                if (cnt % (totalCnt / 10 + 1) == 1) {
                    CALVOVIALog.INF(String.Format("update trade data cnt={0}, total={1}", cnt, totalCnt));
                }
            }
            // Commits all inserted and changed rows in one step after the whole batch.
            this.mTradeDataTable.AcceptChanges();
            tradePtrs.Clear();
            tradePtrs = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// Applies at most one queued pointer. Returns false when nothing was dequeued, so a caller
        /// can loop until false.
        /// </summary>
        public bool SyncTradeData() {
            bool dequeued = false;
            IntPtr ptr = IntPtr.Zero;
            if (this.mTradeQueue.Count > 0) {
                lock(this.mTradePtrLock) {
                    ptr = this.mTradeQueue.Dequeue();
                    dequeued = true;
                }
            }
            if (!dequeued) {
                return false;
            }
            TradeModelItem item = new TradeModelItem(ptr);
            lock (this.mTradeDTLock) {
                UpdateTrade(item);
                this.mTradeDataTable.AcceptChanges();
            }
            return true;
        }

        public void TradeDataTableSort(string sortStr) {
            lock (this.mTradeDTLock) {
                this.mTradeDataTable.DefaultView.Sort = sortStr;
                // ToTable builds a new table whose rows follow the sort order and replaces the
                // field. mTradeDict still holds rows of the old table until RefreshTradeDict runs.
                this.mTradeDataTable = this.mTradeDataTable.DefaultView.ToTable();
                this.mTradeDataTable.DefaultView.Sort = sortStr;
            }
        }

        private void UpdateTrade(TradeModelItem item) {
            string key = String.Format ("{0:D10}{1}", item.TradeID, item.Direction);
            if (!mTradeDict.ContainsKey(key)) {
                // Once the row count reaches BaseModel.dataGridViewMaxSortCount under a
                // non-default sort, the table is re-sorted by TradeID DESC and the dictionary is
                // rebound to the new rows before inserting.
                if (this.mTradeDataTable.Rows.Count == BaseModel.dataGridViewMaxSortCount &&
                        this.mTradeDataTable.DefaultView.Sort != mSortStr) {
                    this.TradeDataTableSort(mSortStr);
                    this.mTradeDataTable.AcceptChanges();
                    this.RefreshTradeDict();
                }
                DataRow dr = this.mTradeDataTable.NewRow();
                this.SetTradeDataRow(ref dr, item);

                // Under a descending sort the new row goes to position 0, so the underlying row
                // order keeps the newest trade first.
                if (this.mTradeDataTable.DefaultView.Sort.Contains("DESC")) {
                    this.mTradeDataTable.Rows.InsertAt(dr, 0);
                } else {
                    this.mTradeDataTable.Rows.Add(dr);
                }

                this.mTradeDict.Add(key, dr);
                return;
            }
            // The trade already exists, so its existing row is overwritten in place with the
            // item's values.
            DataRow update = this.mTradeDict[key];
            this.SetTradeDataRow(ref update, item);
        }

        private readonly string mSortStr = "TradeID DESC";

        private Object GetFieldValue(Object obj, string fieldName)
        {
            PropertyInfo property = obj.GetType().GetProperty(fieldName);
            try
            {
                // Returns null when reading the property throws.
                return property.GetValue(obj, null);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void ExportTradesToCsv(string fileName, string[] headers, string[] colName)
        {
            lock (this.mTradeDTLock)
            {
                // Overwrites any existing file and writes it as UTF-8.
                using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.UTF8))
                {
                    // Write the header
                    writer.WriteLine(String.Join(",", headers));

                    // Write each trade
                    foreach (DataRow row in this.mTradeDataTable.Rows)
                    {
                        // Each row is re-read from its stored native pointer, not from the row's
                        // cells.
                        TradeModelItem item = new TradeModelItem((IntPtr)row["Ptr"]);
                        // Exactly nine values are written, so colName needs at least nine property
                        // names of TradeModelItem. The values are joined with commas without
                        // quoting.
                        var line = String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", GetFieldValue(item, colName[0]).ToString(), GetFieldValue(item, colName[1]).ToString(), GetFieldValue(item, colName[2]).ToString(), GetFieldValue(item, colName[3]).ToString(), GetFieldValue(item, colName[4]).ToString(), GetFieldValue(item, colName[5]).ToString(), GetFieldValue(item, colName[6]).ToString(), GetFieldValue(item, colName[7]).ToString(), GetFieldValue(item, colName[8]).ToString());
                        writer.WriteLine(line);
                    }
                }
            }
        }
    }
}
