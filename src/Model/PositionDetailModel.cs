/*
 * Keeps a DataTable of open position details in step with an account's native data, one row per
 * detail that still has volume. UpdateByAccountPtr walks every position of the account and every
 * detail under it, and builds a fresh SortedDictionary keyed by padded trade ID, instrument and
 * direction. Then, under mPositionDetailDTLock, UpdatePositionDetail deletes, adds or rewrites
 * rows against mPositionDetailDict, and AcceptChanges commits the result. mPositionDetailDict maps
 * the same keys to the live rows, so it has to refer to rows of the current table;
 * RefreshPositionDetailDict rebuilds those entries from the table's rows.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Data;
using CALVOVIA.CAPI;

namespace CALVOVIA.Model
{

    public class PositionDetailModel
    {
        /// <summary>
        /// PositionDetailSort swaps in a new instance under mPositionDetailDTLock, so a reference
        /// to this table kept elsewhere can go stale.
        /// </summary>
        public DataTable mPositionDetailDataTable;
        /// <summary>
        /// Maps each detail key to its DataRow, so a refresh reaches rows by key instead of
        /// searching the table.
        /// </summary>
        private SortedDictionary<string, DataRow> mPositionDetailDict;
        public object mPositionDetailDTLock;

        /// <summary>
        /// Copies every item field into the row by column name; on a row already in the table, each
        /// assignment marks it Modified until the next AcceptChanges.
        /// </summary>
        public void SetPositionDetailDataRow(ref DataRow dr, PositionDetailModelItem item)
        {
            dr["OpenTradeID"] = item.OpenTradeID;
            dr["InstrumentID"] = item.InstrumentID;
            dr["Direction"] = item.Direction;
            dr["OpenVolume"] = item.OpenVolume;
            dr["OpenPrice"] = item.OpenPrice;
            dr["IsHistory"] = item.IsHistory;
            dr["Exchange"] = item.Exchange;
            dr["Ptr"] = item.Ptr;
        }

        public PositionDetailModel()
        {
            this.mPositionDetailDTLock = new object();
            this.mPositionDetailDict = new SortedDictionary<string, DataRow>();
            this.mPositionDetailDataTable = new DataTable();
            this.mPositionDetailDataTable.Columns.Add("OpenTradeID", typeof(Int64));
            this.mPositionDetailDataTable.Columns.Add("InstrumentID");
            this.mPositionDetailDataTable.Columns.Add("Direction");
            this.mPositionDetailDataTable.Columns.Add("OpenVolume", typeof(Int32));
            this.mPositionDetailDataTable.Columns.Add("OpenPrice", typeof(decimal));
            this.mPositionDetailDataTable.Columns.Add("IsHistory");
            this.mPositionDetailDataTable.Columns.Add("Exchange");
            this.mPositionDetailDataTable.Columns.Add("Ptr", typeof(IntPtr));

            // OpenTradeID, InstrumentID and Direction form the primary key, the same three values
            // that build the dictionary key, so adding a second row with the same three values
            // throws ConstraintException.
            DataColumn[] keys = new DataColumn[3];
            keys[0] = this.mPositionDetailDataTable.Columns["OpenTradeID"];
            keys[1] = this.mPositionDetailDataTable.Columns["InstrumentID"];
            keys[2] = this.mPositionDetailDataTable.Columns["Direction"];
            this.mPositionDetailDataTable.PrimaryKey = keys;

            this.mPositionDetailDataTable.DefaultView.Sort = "OpenTradeID DESC";
        }

        public void RefreshPositionDetailDict()
        {
            foreach (DataRow dr in this.mPositionDetailDataTable.Rows)
            {
                // D10 pads the trade ID to ten digits, so ID 42 with instrument X1 and direction d
                // gives 0000000042X1d, and keys of IDs up to ten digits sort by ID; entries are
                // overwritten by key, not cleared first.
                string key = string.Format("{0:D10}{1}{2}", dr["OpenTradeID"], dr["InstrumentID"], dr["Direction"]);
                this.mPositionDetailDict[key] = dr;
            }
        }

        public int UpdateByAccountPtr(IntPtr ptr)
        {
            // A zero account pointer returns -1 before any logging or table change; every other
            // call returns 0.
            if (ptr == IntPtr.Zero)
            {
                return -1;
            }

            CALVOVIALog.INF("Start update positionDetail");

            // Snapshot of this pass only; it is compared with mPositionDetailDict, not merged into
            // it.
            SortedDictionary<string, PositionDetailModelItem> positionDetailDict = new SortedDictionary<string, PositionDetailModelItem>();

            int totalPosition = CXTFApiManager.CXTFGetPositionCount(ptr);
            for (int i = 0; i < totalPosition; i++)
            {
                IntPtr posPtr = CXTFApiManager.CXTFGetPosition(i, ptr);
                if (posPtr == IntPtr.Zero)
                {
                    CALVOVIALog.ERR(string.Format("Account[{0}] Get index[{1}] Position failed", ptr, i));
                    continue;
                }
                // The position struct supplies the direction that is passed to each of its
                // details.
                CXTFPosition position = (CXTFPosition)Marshal.PtrToStructure(posPtr, typeof(CXTFPosition));
                IntPtr instrumentPtr = CXTFApiManager.CXTFGetInstrumentByPosition(posPtr);
                // A position without an instrument is skipped together with all of its details.
                if (instrumentPtr == IntPtr.Zero)
                {
                    CALVOVIALog.ERR(string.Format("Position[{0}] Get instrument failed", posPtr));
                    continue;
                }

                int totalPosDetail = CXTFApiManager.CXTFGetPositionDetailCount(posPtr);
                for (int j = 0; j < totalPosDetail; j++)
                {
                    IntPtr positionDetailPtr = CXTFApiManager.CXTFGetPositionDetail(j, posPtr);
                    if (positionDetailPtr == IntPtr.Zero)
                    {
                        CALVOVIALog.ERR(string.Format("Position[{0}] Get index[{1}] positionDetail failed", posPtr, j));
                        continue;
                    }
                    CXTFPositionDetail positionDetail = (CXTFPositionDetail)Marshal.PtrToStructure(positionDetailPtr, typeof(CXTFPositionDetail));
                    // Fully closed details with remaining volume 0 are left out, so
                    // UpdatePositionDetail deletes their rows.
                    if (positionDetail.remainingVolume == 0)
                    {
                        continue;
                    }
                    PositionDetailModelItem item = new PositionDetailModelItem(positionDetailPtr, instrumentPtr, position.direction);
                    // The key must be built exactly as in RefreshPositionDetailDict, otherwise
                    // keys would not match and rows would be deleted and added again on every
                    // pass.
                    string key = string.Format("{0:D10}{1}{2}", item.OpenTradeID, item.InstrumentID, item.Direction);
                    // Add throws ArgumentException if two details give the same key, which ends
                    // the update before the table is touched.
                    positionDetailDict.Add(key, item);

                }
            }
            CALVOVIALog.INF(string.Format("update positionDetail cnt:{0}", positionDetailDict.Count));
            // The merge and AcceptChanges run under the lock shared with PositionDetailSort, so
            // the table is not swapped mid-merge; AcceptChanges drops rows marked Deleted and sets
            // the rest to Unchanged.
            lock (this.mPositionDetailDTLock)
            {
                UpdatePositionDetail(ref positionDetailDict);
                this.mPositionDetailDataTable.AcceptChanges();
            }

            CALVOVIALog.INF("End update positionDetail");

            positionDetailDict.Clear();
            positionDetailDict = null;

            // Collect, let finalizers run, then collect again to reclaim what the finalizers
            // released.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            return 0;
        }

        /// <summary>
        /// ToTable builds a new table in sortStr order, and the sort is set again because the new
        /// table's view starts unsorted. The new table holds new DataRow objects, so
        /// mPositionDetailDict still refers to the old rows until RefreshPositionDetailDict runs.
        /// </summary>
        public void PositionDetailSort(string sortStr)
        {
            lock (this.mPositionDetailDTLock)
            {
                this.mPositionDetailDataTable.DefaultView.Sort = sortStr;
                this.mPositionDetailDataTable = this.mPositionDetailDataTable.DefaultView.ToTable();
                this.mPositionDetailDataTable.DefaultView.Sort = sortStr;
            }
        }

        private void UpdatePositionDetail(ref SortedDictionary<string, PositionDetailModelItem> newPositionDetailDict)
        {
            // Stale keys are gathered first because removing entries from the SortedDictionary
            // while enumerating it throws InvalidOperationException.
            List<string> deleteList = new List<string>();
            foreach (KeyValuePair<string, DataRow> item in this.mPositionDetailDict)
            {
                if (!newPositionDetailDict.ContainsKey(item.Key))
                {
                    deleteList.Add(item.Key);
                }
            }

            //Delete
            foreach (string item in deleteList)
            {
                // Delete removes an Added row at once but only marks an Unchanged row Deleted; the
                // caller's AcceptChanges then removes it.
                this.mPositionDetailDict[item].Delete();
                this.mPositionDetailDict.Remove(item);
            }
            deleteList.Clear();
            deleteList = null;


            foreach (KeyValuePair<string, PositionDetailModelItem> item in newPositionDetailDict)
            {
                //Add
                if (!this.mPositionDetailDict.ContainsKey(item.Key))
                {
                    DataRow newDr = this.mPositionDetailDataTable.NewRow();
                    // On a null row the method logs and returns, and the remaining new items are
                    // neither added nor updated.
                    if (newDr == null)
                    {
                        CALVOVIALog.ERR(string.Format("UpdatePositionDetail OpenTradeID={0}, Direction={1}, Add dict failed",
                            item.Value.OpenTradeID, item.Value.Direction));
                        return;
                    }

                    SetPositionDetailDataRow(ref newDr, item.Value);

                    // Any sort string containing DESC, on any column, puts the new row at the
                    // front of Rows, as with the default OpenTradeID DESC; otherwise the row is
                    // appended. The DataView orders by its own Sort either way.
                    if (this.mPositionDetailDataTable.DefaultView.Sort.Contains("DESC"))
                    {
                        this.mPositionDetailDataTable.Rows.InsertAt(newDr, 0);
                    }
                    else
                    {
                        this.mPositionDetailDataTable.Rows.Add(newDr);
                    }

                    this.mPositionDetailDict.Add(item.Key, newDr);
                }
                else //update
                {
                    DataRow dr = this.mPositionDetailDict[item.Key];
                    this.SetPositionDetailDataRow(ref dr, item.Value);
                }
            }
        }


    }
}
