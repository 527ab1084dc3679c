/*
 * Turns native order records, which arrive as pointers with an error code, into rows of three
 * bindable DataTables: cancellable orders, all regular orders, and option-exercise orders.
 * UpdateByOrderPtr only queues pointers under mOrdersQueue's lock; LoadOrderData drains the queue
 * in bulk, while SyncOrderData takes one entry per call. Each entry is unmarshalled into an
 * OrderModelItem and passed to the three Update methods. Each method keeps a SysOrderID-to-DataRow
 * dictionary in step with its table. Tables sort by "Id DESC" by default, and the Sort methods
 * replace a table with a re-sorted copy, after which the matching Refresh method must re-point
 * that dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data;
using System.Threading;
using CALVOVIA;
using CALVOVIA.CAPI;

namespace CALVOVIA.Model
{
    /// <summary>
    /// Flat, display-ready snapshot of one native order. SetByPtr overwrites every property except
    /// Id, so one instance can be reused for many pointers.
    /// </summary>
    public class OrderModelItem
    {
        public int Id
        {
            set;
            get;
        }
        /// <summary>
        /// Native order address, copied into each table's "Ptr" column.
        /// </summary>
        public IntPtr Ptr
        {
            set;
            get;
        }
        public int SysOrderID
        {
            set;
            get;
        }
        public int LocalOrderID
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

        public string OffsetFlag
        {
            set;
            get;
        }

        public string OrderFlag
        {
            set;
            get;
        }

        public string OptionExecResult
        {
            set;
            get;
        }

        public string OrderType
        {
            set;
            get;
        }
        public string OrderStatus
        {
            set;
            get;
        }
        public decimal OrderPrice
        {
            set;
            get;
        }
        public uint OrderVolume
        {
            set;
            get;
        }
        /// <summary>
        /// Ordered volume minus total traded volume, so 10 ordered with 3 traded gives 7.
        /// </summary>
        public uint AvailableTradedVolume
        {
            set;
            get;
        }
        public int ErrorCode
        {
            set;
            get;
        }
        public string ErrorMsg
        {
            set;
            get;
        }

        public string OptionOrderFlag
        {
            set;
            get;
        }

        public string OptionOrderType
        {
            set;
            get;
        }

        public OrderModelItem()
        {
        }

        /// <summary>
        /// The pointer must address a readable CXTFOrder, because SetByPtr dereferences it at once.
        /// </summary>
        public OrderModelItem(int errorCode, IntPtr ptr)
        {
            SetByPtr(errorCode, ptr);
        }

        /// <summary>
        /// Copies the native CXTFOrder with Marshal.PtrToStructure and turns its code fields into
        /// display strings through CXTFDataType. Also reads the linked instrument when one is
        /// present. Always returns 0.
        /// </summary>
        public int SetByPtr(int errorCode, IntPtr ptr)
        {
            Ptr = ptr;
            CXTFOrder order = (CXTFOrder)Marshal.PtrToStructure(ptr, typeof(CXTFOrder));
            SysOrderID = order.sysOrderID;
            LocalOrderID = order.localOrderID;
            Direction = CXTFDataType.GetDirectionStr(order.direction);
            OffsetFlag = CXTFDataType.GetOffsetStr(order.offsetFlag);
            OrderFlag = CXTFDataType.GetOrderFlagStr(order.orderFlag);
            // The exercise result comes from an API call on the order pointer, not from a field of
            // the copied struct.
            OptionExecResult = CXTFDataType.GetOptionExecResultStr(CXTFApiManager.CXTFGetOptionsExecResult(ptr));
            OrderStatus = CXTFDataType.GetOrderStatusStr(order.orderStatus);
            OrderType = CXTFDataType.GetOrderTypeStr(order.orderType);
            // Decimal.Round uses banker's rounding. With showDecimalNum 2, 3.14159 becomes 3.14
            // and 2.345 becomes 2.34.
            OrderPrice = Decimal.Round(System.Convert.ToDecimal(order.orderPrice), BaseModel.showDecimalNum);
            OrderVolume = order.orderVolume;
            AvailableTradedVolume = order.orderVolume - order.totalTradedVolume;
            ErrorCode = errorCode;
            ErrorMsg = CXTFApiManager.GetCXTFErrorMessageWF(errorCode, 0);
            // Reset first, so a reused item whose new order has a null instrument pointer does not
            // keep the previous order's instrument.
            InstrumentID = "";
            if (order.instrument != IntPtr.Zero)
            {
                CXTFInstrument inst = (CXTFInstrument)Marshal.PtrToStructure(order.instrument, typeof(CXTFInstrument));
                InstrumentID = inst.instrumentID;
            }
            OptionOrderType = CXTFDataType.IsSelfClose(order.orderFlag, order.direction, order.orderType);
            OptionOrderFlag = CXTFDataType.GetOptionExecFlagStr(order.orderFlag, order.direction, order.orderType);
            return 0;
        }
    }

    /// <summary>
    /// Owns the three order tables, their row-lookup dictionaries and the pending pointer queue.
    /// The dictionaries let repeated reports for one SysOrderID update the existing row instead of
    /// adding another.
    /// </summary>
    public class OrderModel
    {
        /// <summary>
        /// The *DataTableSort methods assign new tables to these fields, so a binding that still
        /// holds the old table object stops seeing later rows.
        /// </summary>
        public DataTable mUnTradedOrderDataTable;  // bind
        public DataTable mOrderDataTable;  // bind
        public DataTable mOptionExecOrderDataTable;  // bind

        /// <summary>
        /// Filled by UpdateByOrderPtr and drained by LoadOrderData and SyncOrderData. Enqueue and
        /// Dequeue happen under mOrdersPtrLock.
        /// </summary>
        private Queue<ErrorCodePtr> mOrdersQueue;
        private Object mOrdersPtrLock;
        /// <summary>
        /// Each dictionary maps SysOrderID to the row currently shown for that order. Its entries
        /// point into the table object that existed when they were added, so they must be refreshed
        /// after a sort replaces the table.
        /// </summary>
        private Dictionary<int, DataRow> mUnTradedOrderDict;
        private Dictionary<int, DataRow> mOrderDict;
        private Dictionary<int, DataRow> mOptionExecOrderDict;

        /// <summary>
        /// Guard their tables for SyncOrderData and the Sort methods. They are public so that code
        /// reading the bound tables can take the same lock.
        /// </summary>
        public Object mUnTradedOrderDTLock;
        public Object mOrderDTLock;
        public Object mOptionExecOrderDTLock;
        private int _mLastLocalOrderID = 0;

        /// <summary>
        /// Written through Interlocked.Exchange. SyncOrderData sets it to the local order ID of
        /// each order it processes.
        /// </summary>
        public int mLastLocalOrderID
        {
            get
            {
                return _mLastLocalOrderID;
            }
            set
            {
                System.Threading.Interlocked.Exchange(ref _mLastLocalOrderID, value);
            }
        }

        /// <summary>
        /// Default view order: highest auto-increment Id, meaning the most recently added row,
        /// first.
        /// </summary>
        private readonly string mSortStr = "Id DESC";

        public OrderModel()
        {
            InitUnTradedOrderDataTable();
            InitOrderDataTable();
            InitOptionExecOrderDataTable();

            mOrdersQueue = new Queue<ErrorCodePtr>();
            mOrdersPtrLock = new Object();
            mUnTradedOrderDict = new Dictionary<int, DataRow>();
            mOrderDict = new Dictionary<int, DataRow>();
            mOptionExecOrderDict = new Dictionary<int, DataRow>();

            mUnTradedOrderDTLock = new Object();
            mOrderDTLock = new Object();
            mOptionExecOrderDTLock = new Object();
        }

        /// <summary>
        /// Returns -1 for a null pointer and 0 after queueing. No data is read here, so the
        /// pointed-to order must stay readable until it is dequeued.
        /// </summary>
        public int UpdateByOrderPtr(int errorCode, IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                return -1;
            }
            lock (mOrdersPtrLock)
            {
                mOrdersQueue.Enqueue(new ErrorCodePtr(errorCode, ptr));
            }

            return 0;
        }

        /// <summary>
        /// Bulk load in two phases. First it drains the queue into a SortedDictionary keyed by
        /// SysOrderID, so a later report for the same order replaces an earlier one and orders come
        /// out in ascending SysOrderID order. Then it applies each survivor to all three tables and
        /// commits them. The table locks are not taken here.
        /// </summary>
        public void LoadOrderData()
        {
            SortedDictionary<int, ErrorCodePtr> errorCodePtrs = new SortedDictionary<int, ErrorCodePtr>();
            // One item serves both phases and is refilled by SetByPtr for every entry.
            OrderModelItem item = new OrderModelItem();
            int cnt = 0;
            // The count is captured before draining, and the loop stops once that many entries
            // have been taken, so entries queued during the load stay for SyncOrderData.
            int total = mOrdersQueue.Count;
            while (true)
            {
                bool dequeued = false;
                lock (mOrdersPtrLock)
                {
                    if (mOrdersQueue.Count > 0)
                    {
                        ErrorCodePtr errorCodePtr = mOrdersQueue.Dequeue();
                        item.SetByPtr(errorCodePtr.ErrorCode, errorCodePtr.Ptr);
                        dequeued = true;
                        errorCodePtrs[item.SysOrderID] = errorCodePtr;
                    }
                }
                if (!dequeued)
                {
                    break;
                }
                ++cnt;
                if (cnt >= total)
                {
                    break;
                }
                // Logs about ten times per load. With total 25 the step is 25/10+1 = 3, so logs
                // fire at cnt 1, 4, 7 and so on. The +1 avoids dividing by zero when total is
                // under 10.
                if (cnt % (total / 10 + 1) == 1)
                {
                    CALVOVIALog.INF(string.Format("order cnt={0}, total={1}", cnt, total));
                }
            }
            cnt = 0;
            total = errorCodePtrs.Count;
            foreach (KeyValuePair<int, ErrorCodePtr> pair in errorCodePtrs)
            {
                // The item must be refilled here because after phase one it holds only the last
                // dequeued entry.
                item.SetByPtr(pair.Value.ErrorCode, pair.Value.Ptr);
                UpdateUnTradedOrder(item);
                UpdateOrder(item);
                UpdateOptionExecOrder(item);
                ++cnt;
                if (cnt % (total / 10 + 1) == 1)
                {
                    CALVOVIALog.INF(string.Format("update unTradedOrder/order/optionExecOrder data cnt={0}, total={1}", cnt, total));
                }
            }

            // AcceptChanges commits added and changed rows and drops rows marked deleted, such as
            // orders removed from the untraded table.
            mUnTradedOrderDataTable.AcceptChanges();
            mOrderDataTable.AcceptChanges();
            mOptionExecOrderDataTable.AcceptChanges();

            errorCodePtrs.Clear();
            errorCodePtrs = null;
            // The second Collect reclaims objects whose finalizers ran during
            // WaitForPendingFinalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();  //强制终止程序时，注释WaitForPendingFinalizers()
            GC.Collect();
        }

        /// <summary>
        /// Processes at most one queued entry per call and returns whether it did, so draining the
        /// queue takes one call per entry. Unlike LoadOrderData, it builds a fresh item and commits
        /// each table under that table's lock.
        /// </summary>
        public bool SyncOrderData()
        {
            bool dequeued = false;
            OrderModelItem item;
            IntPtr ptr = IntPtr.Zero;
            Int32 errorCode = 0;
            if (mOrdersQueue.Count > 0)
            {
                lock (mOrdersPtrLock)
                {
                    ErrorCodePtr errorCodePtr = mOrdersQueue.Dequeue();
                    errorCode = errorCodePtr.ErrorCode;
                    ptr = errorCodePtr.Ptr;
                    dequeued = true;
                }
            }
            if (!dequeued)
            {
                return false;
            }
            item = new OrderModelItem(errorCode, ptr);
            mLastLocalOrderID = item.LocalOrderID;
            // C# lock is re-entrant, so when UpdateUnTradedOrder calls UnTradedDataTableSort,
            // which locks the same object, this thread does not deadlock.
            lock (mUnTradedOrderDTLock)
            {
                UpdateUnTradedOrder(item);
                mUnTradedOrderDataTable.AcceptChanges();
            }
            lock (mOrderDTLock)
            {
                UpdateOrder(item);
                mOrderDataTable.AcceptChanges();
            }
            lock (mOptionExecOrderDTLock)
            {
                UpdateOptionExecOrder(item);
                mOptionExecOrderDataTable.AcceptChanges();
            }
            return true;
        }

        /// <summary>
        /// Re-points dictionary entries at the rows of the current table, overwriting by
        /// SysOrderID. Keys whose rows are absent from the table are left in place.
        /// </summary>
        public void RefreshUnTradedOrderDict()
        {
            foreach (DataRow dr in mUnTradedOrderDataTable.Rows)
            {
                mUnTradedOrderDict[(Int32)dr["SysOrderID"]] = dr;
            }
        }

        /// <summary>
        /// Id is an auto-increment key starting at 1. It is both the primary key and the default
        /// sort column. This table has no ErrorCode column.
        /// </summary>
        private void InitUnTradedOrderDataTable()
        {
            mUnTradedOrderDataTable = new DataTable();
            DataColumn dc = new DataColumn("Id", typeof(Int64));
            dc.AutoIncrement = true;
            dc.AutoIncrementSeed = 1;
            mUnTradedOrderDataTable.Columns.Add(dc);
            mUnTradedOrderDataTable.Columns.Add("SysOrderID", typeof(Int32));
            mUnTradedOrderDataTable.Columns.Add("LocalOrderID", typeof(Int32));
            // A column added by name only gets type string.
            mUnTradedOrderDataTable.Columns.Add("InstrumentID");
            mUnTradedOrderDataTable.Columns.Add("Ptr", typeof(IntPtr));
            DataColumn[] keys = new DataColumn[1];
            keys[0] = mUnTradedOrderDataTable.Columns["Id"];
            mUnTradedOrderDataTable.PrimaryKey = keys;
            mUnTradedOrderDataTable.DefaultView.Sort = mSortStr;
        }

        /// <summary>
        /// Writes only the identifying fields. The row's Id is left alone, so updates keep the
        /// row's place in the Id sort.
        /// </summary>
        public void SetUnTradedOrderDataRow(ref DataRow dr, OrderModelItem item)
        {
            dr["SysOrderID"] = item.SysOrderID;
            dr["LocalOrderID"] = item.LocalOrderID;
            dr["InstrumentID"] = item.InstrumentID;
            dr["Ptr"] = item.Ptr;
        }

        /// <summary>
        /// ToTable copies the rows in the view's sorted order into a new table, which then replaces
        /// the field. The sort is set again because the new table's DefaultView starts unsorted.
        /// </summary>
        public void UnTradedDataTableSort(string sortStr)
        {
            lock (mUnTradedOrderDTLock)
            {
                mUnTradedOrderDataTable.DefaultView.Sort = sortStr;
                mUnTradedOrderDataTable = mUnTradedOrderDataTable.DefaultView.ToTable();
                mUnTradedOrderDataTable.DefaultView.Sort = sortStr;
            }
        }

        /// <summary>
        /// Skips items that are not regular orders. A new order gets a row only while CanCancel
        /// holds for its status. A known order keeps its row, refreshed, while it stays
        /// cancellable, and loses it once it does not.
        /// </summary>
        private void UpdateUnTradedOrder(OrderModelItem item)
        {
            if (!CXTFDataType.IsOrder(item.OrderFlag))
            {
                return;
            }

            if (!mUnTradedOrderDict.ContainsKey(item.SysOrderID))
            {
                // 新增 不可撤销的委托不保存
                if (CXTFDataType.CanCancel(item.OrderStatus))
                {
                    // Only when the row count exactly equals dataGridViewMaxSortCount and a
                    // non-default sort is active, the table is rebuilt in the default order,
                    // committed, and its dictionary refreshed before the new row is added.
                    if (mUnTradedOrderDataTable.Rows.Count == BaseModel.dataGridViewMaxSortCount && mUnTradedOrderDataTable.DefaultView.Sort != mSortStr)
                    {
                        // 排序
                        UnTradedDataTableSort(mSortStr);
                        mUnTradedOrderDataTable.AcceptChanges();
                        RefreshUnTradedOrderDict();
                    }

                    DataRow dr = mUnTradedOrderDataTable.NewRow();
                    SetUnTradedOrderDataRow(ref dr, item);
                    // 检查老数据是否降序
                    if (mUnTradedOrderDataTable.DefaultView.Sort.Contains("DESC"))
                    {
                        // Under a descending sort the new row goes to physical position 0, so the
                        // stored order matches the view. NewRow has already given it the next Id,
                        // for example 6 after rows 1 to 5.
                        mUnTradedOrderDataTable.Rows.InsertAt(dr, 0);
                    }
                    else
                    {
                        mUnTradedOrderDataTable.Rows.Add(dr);
                    }
                    mUnTradedOrderDict.Add(item.SysOrderID, dr);
                }
            }
            else
            {
                DataRow dr = mUnTradedOrderDict[item.SysOrderID];
                if (CXTFDataType.CanCancel(item.OrderStatus))
                {
                    SetUnTradedOrderDataRow(ref dr, item);
                }
                else
                {
                    // A row added since the last AcceptChanges is removed at once by Delete.
                    // Otherwise it is only marked and disappears at the next AcceptChanges.
                    // Removing the key lets a later report add the order again.
                    dr.Delete();
                    mUnTradedOrderDict.Remove(item.SysOrderID);
                }
            }
        }

        /// <summary>
        /// Same re-pointing as RefreshUnTradedOrderDict, for the all-orders table after
        /// OrderDataTableSort.
        /// </summary>
        public void RefreshOrderDict()
        {
            foreach (DataRow dr in mOrderDataTable.Rows)
            {
                mOrderDict[(Int32)dr["SysOrderID"]] = dr;
            }
        }

        /// <summary>
        /// Same layout as the untraded table, plus an ErrorCode column.
        /// </summary>
        private void InitOrderDataTable()
        {
            mOrderDataTable = new DataTable();
            DataColumn dc = new DataColumn("Id", typeof(Int64));
            dc.AutoIncrement = true;
            dc.AutoIncrementSeed = 1;
            mOrderDataTable.Columns.Add(dc);
            mOrderDataTable.Columns.Add("SysOrderID", typeof(Int32));
            mOrderDataTable.Columns.Add("LocalOrderID", typeof(Int32));
            mOrderDataTable.Columns.Add("InstrumentID");
            mOrderDataTable.Columns.Add("ErrorCode", typeof(Int32));
            mOrderDataTable.Columns.Add("Ptr", typeof(IntPtr));
            DataColumn[] keys = new DataColumn[1];
            keys[0] = mOrderDataTable.Columns["Id"];
            mOrderDataTable.PrimaryKey = keys;
            mOrderDataTable.DefaultView.Sort = mSortStr;
        }

        public void SetOrderDataRow(ref DataRow dr, OrderModelItem item)
        {
            dr["SysOrderID"] = item.SysOrderID;
            dr["LocalOrderID"] = item.LocalOrderID;
            dr["InstrumentID"] = item.InstrumentID;
            dr["ErrorCode"] = item.ErrorCode;
            dr["Ptr"] = item.Ptr;
        }

        /// <summary>
        /// Replaces mOrderDataTable with a copy sorted by sortStr. Callers must then run
        /// RefreshOrderDict before updating rows.
        /// </summary>
        public void OrderDataTableSort(string sortStr)
        {
            lock (mOrderDTLock)
            {
                mOrderDataTable.DefaultView.Sort = sortStr;
                mOrderDataTable = mOrderDataTable.DefaultView.ToTable();
                mOrderDataTable.DefaultView.Sort = sortStr;
            }
        }

        /// <summary>
        /// Every regular order gets a row, whatever its status or error code. Rows are only added
        /// or refreshed, never deleted.
        /// </summary>
        private void UpdateOrder(OrderModelItem item)
        {
            if (!CXTFDataType.IsOrder(item.OrderFlag))
            {
                return;
            }

            if (!mOrderDict.ContainsKey(item.SysOrderID))
            {
                // Same boundary re-sort as in UpdateUnTradedOrder, applied to the all-orders
                // table.
                if (mOrderDataTable.Rows.Count == BaseModel.dataGridViewMaxSortCount && mOrderDataTable.DefaultView.Sort != mSortStr)
                {
                    // 排序
                    OrderDataTableSort(mSortStr);
                    mOrderDataTable.AcceptChanges();
                    RefreshOrderDict();
                }

                DataRow dr = mOrderDataTable.NewRow();
                SetOrderDataRow(ref dr, item);
                // 检查老数据是否降序
                if (mOrderDataTable.DefaultView.Sort.Contains("DESC"))
                {
                    mOrderDataTable.Rows.InsertAt(dr, 0);
                }
                else
                {
                    mOrderDataTable.Rows.Add(dr);
                }
                mOrderDict.Add(item.SysOrderID, dr);
            }
            else
            {
                DataRow dr = mOrderDict[item.SysOrderID];
                SetOrderDataRow(ref dr, item);
            }
        }

        /// <summary>
        /// Re-points option-exercise dictionary entries after OptionExecOrderDataTableSort replaces
        /// the table.
        /// </summary>
        public void RefreshOptionExecOrderDict()
        {
            foreach (DataRow dr in mOptionExecOrderDataTable.Rows)
            {
                mOptionExecOrderDict[(Int32)dr["SysOrderID"]] = dr;
            }
        }

        /// <summary>
        /// Same columns and default sort as the all-orders table.
        /// </summary>
        private void InitOptionExecOrderDataTable()
        {
            DataColumn dc = new DataColumn("Id", typeof(Int64));
            dc.AutoIncrement = true;
            dc.AutoIncrementSeed = 1;
            mOptionExecOrderDataTable = new DataTable();
            mOptionExecOrderDataTable.Columns.Add(dc);
            mOptionExecOrderDataTable.Columns.Add("SysOrderID", typeof(Int32));
            mOptionExecOrderDataTable.Columns.Add("LocalOrderID", typeof(Int32));
            mOptionExecOrderDataTable.Columns.Add("InstrumentID");
            mOptionExecOrderDataTable.Columns.Add("ErrorCode", typeof(Int32));
            mOptionExecOrderDataTable.Columns.Add("Ptr", typeof(IntPtr));
            DataColumn[] keys = new DataColumn[1];
            keys[0] = mOptionExecOrderDataTable.Columns["Id"];
            mOptionExecOrderDataTable.PrimaryKey = keys;
            mOptionExecOrderDataTable.DefaultView.Sort = mSortStr;
        }

        public void SetOptionExecOrderDataRow(ref DataRow dr, OrderModelItem item)
        {
            dr["SysOrderID"] = item.SysOrderID;
            dr["LocalOrderID"] = item.LocalOrderID;
            dr["InstrumentID"] = item.InstrumentID;
            dr["ErrorCode"] = item.ErrorCode;
            dr["Ptr"] = item.Ptr;
        }

        /// <summary>
        /// Replaces mOptionExecOrderDataTable with a sorted copy. RefreshOptionExecOrderDict must
        /// follow before rows are updated.
        /// </summary>
        public void OptionExecOrderDataTableSort(string sortStr)
        {
            lock (mOptionExecOrderDTLock)
            {
                mOptionExecOrderDataTable.DefaultView.Sort = sortStr;
                mOptionExecOrderDataTable = mOptionExecOrderDataTable.DefaultView.ToTable();
                mOptionExecOrderDataTable.DefaultView.Sort = sortStr;
            }
        }

        /// <summary>
        /// Same add-or-refresh flow as UpdateOrder, but it keeps only items that
        /// CXTFDataType.IsOptionExec accepts, and it never removes rows.
        /// </summary>
        private void UpdateOptionExecOrder(OrderModelItem item)
        {
            if (!CXTFDataType.IsOptionExec(item.OrderFlag))
            {
                return;
            }

            if (!mOptionExecOrderDict.ContainsKey(item.SysOrderID))
            {
                // At exactly dataGridViewMaxSortCount rows with a non-default sort, the table is
                // restored to "Id DESC" and its dictionary rebuilt first.
                if (mOptionExecOrderDataTable.Rows.Count == BaseModel.dataGridViewMaxSortCount && mOptionExecOrderDataTable.DefaultView.Sort != mSortStr)
                {
                    // 排序
                    OptionExecOrderDataTableSort(mSortStr);
                    mOptionExecOrderDataTable.AcceptChanges();
                    RefreshOptionExecOrderDict();
                }

                DataRow dr = mOptionExecOrderDataTable.NewRow();
                SetOptionExecOrderDataRow(ref dr, item);
                // 检查老数据是否降序
                if (mOptionExecOrderDataTable.DefaultView.Sort.Contains("DESC"))
                {
                    // Newest rows go to position 0 under a descending sort, matching the other two
                    // tables.
                    mOptionExecOrderDataTable.Rows.InsertAt(dr, 0);
                }
                else
                {
                    mOptionExecOrderDataTable.Rows.Add(dr);
                }
                mOptionExecOrderDict.Add(item.SysOrderID, dr);
            }
            else
            {
                DataRow dr = mOptionExecOrderDict[item.SysOrderID];
                SetOptionExecOrderDataRow(ref dr, item);
            }
        }
    }
}
