/*
 * Main trading window: it builds the account figure boxes and the order entry lists, loads
 * instruments and the order, trade and quote data gathered during login, binds each grid to its
 * model's DataTable, and then drains the callback queues on a timer. Order, option exercise and
 * quote requests, and their cancels, go through the API manager; any non-zero return code is shown
 * to the user. Grids with a model-side sorter sort through that model under its table lock, and
 * SyncData rebinds a grid whenever its model has replaced the table. SetCXTFApiManager must be
 * called before the form loads, and closing the form stops the timer before it logs out, stops and
 * releases the manager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALVOVIA.CAPI;
using CALVOVIA.Model;

namespace CALVOVIA.View
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set only by SetCXTFApiManager and used without a null check by MainFormLoad,
        /// MainFormClosing and every click handler.
        /// </summary>
        private CXTFApiManager mCXTFApiManager;

        /// <summary>
        /// Each model owns the DataTable that MainFormLoad binds to a grid; the account model is
        /// read through reflection in DrawAccount.
        /// </summary>
        public AccountModel mAccountModel;
        public OrderModel mOrderModel;
        public TradeModel mTradeModel;
        public QuoteModel mQuoteModel;
        public InstrumentModel mInstrumentModel;
        public PositionModel mPositionModel;
        public PositionDetailModel mPositionDetailModel;
        public CombPositionModel mCombPositionModel;

        // 主界面显示的资金项：AccountModel 的属性名和标题
        private static readonly string[,] mAccountFigures =
        {
            { "AccountID", "账号" }, { "StaticBalance", "静态权益" }, { "Balance", "动态权益" },
            { "Available", "可用资金" }, { "Margin", "保证金" }, { "FrozenMargin", "冻结保证金" },
            { "Commission", "手续费" }, { "Premium", "权利金" }, { "CloseProfit", "平仓盈亏" },
            { "AvailableRatio", "风险度" }
        };

        // 开平下拉框各项对应的开平标记
        private static readonly byte[] mOffsetFlags =
        {
            OptionExecMessageBox.CXTF_OF_Open, OptionExecMessageBox.CXTF_OF_Close,
            OptionExecMessageBox.CXTF_OF_CloseToday, OptionExecMessageBox.CXTF_OF_CloseYesterday
        };

        // 区分平今平昨的交易所
        private static readonly string[] mCloseTodayExchanges = { "SHFE", "INE" };

        // 表格中由行的 Ptr 读出的列：各 ModelItem 的属性名
        private static readonly string[] mOrderItemColumns = { "Direction", "OffsetFlag", "OrderStatus", "OrderPrice", "OrderVolume", "AvailableTradedVolume", "ErrorMsg" };
        /// <summary>
        /// Same as the order list but without ErrorMsg, because untraded items are built with error
        /// code 0.
        /// </summary>
        private static readonly string[] mUnTradedItemColumns = { "Direction", "OffsetFlag", "OrderStatus", "OrderPrice", "OrderVolume", "AvailableTradedVolume" };
        private static readonly string[] mExecItemColumns = { "OptionOrderFlag", "OptionOrderType", "OptionExecResult", "OrderStatus", "OrderVolume", "ErrorMsg" };
        private static readonly string[] mTradeItemColumns = { "OffsetFlag", "TradePrice", "TradeVolume", "OrderFlag" };
        private static readonly string[] mQuoteItemColumns = { "BidPrice", "BidVolume", "BidOffsetFlag", "BidHedgeFlag", "AskPrice", "AskVolume", "AskOffsetFlag", "AskHedgeFlag", "OrderStatus", "BidSysOrderID", "AskSysOrderID", "ErrorMsg" };
        /// <summary>
        /// SetupGrid's CellFormatting handler looks up each name here by reflection on the item
        /// type; a name with no public property of that name makes GetProperty return null, and the
        /// handler then throws.
        /// </summary>
        private static readonly string[] mPositionDetailItemColumns = { "RemainingVolume" };

        // 列标题
        private static readonly Dictionary<string, string> mHeaders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "SysOrderID", "报单编号" }, { "LocalOrderID", "本地报单号" }, { "InstrumentID", "合约" }, { "ErrorCode", "错误码" },
            { "ErrorMsg", "错误信息" }, { "Direction", "买卖" }, { "OffsetFlag", "开平" }, { "OrderStatus", "状态" },
            { "OrderPrice", "价格" }, { "OrderVolume", "数量" }, { "AvailableTradedVolume", "未成交量" },
            { "OptionOrderFlag", "行权标志" }, { "OptionOrderType", "自对冲" }, { "OptionExecResult", "执行结果" },
            { "TradeID", "成交编号" }, { "TradeTime", "成交时间" }, { "TradePrice", "成交价" }, { "TradeVolume", "成交量" },
            { "OrderFlag", "报单标志" }, { "QuoteDemandID", "询价编号" }, { "BidPrice", "买价" }, { "BidVolume", "买量" },
            { "BidOffsetFlag", "买开平" }, { "BidHedgeFlag", "买投保" }, { "AskPrice", "卖价" }, { "AskVolume", "卖量" },
            { "AskOffsetFlag", "卖开平" }, { "AskHedgeFlag", "卖投保" }, { "BidSysOrderID", "买报单编号" }, { "AskSysOrderID", "卖报单编号" },
            { "Position", "持仓" }, { "PrePosition", "昨仓" }, { "TodayPosition", "今仓" }, { "AvailablePosition", "可用" },
            { "OpenPrice", "开仓均价" }, { "Margin", "保证金" }, { "FrozenMargin", "冻结保证金" }, { "Exchange", "交易所" },
            { "Type", "类型" }, { "OpenTradeID", "开仓成交编号" }, { "OpenVolume", "开仓量" }, { "RemainingVolume", "剩余量" },
            { "IsHistory", "今昨" }, { "CombInstrumentID", "组合合约" }, { "CombDirection", "组合方向" }, { "CombPosition", "组合持仓" },
            { "CombCombType", "组合类型" }, { "CombHedgeFlag", "投保" }, { "CombMargin", "组合保证金" }, { "CombInstrumentIndex", "组合序号" },
            { "productID", "品种" }, { "exchangeID", "交易所" }, { "multiple", "合约乘数" }, { "priceTick", "最小变动价位" },
            { "productClass", "品种类型" }, { "expireDate", "到期日" }, { "upperLimitPrice", "涨停价" }, { "lowerLimitPrice", "跌停价" },
            { "longMarginRatioByMoney", "多头保证金率" }, { "shortMarginRatioByMoney", "空头保证金率" },
            { "openRatioByMoney", "开仓手续费率" }, { "openRatioByVolume", "开仓手续费" }, { "closeRatioByMoney", "平仓手续费率" },
            { "closeRatioByVolume", "平仓手续费" }, { "closeTodayRatioByMoney", "平今手续费率" }, { "closeTodayRatioByVolume", "平今手续费" }
        };

        /// <summary>
        /// Sorts a grid's table through its model on a sort string such as "LocalOrderID ASC",
        /// binds the grid to the model's new table and re-points the model's key map at it.
        /// </summary>
        private readonly Dictionary<DataGridView, Action<string>> mSorters;

        /// <summary>
        /// Grids and data are set up later in MainFormLoad, because the API manager is only set
        /// after the constructor returns.
        /// </summary>
        public MainForm()
        {
            // InitializeComponent must run first, since it creates accountPanel, the combo boxes
            // and the grids used below.
            InitializeComponent();

            // Models start empty; MainFormLoad and the timer fill them.
            mAccountModel = new AccountModel();
            mOrderModel = new OrderModel();
            mTradeModel = new TradeModel();
            mQuoteModel = new QuoteModel();
            mInstrumentModel = new InstrumentModel();
            mPositionModel = new PositionModel();
            mPositionDetailModel = new PositionDetailModel();
            mCombPositionModel = new CombPositionModel();

            // One read-only box per figure, named after its property, e.g. BalanceTextBox.
            for (int i = 0; i < mAccountFigures.GetLength(0); ++i)
            {
                accountPanel.Controls.Add(new Label { Text = mAccountFigures[i, 1], AutoSize = true, Margin = new Padding(6, 8, 0, 0) });
                // DrawAccount finds the box again through Controls[name], so this Name and the
                // lookup key there must stay the same.
                accountPanel.Controls.Add(new TextBox { Name = mAccountFigures[i, 0] + "TextBox", ReadOnly = true, Width = 80 });
            }

            // InsertOrderClick sends the selected index itself as the direction byte, so the
            // Buy-then-Sell order of this list is what ties each text to a value.
            var directions = new object[] { CXTFDataType.GetDirectionStr(CXTFDataType.CXTF_D_Buy), CXTFDataType.GetDirectionStr(CXTFDataType.CXTF_D_Sell) };
            // The three offset combos share this array in mOffsetFlags order; the click handlers
            // map a selected index back through mOffsetFlags, so the items must keep that order.
            var offsets = mOffsetFlags.Select(flag => (object)CXTFDataType.GetOffsetStr(flag)).ToArray();
            directionComboBox.Items.AddRange(directions);
            offsetComboBox.Items.AddRange(offsets);
            bidOffsetComboBox.Items.AddRange(offsets);
            askOffsetComboBox.Items.AddRange(offsets);
            // Starting every list at index 0 gives the handlers a valid index into mOffsetFlags
            // from the first click.
            directionComboBox.SelectedIndex = offsetComboBox.SelectedIndex = bidOffsetComboBox.SelectedIndex = askOffsetComboBox.SelectedIndex = 0;

            // Only these six grids sort through their model; the instrument, position and
            // combination grids are absent, so SetupGrid gives their columns Automatic sorting.
            // Each entry holds its table's lock across sort, rebind and key map refresh, so code
            // taking the same lock sees those three steps as one.
            mSorters = new Dictionary<DataGridView, Action<string>>
            {
                { orderDataGridView, sort => { lock (mOrderModel.mOrderDTLock) { mOrderModel.OrderDataTableSort(sort); orderDataGridView.DataSource = mOrderModel.mOrderDataTable; mOrderModel.RefreshOrderDict(); } } },
                { unTradedDataGridView, sort => { lock (mOrderModel.mUnTradedOrderDTLock) { mOrderModel.UnTradedDataTableSort(sort); unTradedDataGridView.DataSource = mOrderModel.mUnTradedOrderDataTable; mOrderModel.RefreshUnTradedOrderDict(); } } },
                { optionExecOrderDataGridView, sort => { lock (mOrderModel.mOptionExecOrderDTLock) { mOrderModel.OptionExecOrderDataTableSort(sort); optionExecOrderDataGridView.DataSource = mOrderModel.mOptionExecOrderDataTable; mOrderModel.RefreshOptionExecOrderDict(); } } },
                { tradeDataGridView, sort => { lock (mTradeModel.mTradeDTLock) { mTradeModel.TradeDataTableSort(sort); tradeDataGridView.DataSource = mTradeModel.mTradeDataTable; mTradeModel.RefreshTradeDict(); } } },
                { quoteDataGridView, sort => { lock (mQuoteModel.mQuoteDTLock) { mQuoteModel.QuoteDataTableSort(sort); quoteDataGridView.DataSource = mQuoteModel.mQuoteDataTable; mQuoteModel.RefreshQuoteDict(); } } },
                { positionDetailDataGridView, sort => { lock (mPositionDetailModel.mPositionDetailDTLock) { mPositionDetailModel.PositionDetailSort(sort); positionDetailDataGridView.DataSource = mPositionDetailModel.mPositionDetailDataTable; mPositionDetailModel.RefreshPositionDetailDict(); } } }
            };
        }

        /// <summary>
        /// Must run before the form is shown, because MainFormLoad asks this manager for
        /// instruments and sets its SyncFormEnable.
        /// </summary>
        public void SetCXTFApiManager(CXTFApiManager cxtfApiManager)
        {
            mCXTFApiManager = cxtfApiManager;
        }

        /// <summary>
        /// Callbacks may call this from another thread; the whole redraw then runs on the
        /// window's thread. The positions follow the account, so they are refreshed with it.
        /// </summary>
        public void DrawAccount()
        {
            if (InvokeRequired)
            {
                // Invoke waits until the redraw has run on the window's thread; the return keeps
                // this call from drawing a second time.
                Invoke(new Action(DrawAccount));
                return;
            }
            for (int i = 0; i < mAccountFigures.GetLength(0); ++i)
            {
                // The property is found by name, e.g. "Balance"; Convert.ToString turns a null
                // value into an empty string.
                var value = typeof(AccountModel).GetProperty(mAccountFigures[i, 0]).GetValue(mAccountModel, null);
                accountPanel.Controls[mAccountFigures[i, 0] + "TextBox"].Text = Convert.ToString(value);
            }
            // UpdatePositions does nothing while the manager has no account pointer.
            UpdatePositions();
        }

        /// <summary>
        /// Shows why the session ended, then ends the program.
        /// </summary>
        public void ExitShowDialog(int errorCode, string text)
        {
            // Text and code go on separate lines, for example the given text followed by "错误码：5".
            MessageBox.Show($"{text}\n错误码：{errorCode}", "程序退出", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Application.Exit asks the open forms to close, so MainFormClosing runs its logout,
            // stop and release steps.
            Application.Exit();
        }

        /// <summary>
        /// The queues that the callbacks filled during login are loaded once before the grids
        /// are bound; from then on the timer drains them.
        /// </summary>
        private void MainFormLoad(object sender, EventArgs e)
        {
            // Tables are filled before they are bound, so the grids open with the rows from login.
            LoadInstruments();
            mOrderModel.LoadOrderData();
            mTradeModel.LoadTradeData();
            mQuoteModel.LoadQuoteData();

            // No item columns and no itemOf, so only the table's own columns are shown and no
            // formatting handler is attached.
            SetupGrid(instrumentDataGridView, mInstrumentModel.mInstrumentDataTable, null, null);
            SetupGrid(orderDataGridView, mOrderModel.mOrderDataTable, mOrderItemColumns, row => new OrderModelItem((int)row["ErrorCode"], (IntPtr)row["Ptr"]));
            // Untraded items get error code 0 and their item columns omit ErrorMsg, so no
            // ErrorCode is read from these rows.
            SetupGrid(unTradedDataGridView, mOrderModel.mUnTradedOrderDataTable, mUnTradedItemColumns, row => new OrderModelItem(0, (IntPtr)row["Ptr"]));
            SetupGrid(optionExecOrderDataGridView, mOrderModel.mOptionExecOrderDataTable, mExecItemColumns, row => new OrderModelItem((int)row["ErrorCode"], (IntPtr)row["Ptr"]));
            SetupGrid(tradeDataGridView, mTradeModel.mTradeDataTable, mTradeItemColumns, row => new TradeModelItem((IntPtr)row["Ptr"]));
            SetupGrid(quoteDataGridView, mQuoteModel.mQuoteDataTable, mQuoteItemColumns, row => new QuoteModelItem((int)row["ErrorCode"], (IntPtr)row["Ptr"]));
            SetupGrid(positionDataGridView, mPositionModel.mPositionDataTable, null, null);
            // The detail item gets only the row's Ptr, a zero pointer and 0; RemainingVolume is
            // the one field read from it.
            SetupGrid(positionDetailDataGridView, mPositionDetailModel.mPositionDetailDataTable, mPositionDetailItemColumns, row => new PositionDetailModelItem((IntPtr)row["Ptr"], IntPtr.Zero, 0));
            SetupGrid(combPositionDataGridView, mCombPositionModel.mCombPositionDataTable, null, null);

            // The timer starts only after every grid is bound, so its first SyncData finds the
            // columns in place.
            syncTimer.Start();
            // From here on the manager's callbacks may open the exit dialog; MainFormClosing
            // switches this off again before logging out.
            mCXTFApiManager.SyncFormEnable = true;
        }

        /// <summary>
        /// SyncFormEnable goes off first, so the logout and stop callbacks of this close open no
        /// exit dialog.
        /// </summary>
        private void MainFormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer first keeps SyncData from running while the session is torn down.
            syncTimer.Stop();
            mCXTFApiManager.SyncFormEnable = false;
            mCXTFApiManager.LogoutWF();
            mCXTFApiManager.StopWF();
            // Release comes after logout and stop.
            mCXTFApiManager.ReleaseWF();
        }

        private void LoadInstruments()
        {
            // Instruments are fetched by index, 0 to count-1, and given to the model as one array.
            var ptrs = new IntPtr[mCXTFApiManager.GetInstrumentCountWF()];
            for (int i = 0; i < ptrs.Length; ++i)
            {
                ptrs[i] = mCXTFApiManager.GetInstrumentWF(i);
            }
            mInstrumentModel.UpdateByInstrumentPtrs(ptrs);
            // The trading day is read only after the model has processed the instruments.
            tradingDayLabel.Text = "交易日：" + mInstrumentModel.mTradingDay;

            // The IDs come from the model's dictionary keys, so the lists follow that dictionary's
            // enumeration order; both combos share one array.
            var instrumentIDs = mInstrumentModel.mInstrumentModelItemDict.Keys.ToArray<object>();
            instrumentComboBox.Items.AddRange(instrumentIDs);
            quoteInstrumentComboBox.Items.AddRange(instrumentIDs);
            // With no instruments, setting index 0 would throw ArgumentOutOfRangeException, so the
            // lists stay empty and unselected.
            if (instrumentIDs.Length > 0)
            {
                instrumentComboBox.SelectedIndex = quoteInstrumentComboBox.SelectedIndex = 0;
            }
        }

        private void UpdatePositions()
        {
            // A zero pointer means there is no account yet; the position tables are then left
            // unchanged.
            var account = mCXTFApiManager.GetAccountWF();
            if (account == IntPtr.Zero)
            {
                return;
            }
            // All three position models are rebuilt from the same account pointer.
            mPositionModel.UpdateByAccountPtr(account);
            mPositionDetailModel.UpdateByAccountPtr(account);
            mCombPositionModel.UpdateByAccountPtr(account);
        }

        /// <summary>
        /// Drains the queues that the callbacks fill; a synced trade changes the positions.
        /// </summary>
        public void SyncData()
        {
            // Each loop keeps calling until the model returns false, which drains everything
            // queued since the last tick.
            while (mOrderModel.SyncOrderData())
            {
            }
            // The flag refreshes positions once after all trades are synced, not once per trade.
            bool traded = false;
            while (mTradeModel.SyncTradeData())
            {
                traded = true;
            }
            while (mQuoteModel.SyncQuoteData())
            {
            }
            if (traded)
            {
                UpdatePositions();
            }
            // At the row limit a model puts a table sorted by a header click back in Id order,
            // which replaces the table.
            Rebind(orderDataGridView, mOrderModel.mOrderDataTable);
            // Rebind compares table objects, so only a grid whose model replaced its table is
            // reassigned.
            Rebind(unTradedDataGridView, mOrderModel.mUnTradedOrderDataTable);
            Rebind(optionExecOrderDataGridView, mOrderModel.mOptionExecOrderDataTable);
            Rebind(tradeDataGridView, mTradeModel.mTradeDataTable);
            Rebind(quoteDataGridView, mQuoteModel.mQuoteDataTable);
        }

        private static void Rebind(DataGridView grid, DataTable table)
        {
            // Assigning only when the table object changed leaves grids with unchanged tables
            // alone on every tick.
            if (grid.DataSource != table)
            {
                grid.DataSource = table;
            }
        }

        private void SyncTimerTick(object sender, EventArgs e)
        {
            // Each tick runs one full SyncData pass.
            SyncData();
        }

        /// <summary>
        /// Shows the table's columns but Id and Ptr, then the item fields that itemOf reads from
        /// a row's Ptr. Those are not sortable, as the table has no column to sort them by; the
        /// table columns of a grid that its model sorts are sorted through the model.
        /// </summary>
        private void SetupGrid(DataGridView grid, DataTable table, string[] itemColumns, Func<DataRow, object> itemOf)
        {
            // With generation off, only the columns added below appear, so Id and Ptr stay hidden
            // while still bound.
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.MultiSelect = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (DataColumn dataColumn in table.Columns)
            {
                // Id is matched exactly and Ptr ignoring case.
                if (dataColumn.ColumnName != "Id" && !dataColumn.ColumnName.Equals("Ptr", StringComparison.OrdinalIgnoreCase))
                {
                    var column = AddColumn(grid, dataColumn.ColumnName);
                    column.DataPropertyName = dataColumn.ColumnName;
                    // Programmatic columns do nothing on their own; GridColumnHeaderMouseClick
                    // sorts them through the model. Automatic lets the grid sort its bound view
                    // itself.
                    column.SortMode = mSorters.ContainsKey(grid) ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.Automatic;
                }
            }
            // A null itemColumns counts as empty.
            foreach (var name in itemColumns ?? new string[0])
            {
                // Item columns have no DataPropertyName; the formatting handler uses that to tell
                // them apart from bound columns.
                AddColumn(grid, name).SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (itemOf != null)
            {
                grid.CellFormatting += (sender, e) =>
                {
                    // The header row (index -1) and rows not bound to a DataRowView give null and
                    // are left alone.
                    var row = e.RowIndex >= 0 ? (grid.Rows[e.RowIndex].DataBoundItem as DataRowView)?.Row : null;
                    if (row == null || !string.IsNullOrEmpty(grid.Columns[e.ColumnIndex].DataPropertyName))
                    {
                        return;
                    }
                    // A new item is built for each formatted cell, from the row's Ptr.
                    var item = itemOf(row);
                    // The column's Name, set in AddColumn to the item property name, chooses the
                    // property to read.
                    e.Value = Convert.ToString(item.GetType().GetProperty(grid.Columns[e.ColumnIndex].Name).GetValue(item, null));
                    // FormattingApplied keeps the grid from formatting this value again.
                    e.FormattingApplied = true;
                };
            }
            // Binding comes last, once the columns and the handler are in place.
            grid.DataSource = table;
        }

        private static DataGridViewColumn AddColumn(DataGridView grid, string name)
        {
            string header;
            // The header lookup ignores case and falls back to the name: "productID" shows "品种",
            // while a name missing from mHeaders is shown as is.
            var column = new DataGridViewTextBoxColumn { Name = name, HeaderText = mHeaders.TryGetValue(name, out header) ? header : name };
            grid.Columns.Add(column);
            return column;
        }

        /// <summary>
        /// A second click on the same column turns the order round.
        /// </summary>
        private void GridColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var grid = (DataGridView)sender;
            var column = grid.Columns[e.ColumnIndex];
            Action<string> sort;
            // Automatic and unsortable columns, and grids with no sorter, are ignored here.
            if (column.SortMode != DataGridViewColumnSortMode.Programmatic || !mSorters.TryGetValue(grid, out sort))
            {
                return;
            }
            // Trace for LocalOrderID: if the current sort is anything else, this sends
            // "LocalOrderID ASC"; a second click finds that string and sends "LocalOrderID DESC";
            // a third click sends ASC again. This relies on the model leaving the sort string in
            // the new table's DefaultView.Sort.
            var ascending = column.DataPropertyName + " ASC";
            sort(((DataTable)grid.DataSource).DefaultView.Sort == ascending ? column.DataPropertyName + " DESC" : ascending);
        }

        private static DataRow SelectedRow(DataGridView grid)
        {
            // Null when there is no current row or it is not bound to a DataRowView.
            return (grid.CurrentRow?.DataBoundItem as DataRowView)?.Row;
        }

        private void ShowRetCode(int retCode)
        {
            // Zero means success; any other code is shown with the manager's text for it.
            if (retCode != 0)
            {
                MessageBox.Show(mCXTFApiManager.ParseErrorCode(retCode), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AccountClick(object sender, EventArgs e)
        {
            mCXTFApiManager.ShowAccountDialog();
        }

        private void InsertOrderClick(object sender, EventArgs e)
        {
            // Each request takes a fresh local order ID from the manager; price and volume are
            // converted from the decimal values of the up-down boxes.
            var inputOrder = new CXTFInputOrder
            {
                localOrderID = mCXTFApiManager.GetOrderLocalID(),
                instrumentID = instrumentComboBox.Text,
                direction = (byte)directionComboBox.SelectedIndex,
                offsetFlag = mOffsetFlags[offsetComboBox.SelectedIndex],
                orderPrice = (double)priceNumericUpDown.Value,
                orderVolume = (uint)volumeNumericUpDown.Value
            };
            ShowRetCode(mCXTFApiManager.InsertOrderWF(inputOrder));
        }

        private void CancelOrderClick(object sender, EventArgs e)
        {
            // Cancels only from the untraded grid, passing the row's Ptr; nothing is sent when no
            // row is selected.
            var row = SelectedRow(unTradedDataGridView);
            if (row != null)
            {
                ShowRetCode(mCXTFApiManager.CancelOrderWF((IntPtr)row["Ptr"]));
            }
        }

        private void ExportTradeClick(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends; a cancelled dialog writes nothing.
            using (var dialog = new SaveFileDialog { Filter = "CSV|*.csv", FileName = "trades.csv" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportTrades(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the trades under the header texts of the grid's columns, in the order shown.
        /// </summary>
        public void ExportTrades(string fileName)
        {
            // Only visible columns, in DisplayIndex order, so a column the user has dragged is
            // exported where it is shown. Headers and names go as parallel arrays, so index i of
            // each describes the same column.
            var columns = tradeDataGridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToArray();
            mTradeModel.ExportTradesToCsv(fileName, columns.Select(c => c.HeaderText).ToArray(), columns.Select(c => c.Name).ToArray());
        }

        private void ExecClick(object sender, EventArgs e)
        {
            // Exercise starts from the selected position row; with no row nothing happens.
            var row = SelectedRow(positionDataGridView);
            if (row == null)
            {
                return;
            }
            using (var execMessageBox = new OptionExecMessageBox())
            {
                // The casts need InstrumentID to be a string and AvailablePosition an int in the
                // position table.
                execMessageBox.SetInstrument((string)row["InstrumentID"]);
                execMessageBox.SetMaxVolume((int)row["AvailablePosition"]);
                // Only SHFE and INE positions get the close-today and close-yesterday choice; with
                // "as string", a missing or non-string exchange counts as neither.
                execMessageBox.SetOffsetFlagStatus(mCloseTodayExchanges.Contains(row["Exchange"] as string));
                // Any result other than OK sends nothing.
                if (execMessageBox.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The request uses the instrument and volume read back from the dialog, not the
                // row's values.
                var execOrder = new CXTFExecOrder
                {
                    localOrderID = mCXTFApiManager.GetOrderLocalID(),
                    instrumentID = execMessageBox.GetInstrument(),
                    volume = execMessageBox.GetVolume(),
                    offsetFlag = execMessageBox.OffsetFlag,
                    isSelfClose = execMessageBox.IsSelfClose
                };
                ShowRetCode(mCXTFApiManager.InsertExecOrderWF(execOrder));
            }
        }

        private void CancelExecClick(object sender, EventArgs e)
        {
            // Cancels the selected exercise order by its Ptr; nothing is sent without a selection.
            var row = SelectedRow(optionExecOrderDataGridView);
            if (row != null)
            {
                ShowRetCode(mCXTFApiManager.CancelExecOrderWF((IntPtr)row["Ptr"]));
            }
        }

        private void InsertQuoteClick(object sender, EventArgs e)
        {
            // Each side of the quote maps its offset choice through mOffsetFlags, like the order
            // entry does.
            var inputQuote = new CXTFInputQuote
            {
                localOrderID = mCXTFApiManager.GetOrderLocalID(),
                instrumentID = quoteInstrumentComboBox.Text,
                bidPrice = (double)bidPriceNumericUpDown.Value,
                bidVolume = (uint)bidVolumeNumericUpDown.Value,
                bidOffsetFlag = mOffsetFlags[bidOffsetComboBox.SelectedIndex],
                askPrice = (double)askPriceNumericUpDown.Value,
                askVolume = (uint)askVolumeNumericUpDown.Value,
                askOffsetFlag = mOffsetFlags[askOffsetComboBox.SelectedIndex]
            };
            ShowRetCode(mCXTFApiManager.InsertQuoteWF(inputQuote));
        }

        private void CancelQuoteClick(object sender, EventArgs e)
        {
            // Cancels the selected quote by its Ptr; nothing is sent without a selection.
            var row = SelectedRow(quoteDataGridView);
            if (row != null)
            {
                ShowRetCode(mCXTFApiManager.CancelQuoteWF((IntPtr)row["Ptr"]));
            }
        }
    }
}
