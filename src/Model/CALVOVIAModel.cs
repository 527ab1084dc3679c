/*
 * Turns native account, combination-position and instrument records, reached through IntPtr
 * handles, into managed models for the trading forms. Each Set...Ptr method copies a record with
 * Marshal.PtrToStructure, looks up any linked records through CXTFApiManager, and rounds values to
 * BaseModel.showDecimalNum places, a static that every model shares. CombPositionModel runs the
 * refresh path. UpdateByAccountPtr walks an account's combination positions and keeps the nonzero
 * ones under a packed index-and-direction key. UpdateCombPosition then compares those keys with
 * the rows it already holds, and deletes, adds or rewrites DataTable rows before AcceptChanges
 * commits them. Items and rows store the source pointers as they are, not copies of the records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALVOVIA.CAPI;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace CALVOVIA.Model
{
    //基础Model 界面实时更新功能使用
    public class AccountModel : BaseModel
    {
        //账号
        private string _accountID;

        //昨日结存
        private Decimal _preBalance;

        //今日结存
        private Decimal _staticBalance;

        //占用的交割保证金
        private Decimal _deliveryMargin;

        //入金金额
        private Decimal _deposit;

        //出金金额
        private Decimal _withdraw;

        //保证金占用
        private Decimal _margin;

        //冻结的保证金
        private Decimal _frozenMargin;

        //权利金收支
        private Decimal _premium;

        //冻结的权利金
        private Decimal _frozenPremium;

        //手续费支出
        private Decimal _commission;

        //冻结的手续费
        private Decimal _frozenCommission;

        //账户权益
        private Decimal _balance;

        //可用资金
        private Decimal _available;

        //风险度
        private Decimal _availableRatio;

        //持仓盈亏
        private Decimal _positionProfit;

        //平仓盈亏
        private Decimal _closeProfit;

        //最近一笔交易委托号
        private Int32 _lastLocalOrderID;

        //最新的操作单号
        private uint _lastLocalActionID;


        /// <summary>
        /// Every property below follows this pattern: store the field, then call OnPropertyChanged
        /// with the property's name as a string, so renaming a property means changing its string
        /// too.
        /// </summary>
        public string AccountID
        {
            get { return _accountID; }
            set
            {
                _accountID = value;
                OnPropertyChanged("AccountID");
            }
        }

        public decimal PreBalance
        {
            get { return _preBalance; }
            set
            {
                _preBalance = value;
                OnPropertyChanged("PreBalance");
            }
        }

        public decimal StaticBalance
        {
            get { return _staticBalance; }
            set
            {
                _staticBalance = value;
                OnPropertyChanged("StaticBalance");
            }
        }

        public decimal DeliveryMargin
        {
            get { return _deliveryMargin; }
            set
            {
                _deliveryMargin = value;
                OnPropertyChanged("DeliveryMargin");
            }
        }

        public decimal Deposit
        {
            get { return _deposit; }
            set
            {
                _deposit = value;
                OnPropertyChanged("Deposit");
            }
        }

        public decimal Withdraw
        {
            get { return _withdraw; }
            set
            {
                _withdraw = value;
                OnPropertyChanged("Withdraw");
            }
        }

        public decimal Margin
        {
            get { return _margin; }
            set
            {
                _margin = value;
                OnPropertyChanged("Margin");
            }
        }

        public decimal FrozenMargin
        {
            get { return _frozenMargin; }
            set
            {
                _frozenMargin = value;
                OnPropertyChanged("FrozenMargin");
            }
        }

        public decimal Premium
        {
            get { return _premium; }
            set
            {
                _premium = value;
                OnPropertyChanged("Premium");
            }
        }

        public decimal FrozenPremium
        {
            get { return _frozenPremium; }
            set
            {
                _frozenPremium = value;
                OnPropertyChanged("FrozenPremium");
            }
        }

        public decimal Commission
        {
            get { return _commission; }
            set
            {
                _commission = value;
                OnPropertyChanged("Commission");
            }
        }

        public decimal FrozenCommission
        {
            get { return _frozenCommission; }
            set
            {
                _frozenCommission = value;
                OnPropertyChanged("FrozenCommission");
            }
        }

        public decimal Balance
        {
            get { return _balance; }
            set
            {
                _balance = value;
                OnPropertyChanged("Balance");
            }
        }

        public decimal Available
        {
            get { return _available; }
            set
            {
                _available = value;
                OnPropertyChanged("Available");
            }
        }

        /// <summary>
        /// Rounded to a fixed 4 places in SetByAccountPtr, unlike the money amounts, which use
        /// showDecimalNum.
        /// </summary>
        public decimal AvailableRatio
        {
            get { return _availableRatio; }
            set
            {
                _availableRatio = value;
                OnPropertyChanged("AvailableRatio");
            }
        }

        public decimal PositionProfit
        {
            get { return _positionProfit; }
            set
            {
                _positionProfit = value;
                OnPropertyChanged("PositionProfit");
            }
        }

        public decimal CloseProfit
        {
            get { return _closeProfit; }
            set
            {
                _closeProfit = value;
                OnPropertyChanged("CloseProfit");
            }
        }

        public int LastLocalOrderID
        {
            get { return _lastLocalOrderID; }
            set
            {
                _lastLocalOrderID = value;
                OnPropertyChanged("LastLocalOrderID");
            }
        }

        public uint LastLocalActionID
        {
            get { return _lastLocalActionID; }
            set
            {
                _lastLocalActionID = value;
                OnPropertyChanged("LastLocalActionID");
            }
        }

        /// <summary>
        /// Copies the native account record at ptr into the properties, one at a time in the order
        /// below. Marshal.PtrToStructure runs before the try, so a failure while reading the record
        /// reaches the caller instead of the log.
        /// </summary>
        public int SetByAccountPtr(IntPtr ptr)
        {
            CXTFAccount cptr = (CXTFAccount)Marshal.PtrToStructure(ptr, typeof(CXTFAccount));
            try
            {
                AccountID = cptr.accountID;
                // For a double field, Convert.ToDecimal keeps at most 15 significant digits, and
                // decimal.Round then rounds halves to even. For example, 0.123456789012345678
                // becomes 0.123456789012346 and then 0.1234567890 at the default 10 places.
                PreBalance = decimal.Round(Convert.ToDecimal(cptr.preBalance), BaseModel.showDecimalNum);
                StaticBalance = decimal.Round(Convert.ToDecimal(cptr.staticBalance), BaseModel.showDecimalNum);
                DeliveryMargin = decimal.Round(Convert.ToDecimal(cptr.deliveryMargin), BaseModel.showDecimalNum);
                Deposit = decimal.Round(Convert.ToDecimal(cptr.deposit), BaseModel.showDecimalNum);
                Withdraw = decimal.Round(Convert.ToDecimal(cptr.withdraw), BaseModel.showDecimalNum);
                Margin = decimal.Round(Convert.ToDecimal(cptr.margin), BaseModel.showDecimalNum);
                FrozenMargin = decimal.Round(Convert.ToDecimal(cptr.frozenMargin), BaseModel.showDecimalNum);
                Premium = decimal.Round(Convert.ToDecimal(cptr.premium), BaseModel.showDecimalNum);
                FrozenPremium = decimal.Round(Convert.ToDecimal(cptr.frozenPremium), BaseModel.showDecimalNum);
                Commission = decimal.Round(Convert.ToDecimal(cptr.commission), BaseModel.showDecimalNum);
                FrozenCommission = decimal.Round(Convert.ToDecimal(cptr.frozenCommission), BaseModel.showDecimalNum);
                Balance = decimal.Round(Convert.ToDecimal(cptr.balance), BaseModel.showDecimalNum);
                Available = decimal.Round(Convert.ToDecimal(cptr.available), BaseModel.showDecimalNum);
                // With halves rounding to even, 0.12345 becomes 0.1234 and 0.12355 becomes 0.1236.
                AvailableRatio = decimal.Round(Convert.ToDecimal(cptr.availableRatio), 4);
                PositionProfit = decimal.Round(Convert.ToDecimal(cptr.positionProfit), BaseModel.showDecimalNum);
                CloseProfit = decimal.Round(Convert.ToDecimal(cptr.closeProfit), BaseModel.showDecimalNum);
                LastLocalOrderID = cptr.lastLocalOrderID;
                LastLocalActionID = (uint)cptr.lastLocalActionID;
            }
            catch (Exception ex)
            {
                // An exception, such as a Convert.ToDecimal overflow, stops the copy partway.
                // Properties set before it hold the new values and later ones keep their previous
                // values, and the method still returns 0.
                CALVOVIALog.ERR(string.Format("SetByAccountPtr err: {0}; ", ex.Message));
            }

            return 0;
        }
    }

    //基础Model 界面实时更新功能使用
    public class BaseModel
    {
        /// <summary>
        /// Decimal places for every decimal.Round in this file except the 4-place ratio. Because it
        /// is a shared static, a change reaches all models at their next Set call, and
        /// decimal.Round throws ArgumentOutOfRangeException for values outside 0 to 28.
        /// </summary>
        public static int showDecimalNum = 10;

        public static int dataGridViewMaxSortCount = 100000;

        /// <summary>
        /// The property setters of derived models call this; its body raises nothing, so forms
        /// that bind a model reread their bindings (Binding.ReadValue) after changing it.
        /// </summary>
        protected void OnPropertyChanged(string PropertyName)
        {
        }
    }

    /// <summary>
    /// Pairs a result code with a native pointer so both can travel as one object.
    /// </summary>
    public class ErrorCodePtr
    {
        public int ErrorCode { get; set; }
        public IntPtr Ptr { get; set; }

        public ErrorCodePtr(int errorCode, IntPtr ptr)
        {
            ErrorCode = errorCode;
            Ptr = ptr;
        }
    }

/// <summary>
/// Managed copy of one native combination position plus the fields of its combination instrument.
/// CombPositionModel reuses a single instance as scratch for each record, so SetByCombPositionPtr
/// has to overwrite every field it fills.
/// </summary>
public class CombPositionModelItem
{
    /// <summary>
    /// The address exactly as passed in, which later goes into the table's Ptr column.
    /// </summary>
    public IntPtr Ptr { get; set; }
    public string CombineInstrumentID { get; set; }
    public string CombDirection { get; set; }
    public int CombPosition { get; set; }
    public string CombCombType { get; set; }
    public string CombHedgeFlag { get; set; }

    public decimal CombMargin { get; set; }
    /// <summary>
    /// Raw direction code, kept beside the CombDirection text because UpdateByAccountPtr packs this
    /// byte, not the text, into the row key.
    /// </summary>
    public byte DirectionByte { get; set; }
    public UInt32 CombineInstrumentIndex { get; set; }

    /// <summary>
    /// Leaves every field at its default. CombPositionModel creates its scratch items this way and
    /// then fills them once per record.
    /// </summary>
    public CombPositionModelItem()
    {
    }

    public CombPositionModelItem(IntPtr ptr)
    {
        SetByCombPositionPtr(ptr);
    }
    /// <summary>
    /// 静态的 dataGridView中，不用
    /// </summary>
    /// <param name="ptr"></param>
    /// <returns></returns>
    public int SetByCombPositionPtr(IntPtr ptr)
    {
        Ptr = ptr;
        // Position, margin and hedge flag come from the position record itself. The remaining
        // fields come from the combination instrument it links to.
        CXTFCombPosition cptr = (CXTFCombPosition)Marshal.PtrToStructure(ptr, typeof(CXTFCombPosition));
        CombPosition = cptr.position;
        CombMargin = decimal.Round(Convert.ToDecimal(cptr.margin), BaseModel.showDecimalNum);
        CombHedgeFlag = CXTFDataType.GetCombineHedgeStr(cptr.combHedgeFlag);

        // When no combination instrument is found, ID, direction, type and index go back to their
        // defaults, so a reused item carries none of the previous record's values.
        IntPtr combInstPtr = CXTFApiManager.CXTFGetCombInstrumentByCombPosition(ptr);
        if (combInstPtr != IntPtr.Zero)
        {
            CXTFCombInstrument combInstCPtr = (CXTFCombInstrument)Marshal.PtrToStructure(combInstPtr, typeof(CXTFCombInstrument));
            CombineInstrumentID = combInstCPtr.combInstrumentID;
            CombDirection = CXTFDataType.GetCombineDirectionStr(combInstCPtr.combDirection);
            DirectionByte = combInstCPtr.combDirection;
            CombCombType = CXTFDataType.GetCombineTypeStr(combInstCPtr.combType);
            CombineInstrumentIndex = combInstCPtr.combInstrumentIndex;
        }
        else
        {
            CombineInstrumentID = null;
            CombDirection = null;
            DirectionByte = 0;
            CombCombType = null;
            CombineInstrumentIndex = 0;
        }
        return 0;
    }
}

public class CombPositionModel
{
    /// <summary>
    /// Its columns mirror CombPositionModelItem. UpdateCombPosition keeps its rows in step with
    /// mCombPositionDict.
    /// </summary>
    public DataTable mCombPositionDataTable;

    /// <summary>
    /// Maps each packed index-and-direction key to the row made for it. Because the dictionary is
    /// sorted, keys are visited in ascending order.
    /// </summary>
    private SortedDictionary<uint, DataRow> mCombPositionDict;

    public CombPositionModel()
    {
        mCombPositionDict = new SortedDictionary<uint, DataRow>();
        mCombPositionDataTable = new DataTable();
        mCombPositionDataTable.Columns.Add("CombInstrumentID", typeof(string));
        mCombPositionDataTable.Columns.Add("CombDirection", typeof(string));
        mCombPositionDataTable.Columns.Add("CombPosition", typeof(int));
        mCombPositionDataTable.Columns.Add("CombCombType", typeof(string));
        mCombPositionDataTable.Columns.Add("CombHedgeFlag", typeof(string));
        mCombPositionDataTable.Columns.Add("CombMargin", typeof(decimal));
        mCombPositionDataTable.Columns.Add("CombInstrumentIndex", typeof(UInt32));
        mCombPositionDataTable.Columns.Add("Ptr", typeof(IntPtr));

        // The primary key makes both columns reject null, and a second row with the same ID and
        // direction makes the add throw ConstraintException. Each packed key must therefore map to
        // exactly one ID-and-direction pair.
        DataColumn[] keys = new DataColumn[2];
        keys[0] = mCombPositionDataTable.Columns["CombInstrumentID"];
        keys[1] = mCombPositionDataTable.Columns["CombDirection"];
        mCombPositionDataTable.PrimaryKey = keys;
        // UpdateCombPosition reads this sort string to decide where in Rows to insert new rows.
        mCombPositionDataTable.DefaultView.Sort = "CombInstrumentID DESC";
    }

    /// <summary>
    /// Writes all eight columns from the item. It serves both a new detached row and a row already
    /// in the table, which then turns Modified until AcceptChanges.
    /// </summary>
    public void SetCombPositionDataRow(ref DataRow dr, CombPositionModelItem item)
    {
        dr["CombInstrumentID"] = item.CombineInstrumentID;
        dr["CombDirection"] = item.CombDirection;
        dr["CombPosition"] = item.CombPosition;
        dr["CombCombType"] = item.CombCombType;
        dr["CombHedgeFlag"] = item.CombHedgeFlag;
        dr["CombMargin"] = item.CombMargin;
        dr["CombInstrumentIndex"] = item.CombineInstrumentIndex;
        dr["Ptr"] = item.Ptr;
    }

    /// <summary>
    /// 数据更新
    /// </summary>
    /// <param name="ptr"></param>
    /// <returns></returns>
    public int UpdateByAccountPtr(IntPtr ptr)
    {
        // A zero account pointer leaves the table untouched and returns -1; otherwise the method
        // returns 0.
        if (ptr == IntPtr.Zero)
        {
            return -1;
        }

        // Holds this refresh's wanted positions as key to native pointer. Only the pointers are
        // kept, because the scratch item below is overwritten on every pass.
        SortedDictionary<uint, IntPtr> newCombPositionDict = new SortedDictionary<uint, IntPtr>();
        CombPositionModelItem tmpCombPositionItem = new CombPositionModelItem();
        // Positions are read by index from 0 to count - 1, and a zero pointer at an index is
        // skipped. A count of zero or less reads nothing, and every held row is then deleted.
        int count = CXTFApiManager.CXTFGetCombPositionCount(ptr);
        for (int i = 0; i < count; ++i)
        {
            IntPtr combPositionPtr = CXTFApiManager.CXTFGetCombPositionByAccount(i, ptr);
            if (combPositionPtr != IntPtr.Zero)
            {
                tmpCombPositionItem.SetByCombPositionPtr(combPositionPtr);
                // Zero positions, and positions whose combination instrument is not found, get no
                // key, so UpdateCombPosition drops their rows from the table.
                if (tmpCombPositionItem.CombPosition != 0 && tmpCombPositionItem.CombineInstrumentID != null)
                {
                    // Packs index and direction into one key, e.g. index 5, direction 1 gives (5
                    // << 8) | 1 = 0x501 = 1281. Index bits above 24 shift out of the uint. A
                    // repeated key, such as the same combination under another hedge flag, keeps
                    // the last position, as the table holds one row per instrument and direction.
                    UInt32 key = (tmpCombPositionItem.CombineInstrumentIndex << 8) | tmpCombPositionItem.DirectionByte;
                    newCombPositionDict[key] = combPositionPtr;
                }
            }
        }

        // AcceptChanges has to come after UpdateCombPosition. It drops rows that Delete marked
        // Deleted from Rows and returns Added and Modified rows to Unchanged, so the next refresh
        // starts from a settled table.
        UpdateCombPosition(ref newCombPositionDict);
        mCombPositionDataTable.AcceptChanges();
        newCombPositionDict.Clear();
        newCombPositionDict = null;

        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        return 0;
    }

    /// <summary>
    /// Compares the new keys with mCombPositionDict. For example, with held keys {1281, 1537} and
    /// new keys {1281, 2049}, the 1537 row is deleted, the 1281 row is rewritten from its current
    /// record, and a row is added for 2049 (8 &lt;&lt; 8 | 1).
    /// </summary>
    private void UpdateCombPosition(ref SortedDictionary<uint, IntPtr> newCombPositionDict)
    {
        //先将已经删除了的合约删除掉
        List<uint> deleteList = new List<uint>();
        foreach (KeyValuePair<uint, DataRow> cmbPosition in mCombPositionDict)
        {
            if (!newCombPositionDict.ContainsKey(cmbPosition.Key))
            {
                deleteList.Add(cmbPosition.Key);
            }
        }
        foreach (uint key in deleteList)
        {
            // Delete only marks an Unchanged row as Deleted until AcceptChanges, whereas a row
            // added since the last AcceptChanges is removed at once.
            mCombPositionDict[key].Delete();
            mCombPositionDict.Remove(key);
        }
        deleteList.Clear();
        deleteList = null;

        // Each record is re-read from its pointer here, so rows show the record as it is at this
        // moment rather than as it was during the first pass.
        CombPositionModelItem item = new CombPositionModelItem();
        foreach (KeyValuePair<uint, IntPtr> newpair in newCombPositionDict)
        {
            item.SetByCombPositionPtr(newpair.Value);
            if (!mCombPositionDict.ContainsKey(newpair.Key))
            {
                DataRow newRow = mCombPositionDataTable.NewRow();
                SetCombPositionDataRow(ref newRow, item);
                // Contains is case-sensitive, so a sort written with lowercase desc takes the
                // append path. The insert position only sets the row's place in Rows; DefaultView
                // still orders rows by its Sort.
                if (mCombPositionDataTable.DefaultView.Sort.Contains("DESC"))
                { 
                    mCombPositionDataTable.Rows.InsertAt(newRow, 0); 
                }
                else 
                {
                    mCombPositionDataTable.Rows.Add(newRow);
                }
                // Registering the row lets the next refresh find it as either an update or a
                // delete.
                mCombPositionDict.Add(newpair.Key, newRow);
            }
            else
            {
                // An existing key keeps its row and only the column values change.
                DataRow oldRow = mCombPositionDict[newpair.Key];
                SetCombPositionDataRow(ref oldRow, item);
            }
        }
    }
}

/// <summary>
/// Flattens one native instrument and its linked product, exchange, market data, margin ratio and
/// commission ratio into a single object, filled through SetByInstrumentPtr.
/// </summary>
public class InstrumentModelItem
{
    public IntPtr Ptr { get; set; }

    public string InstrumentID { get; set; }
    public string ProductID { get; set; }
    public string ExchangeID { get; set; }
    public int Multiple { get; set; }
    public double PriceTick { get; set; }
    public string ProductClass { get; set; }
    public string ExpireDate { get; set; }
    public decimal UpperLimitPrice { get; set; }
    public decimal LowerLimitPrice { get; set; }
    public decimal LongMarginRatioByMoney { get; set; }
    public decimal ShortMarginRatioByMoney { get; set; }
    public decimal OpenRatioByMoney { get; set; }
    public decimal OpenRatioByVolume { get; set; }
    public decimal CloseRatioByMoney { get; set; }
    public decimal CloseRatioByVolume { get; set; }
    public decimal CloseTodayRatioByMoney { get; set; }
    public decimal CloseTodayRatioByVolume { get; set; }
    public byte OptionsType { get; set; }
    public string TradingDay { get; set; }
    public UInt32 InstrumentIndex { get; set; }

    public InstrumentModelItem(IntPtr ptr)
    {
        SetByInstrumentPtr(ptr);
    }

    /// <summary>
    /// 静态的 dataGridView中，不用
    /// </summary>
    /// <param name="ptr"></param>
    /// <returns></returns>
    public int SetByInstrumentPtr(IntPtr ptr)
    {
        Ptr = ptr;
        //. 合约代码及其它基本信息
        CXTFInstrument cptr = (CXTFInstrument)Marshal.PtrToStructure(ptr, typeof(CXTFInstrument));
        // These basic fields come straight from the instrument record. PriceTick stays an
        // unrounded double, unlike the decimal prices and ratios below.
        InstrumentID = cptr.instrumentID;
        InstrumentIndex = cptr.instrumentIndex;
        Multiple = cptr.multiple;
        PriceTick = cptr.priceTick;
        ExpireDate = cptr.expireDate;
        OptionsType = cptr.optionsType;
        //.产品的类别
        IntPtr ptrProduct = CXTFApiManager.CXTFGetProductByInstrument(ptr);
        if (ptrProduct != IntPtr.Zero)
        {
            CXTFProduct cptrProduct = (CXTFProduct)Marshal.PtrToStructure(ptrProduct, typeof(CXTFProduct));
            ProductID = cptrProduct.productID;
            ProductClass = CXTFDataType.GetProductClassStr(cptrProduct.productClass);
        }
        //.交易所及交易日信息
        IntPtr ptrExchange = CXTFApiManager.CXTFGetExchangeByInstrument(ptr);
        if (ptrExchange != IntPtr.Zero)
        {
            CXTFExchange cptrExchange = (CXTFExchange)Marshal.PtrToStructure(ptrExchange, typeof(CXTFExchange));
            ExchangeID = cptrExchange.exchangeID;
            TradingDay = cptrExchange.tradingDay;
        }
        //. 行情
        IntPtr mdptr = CXTFApiManager.CXTFGetMarketData(ptr);
        if (mdptr != IntPtr.Zero)
        {
            CXTFMarketData mData = (CXTFMarketData)Marshal.PtrToStructure(mdptr, typeof(CXTFMarketData));
            UpperLimitPrice = decimal.Round(Convert.ToDecimal(mData.upperLimitPrice), BaseModel.showDecimalNum);
            LowerLimitPrice = decimal.Round(Convert.ToDecimal(mData.lowerLimitPrice), BaseModel.showDecimalNum);
        }
        //.取得保证金比率
        IntPtr mgrptr = CXTFApiManager.CXTFGetMarginRatio(1, ptr);
        // Only the long and short by-money ratios are taken from the margin record.
        if (mgrptr != IntPtr.Zero)
        {
            CXTFMarginRatio mgr = (CXTFMarginRatio)Marshal.PtrToStructure(mgrptr, typeof(CXTFMarginRatio));
            LongMarginRatioByMoney = decimal.Round(Convert.ToDecimal(mgr.longMarginRatioByMoney), BaseModel.showDecimalNum);
            ShortMarginRatioByMoney = decimal.Round(Convert.ToDecimal(mgr.shortMarginRatioByMoney), BaseModel.showDecimalNum);
        }
        //.取得手续费费率
        IntPtr cmmPtr = CXTFApiManager.CXTFGetCommissionRatio(1, ptr);
        if (cmmPtr != IntPtr.Zero)
        {
            CXTFCommissionRatio cmm = (CXTFCommissionRatio)Marshal.PtrToStructure(cmmPtr, typeof(CXTFCommissionRatio));
            OpenRatioByMoney = decimal.Round(Convert.ToDecimal(cmm.openRatioByMoney), BaseModel.showDecimalNum);
            OpenRatioByVolume = decimal.Round(Convert.ToDecimal(cmm.openRatioByVolume), BaseModel.showDecimalNum);
            CloseRatioByMoney = decimal.Round(Convert.ToDecimal(cmm.closeRatioByMoney), BaseModel.showDecimalNum);
            CloseRatioByVolume = decimal.Round(Convert.ToDecimal(cmm.closeRatioByVolume), BaseModel.showDecimalNum);
            CloseTodayRatioByMoney = decimal.Round(Convert.ToDecimal(cmm.closeTodayRatioByMoney), BaseModel.showDecimalNum);
            CloseTodayRatioByVolume = decimal.Round(Convert.ToDecimal(cmm.closeTodayRatioByVolume), BaseModel.showDecimalNum);
        }
        // Returns 0 whatever the lookups found.
        return 0;
    }
}
}
