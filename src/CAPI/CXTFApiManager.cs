/*
 * Wraps a native futures trading library through P/Invoke and connects its callbacks to the
 * WinForms login, main and account forms. The constructor fills a struct of delegates that
 * InitCXTF hands to the native side; the library then calls OnStart, OnLogin, OnReadyForTrading
 * and the order, trade and quote handlers, which update Status, IsNeedStop and the forms' models.
 * A login runs as SetAllConfig, InitCXTF, StartWF, then OnStart calls LoginWF, OnLogin reports
 * progress, and OnReadyForTrading seeds the local order counter and closes the login dialog with
 * OK. Every instance call goes through the single instance ID 0, and the local order ID counter is
 * guarded by its own lock.
 */
using CALVOVIA.Model;
using CALVOVIA.View;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CALVOVIA.CAPI
{
    //CALVOVIA API
    public class CXTFApiManager
    {
        /// <summary>
        /// Native instance handle passed to every instance-scoped call. It is set to 0 in the
        /// constructor and is readonly, so one manager drives exactly one native instance.
        /// </summary>
        private readonly int mInstanceID;
        /// <summary>
        /// Holds the callback delegates for as long as this manager lives. Delegates marshalled to
        /// native function pointers must stay reachable, or the library would call into collected
        /// code.
        /// </summary>
        private CXTFSpiFuncStruct mCXTFSpiFuncStruct;
        private AccountForm mAccountForm;
        private MoreConfigForm mMoreConfigForm;
        private LoginForm mLoginForm;
        private MainForm mMainForm;

        /// <summary>
        /// Lifecycle stages written by the callbacks below. Reaching a stage does not mean it
        /// succeeded: OnStart and OnLogin set their stage before they check the error code.
        /// </summary>
        public enum CXTFStatus
        {
            kTraderInited,
            kTraderStarted,
            kTraderLoggedIn,
            kTraderReadyForTrading,
            kTraderLoadFinished,
            kTraderLoggedOut,
            kTraderStopped
        }
        public CXTFApiManager(AccountForm accountForm, MoreConfigForm moreConfigForm, LoginForm loginForm, MainForm mainForm)
        {
            mAccountForm = accountForm;
            mMoreConfigForm = moreConfigForm;
            mLoginForm = loginForm;
            mMainForm = mainForm;

            // The login and main forms get a back-reference to this manager, so they must already
            // exist when it is constructed.
            mLoginForm.SetCXTFApiManager(this);
            mMainForm.SetCXTFApiManager(this);

            mInstanceID = 0;
            // Forced reset to zero. Without isForce the counter could only move upward.
            SetOrderLocalID(0, true);
            // Starts false, so stop, reboot and logout callbacks do not open exit dialogs on the
            // main form until a caller turns this on.
            SyncFormEnable = false;
            IsNeedStop = false;

            // Each member is bound to the instance method of the same name. The struct is only
            // stored here; the native side first sees it in InitCXTF.
            mCXTFSpiFuncStruct = new CXTFSpiFuncStruct
            {
                onStart = new onStartType(OnStart),
                onStop = new onStopType(OnStop),
                onServerReboot = new onServerRebootType(OnServerReboot),
                onLogin = new onLoginType(OnLogin),
                onLogout = new onLogoutType(OnLogout),
                onChangePassword = new onChangePasswordType(OnChangePassword),
                onReadyForTrading = new onReadyForTradingType(OnReadyForTrading),
                onLoadFinished = new onLoadFinishedType(OnLoadFinished),
                onOrder = new onOrderType(OnOrder),
                onCancelOrder = new onCancelOrderType(OnCancelOrder),
                onTrade = new onTradeType(OnTrade),
                onExecOrder = new onExecOrderType(OnExecOrder),
                onCancelExecOrder = new onCancelExecOrderType(OnCancelExecOrder),
                onQuote = new onQuoteType(OnQuote),
                onCancelQuote = new onCancelQuoteType(OnCancelQuote),
                onDemandQuote = new onDemandQuoteType(OnDemandQuote),
                onQuoteDemandNotify = new onQuoteDemandNotifyType(OnQuoteDemandNotify),
                onPositionCombEvent = new onPositionCombEventType(OnPositionCombEvent),
                onAccount = new onAccountType(OnAccount),
                onExchange = new onExchangeType(OnExchange),
                onInstrument = new onInstrumentType(OnInstrument),
                onBookUpdate = new onBookUpdateType(OnBookUpdate),
                onEvent = new onEventType(OnEvent),
                onError = new onErrorType(OnError)
            };
        }

        /// <summary>
        /// Written only by the native callbacks in this class. Callers can read it to see how far
        /// startup has progressed.
        /// </summary>
        public CXTFStatus Status
        {
            get;
            set;
        }

        /// <summary>
        /// Failure flag set by OnStart and OnLogin. It is true after a failed start or login
        /// request and is cleared only when the first login request is accepted.
        /// </summary>
        public bool IsNeedStop
        {
            get;
            set;
        }
        /// <summary>
        /// Guards _orderLocalID, so SetOrderLocalID and GetOrderLocalID can each read and change
        /// the counter as one step.
        /// </summary>
        private readonly object _orderLocalIDLock = new object();

        private int _orderLocalID
        {
            get;
            set;
        }

        /// <summary>
        /// Only raises the counter, unless isForce is set, and always returns the value it ends
        /// with. Example: with the counter at 10, SetOrderLocalID(5) leaves 10 and returns 10,
        /// SetOrderLocalID(12) stores and returns 12, and SetOrderLocalID(5, true) stores 5.
        /// </summary>
        public int SetOrderLocalID(int val, bool isForce = false)
        {
            lock (_orderLocalIDLock)
            {
                if (val > _orderLocalID || isForce)
                {
                    _orderLocalID = val;
                }
                return _orderLocalID;
            }
        }

        /// <summary>
        /// Hands out the current ID, then advances the counter by increase. Example: with the
        /// counter at 42, GetOrderLocalID() returns 42 and leaves 43. An increase of 0 only reads
        /// the value, and an increase of n reserves n consecutive IDs starting at the returned one.
        /// </summary>
        public int GetOrderLocalID(int increase = 1)
        {
            lock (_orderLocalIDLock)
            {
                var ret = _orderLocalID;
                _orderLocalID += increase;
                return ret;
            }
        }

        /// <summary>
        /// Gates whether the stop, server-reboot and logout callbacks open the main form's exit
        /// dialog.
        /// </summary>
        public bool SyncFormEnable
        {
            get;
            set;
        }

        /// <summary>
        /// Applies one setting and turns failure into a single bit, 1 &lt;&lt; index, so that
        /// SetAllConfig can report all failures in one int. The password value is masked in both
        /// the error log and the info log.
        /// </summary>
        private int SetOneConfig(string name, string value, int index)
        {
            var retCode = SetConfigWF(name, value);
            if (retCode != 0)
            {
                if (name != "ACCOUNT_PWD")
                {
                    CALVOVIALog.ERR($"<SetConfigWF> [{name}] => [{value}] failed! [{retCode}]");
                }
                else
                {
                    CALVOVIALog.ERR($"<SetConfigWF> [{name}] => [******] failed! [{retCode}]");
                }
                return 1 << index;
            }
            if (name != "ACCOUNT_PWD")
            {
                CALVOVIALog.INF($"<SetConfigWF> [{name}] => [{value}]");
            }
            else
            {
                CALVOVIALog.INF($"<SetConfigWF> [{name}] => [******]");
            }
            return 0;
        }

        /// <summary>
        /// ORs one bit per setting, with bits 0 through 15 matching the index arguments. The
        /// operator | does not short-circuit, so every setting is attempted even after one fails.
        /// Example: if only APP_ID (bit 2) and TRADE_SERVER_PORT (bit 7) fail, the result is 4 |
        /// 128 = 132, and 0 means all sixteen succeeded.
        /// </summary>
        public int SetAllConfig(LoginInfoModel loginInfoModel)
        {
            //base info
            return 0
                | SetOneConfig("ACCOUNT_ID", loginInfoModel.AccountID, 0)
                | SetOneConfig("ACCOUNT_PWD", loginInfoModel.AccountPWD, 1)
                | SetOneConfig("APP_ID", loginInfoModel.AppID, 2)
                | SetOneConfig("AUTH_CODE", loginInfoModel.AuthCode, 3)
                | SetOneConfig("QUERY_SERVER_IP", loginInfoModel.QueryServerIP, 4)
                | SetOneConfig("QUERY_SERVER_PORT", loginInfoModel.QueryServerPort.ToString(), 5)
                | SetOneConfig("TRADE_SERVER_IP", loginInfoModel.TradeServerIP, 6)
                | SetOneConfig("TRADE_SERVER_PORT", loginInfoModel.TradeServerPort.ToString(), 7)
                | SetOneConfig("WARM_INTERVAL", loginInfoModel.WarmInterval.ToString(), 8)
                | SetOneConfig("TRADE_LOG_ENABLED", loginInfoModel.TradeLogEnable ? "true" : "false", 9)
                | SetOneConfig("TCP_WORKER_BUSY_LOOP_ENABLED", "false", 10)
                | SetOneConfig("WIN_TASK_INTERVAL", "1000", 11)
                | SetOneConfig("WIN_TCP_INTERVAL", "1000", 12)
                | SetOneConfig("MD_SERVER_IP", loginInfoModel.MdServerIP, 13)
                | SetOneConfig("MD_SERVER_PORT", loginInfoModel.MdServerPort.ToString(), 14)
                | SetOneConfig("MD_ENABLED", "true", 15);
        }

        /// <summary>
        /// Forwards the EnableComb flag to the native side and logs it. The native call returns
        /// nothing, so the log records the request, not a confirmed result.
        /// </summary>
        public void SetAutoCombinePosition(LoginInfoModel loginInfoModel)
        {
            EnableAutoCombinePositionWF(loginInfoModel.EnableComb);
            CALVOVIALog.INF($"<EnableAutoCombinePositionWF> [{loginInfoModel.EnableComb}]");
        }
        public void ShowMoreConfigDialog()
        {
            mMoreConfigForm.ShowDialog();
        }

        /// <summary>
        /// Pulls fresh account data before the modal dialog opens, so the dialog shows current
        /// figures.
        /// </summary>
        public void ShowAccountDialog()
        {
            UpdateAccount();
            mAccountForm.ShowDialog();
        }

        /// <summary>
        /// Looks up the native message text for a code. Language defaults to 0, and the text is
        /// passed through string.Format without any arguments.
        /// </summary>
        public string ParseErrorCode(int errorCode, int language = 0)
        {
            return string.Format(GetCXTFErrorMessageWF(errorCode, language));
        }

        /// <summary>
        /// Reads the native account pointer and pushes it into the account form's model. It then
        /// redraws both the account form and the main form.
        /// </summary>
        public void UpdateAccount()
        {
            var ptrAccount = GetAccountWF();
            // With no account yet there is nothing to copy, so the redraws are skipped as well.
            if (ptrAccount == IntPtr.Zero)
            {
                CALVOVIALog.INF("query account get empty account ptr");
                return;
            }
            // If the account form has no model, this copy is skipped, but both forms are still
            // redrawn.
            mAccountForm.mAccountModel?.SetByAccountPtr(ptrAccount);
            mAccountForm.DrawAccount();
            mMainForm.DrawAccount();
        }

        /// <summary>
        /// First callback after StartWF. On a clean first start it sends the login request. The
        /// outcome is reported through the login form's status text and IsNeedStop.
        /// </summary>
        private void OnStart(int errorCode, bool isFirstTime)
        {
            Status = CXTFStatus.kTraderStarted;
            if (errorCode == 0)
            {
                CALVOVIALog.INF($"<onStart> errorCode[{errorCode}], isFirstTime[{isFirstTime}]");
                // Only the first start sends a login request. A successful start that is not the
                // first one is treated as a failure, and IsNeedStop is set.
                if (isFirstTime)
                {
                    //login
                    CALVOVIALog.INF("<LoginWF> start...");
                    mLoginForm?.UpdateStatusText("用户开始登录...");
                    var retCode = LoginWF();
                    // A non-zero return means the request was rejected at once, so no OnLogin
                    // callback follows it and IsNeedStop is the failure signal.
                    if (retCode != 0) // request login failed !
                    {
                        CALVOVIALog.ERR($"<LoginWF> failed![{retCode}]");
                        mLoginForm?.UpdateStatusText($"用户登录请求失败！[{retCode}]");
                        IsNeedStop = true;
                        return;
                    }
                    else
                    {
                        CALVOVIALog.INF("<LoginWF> success!");
                        mLoginForm?.UpdateStatusText("用户登录请求成功!");
                        IsNeedStop = false;
                    }
                }
                else
                {
                    mLoginForm?.UpdateStatusText("启动失败！");
                    IsNeedStop = true;
                    return;
                }
            }
            else
            {
                // Logs both the numeric code and the native message text. The login form gets only
                // the code.
                CALVOVIALog.ERR($"<onStart> {errorCode}:{ParseErrorCode(errorCode)}, isFirstTime[{isFirstTime}]");
                mLoginForm?.UpdateStatusText($"启动失败！[{errorCode}]");
                IsNeedStop = true;
                return;
            }
        }

        /// <summary>
        /// Records the stop. If SyncFormEnable is set, the main form is asked to show its exit
        /// dialog with the stop reason code.
        /// </summary>
        private void OnStop(int errorCode)
        {
            CALVOVIALog.INF($"<OnStop> {errorCode}:{ParseErrorCode(errorCode)} SyncFromEnable {SyncFormEnable}");
            Status = CXTFStatus.kTraderStopped;
            if (SyncFormEnable)
            {
                mMainForm?.ExitShowDialog(errorCode, "OnStop 调用:" + errorCode);
            }
        }

        /// <summary>
        /// Status is left unchanged here. The exit dialog opens with code 0 only when
        /// SyncFormEnable is set.
        /// </summary>
        private void OnServerReboot()
        {
            CALVOVIALog.INF("<onServerReboot>");
            if (SyncFormEnable)
            {
                mMainForm.ExitShowDialog(0, "OnServerReboot 调用");
            }
        }

        /// <summary>
        /// Result of the login request made in OnStart. A failure sets IsNeedStop. A success moves
        /// the login progress to 40 while static data loads, and readiness follows in
        /// OnReadyForTrading.
        /// </summary>
        private void OnLogin(int errorCode, int exchangeCount)
        {
            Status = CXTFStatus.kTraderLoggedIn;
            if (errorCode != 0)
            {
                CALVOVIALog.ERR($"<onLogin> failed! {errorCode}:{ParseErrorCode(errorCode)}, exchangeCount[{exchangeCount}]");
                mLoginForm.UpdateStatusText($"登录失败！[{errorCode}:{ParseErrorCode(errorCode)}]");
                IsNeedStop = true;
            }
            else
            {
                CALVOVIALog.INF($"<onLogin> success! errorCode[{errorCode}], exchangeCount[{exchangeCount}]");
                mLoginForm.UpdateStatusText("登录成功，开始获得静态数据...");
                mLoginForm.UpdateLoginProcess(40);
            }
        }

        /// <summary>
        /// Like OnStop, but the exit dialog text carries the parsed message instead of the raw
        /// code.
        /// </summary>
        private void OnLogout(int errorCode)
        {
            CALVOVIALog.INF($"<onLogout> {errorCode}:{ParseErrorCode(errorCode)}");
            Status = CXTFStatus.kTraderLoggedOut;
            if (SyncFormEnable)
            {
                mMainForm.ExitShowDialog(errorCode, "OnLogout 调用:" + ParseErrorCode(errorCode));
            }
        }

        /// <summary>
        /// The result is only logged. No form is updated.
        /// </summary>
        private void OnChangePassword(int errorCode)
        {
            CALVOVIALog.INF($"<onChangePassword> errorCode[{errorCode}:{ParseErrorCode(errorCode)}]");
        }

        /// <summary>
        /// Final startup step. The steps run in this order: refresh the account, seed the order
        /// counter from it, mark the trader ready, and then close the login dialog with OK.
        /// </summary>
        private void OnReadyForTrading(IntPtr account)
        {
            CALVOVIALog.INF($"<onReadyForTrading> Ptr[0x{account}]");
            mLoginForm.UpdateStatusText("开始获取账户信息...");
            UpdateAccount();
            // Reads the main form's account model after UpdateAccount has run. The counter is only
            // raised, never lowered. Example: if LastLocalOrderID is 41 and the counter is 0, the
            // next ID handed out is 42.
            SetOrderLocalID(mMainForm.mAccountModel.LastLocalOrderID + 1);
            // Reads the counter with an increase of 0, so nothing is consumed. Minus one gives the
            // last ID already used, 41 in the example above.
            CALVOVIALog.INF($"accountModel update, lastLocalOrderID {GetOrderLocalID(0) - 1}");
            Status = CXTFStatus.kTraderReadyForTrading;
            // Setting DialogResult on a modally shown WinForms form closes it. This is the signal
            // to the login flow that trading can begin.
            mLoginForm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only logs and records the stage. No model is refreshed here.
        /// </summary>
        private void OnLoadFinished(IntPtr account)
        {
            CALVOVIALog.INF($"<OnLoadFinished> Ptr[0x{account}]");
            Status = CXTFStatus.kTraderLoadFinished;
        }

        /// <summary>
        /// Order and cancel results for normal orders are passed as raw native pointers to the main
        /// form's order model. If the main form is null, nothing happens.
        /// </summary>
        private void OnOrder(int errorCode, IntPtr order)
        {
            mMainForm?.mOrderModel.UpdateByOrderPtr(errorCode, order);
        }

        private void OnCancelOrder(int errorCode, IntPtr cancelOrder)
        {
            mMainForm?.mOrderModel.UpdateByOrderPtr(errorCode, cancelOrder);
        }

        private void OnTrade(IntPtr trade)
        {
            mMainForm?.mTradeModel.UpdateByTradePtr(trade);
        }

        /// <summary>
        /// Exec orders and their cancels use the same order model and the same update call as
        /// normal orders.
        /// </summary>
        private void OnExecOrder(int errorCode, IntPtr order)
        {
            mMainForm?.mOrderModel.UpdateByOrderPtr(errorCode, order);
        }

        private void OnCancelExecOrder(int errorCode, IntPtr cancelOrder)
        {
            mMainForm?.mOrderModel.UpdateByOrderPtr(errorCode, cancelOrder);
        }

        /// <summary>
        /// Quote inserts and quote cancels both go to the quote model with the error code.
        /// </summary>
        private void OnQuote(int errorCode, IntPtr quote)
        {
            mMainForm?.mQuoteModel.UpdateByQuotePtr(errorCode, quote);
        }

        private void OnCancelQuote(int errorCode, IntPtr quote)
        {
            mMainForm?.mQuoteModel.UpdateByQuotePtr(errorCode, quote);
        }

        private void OnDemandQuote(int errorCode, IntPtr inputQuoteDemand)
        {

        }

        private void OnQuoteDemandNotify(IntPtr notify)
        {
        }
        private void OnPositionCombEvent(int errorCode, IntPtr _event)
        {

        }
        /// <summary>
        /// Any account notification, whatever its event or action value, triggers a full account
        /// refresh and redraw.
        /// </summary>
        private void OnAccount(int calvoviaEvent, int action, IntPtr account)
        {
            CALVOVIALog.INF($"<onAccount> event[{calvoviaEvent}], action[{action}], [0x{account}]");
            UpdateAccount();
        }

        /// <summary>
        /// Logged at debug level only. No form or model changes.
        /// </summary>
        private void OnExchange(int calvoviaEvent, int channelID, IntPtr exchange)
        {
            CALVOVIALog.DBG($"<onExchange> event[{calvoviaEvent}], channelID[{channelID}], Ptr[0x{exchange}]");
        }

        private void OnInstrument(int calvoviaEvent, IntPtr instrument)
        {
        }

        private void OnBookUpdate(IntPtr marketData)
        {

        }

        private void OnEvent(IntPtr calvoviaEvent)
        {

        }

        /// <summary>
        /// Logs the code, its message text, the size and the pointer address. The data is not read.
        /// </summary>
        private void OnError(int errorCode, IntPtr data, UInt64 size)
        {
            CALVOVIALog.ERR($"<onError> {errorCode}:{ParseErrorCode(errorCode)}, size[{size}], Ptr[0x{data}]");
        }

        /// <summary>
        /// Passed by value to CXTFInit. Sequential layout with Pack = 1 fixes the field order and
        /// spacing, so each delegate must stay at the slot the native side expects, and reordering
        /// fields would route callbacks to the wrong handlers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct CXTFSpiFuncStruct
        {
            public onStartType onStart;

            public onStopType onStop;

            public onServerRebootType onServerReboot;

            public onLoginType onLogin;

            public onLogoutType onLogout;

            public onChangePasswordType onChangePassword;

            public onReadyForTradingType onReadyForTrading;

            public onLoadFinishedType onLoadFinished;

            public onOrderType onOrder;

            public onCancelOrderType onCancelOrder;

            public onTradeType onTrade;

            public onExecOrderType onExecOrder;

            public onCancelExecOrderType onCancelExecOrder;

            public onQuoteType onQuote;

            public onCancelQuoteType onCancelQuote;

            public onDemandQuoteType onDemandQuote;

            public onQuoteDemandNotifyType onQuoteDemandNotify;

            public onPositionCombEventType onPositionCombEvent;

            public onAccountType onAccount;

            public onExchangeType onExchange;

            public onInstrumentType onInstrument;

            public onBookUpdateType onBookUpdate;

            public onEventType onEvent;

            public onErrorType onError;
        }

        /// <summary>
        /// Every callback type uses the Cdecl convention, so the native side cleans the stack after
        /// each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onStartType(int error, bool isFirstTime);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onStopType(int reason);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onServerRebootType();

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onLoginType(int errorCode, int exchangeCount);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onLogoutType(int errorCode);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onChangePasswordType(int errorCode);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onReadyForTradingType(IntPtr account);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onLoadFinishedType(IntPtr account);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onOrderType(int errorCode, IntPtr order);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onCancelOrderType(int errorCode, IntPtr cancelOrder);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onTradeType(IntPtr trade);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onExecOrderType(int errorCode, IntPtr order);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onCancelExecOrderType(int errorCode, IntPtr cancelOrder);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onQuoteType(int errorCode, IntPtr quote);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onCancelQuoteType(int errorCode, IntPtr quote);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onDemandQuoteType(int errorCode, IntPtr inputQuoteDemand);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onQuoteDemandNotifyType(IntPtr inputQuoteDemand);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onPositionCombEventType(int errorCode, IntPtr _event);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onAccountType(int _event, int action, IntPtr account);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onExchangeType(int _event, int channelID, IntPtr exchange);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onInstrumentType(int _event, IntPtr instrument);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onBookUpdateType(IntPtr marketData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onEventType(IntPtr _event);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate void onErrorType(int errorCode, IntPtr data, UInt64 size);

        /// <summary>
        /// The public static imports below take native pointers obtained from callbacks or getters
        /// and need no instance ID. The private imports further down are instance-scoped and are
        /// reached through the WF wrappers.
        /// </summary>
        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetExchangeByInstrument")]
        public static extern IntPtr CXTFGetExchangeByInstrument(IntPtr cInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetProductByInstrument")]
        public static extern IntPtr CXTFGetProductByInstrument(IntPtr cInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetMarginRatio")]
        public static extern IntPtr CXTFGetMarginRatio(Byte cHedgeFlag, IntPtr cInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCommissionRatio")]
        public static extern IntPtr CXTFGetCommissionRatio(Byte cHedgeFlag, IntPtr cInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetMarketData")]
        public static extern IntPtr CXTFGetMarketData(IntPtr cInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetLeftInstrument")]
        public static extern IntPtr CXTFGetLeftInstrument(IntPtr cCombInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetRightInstrument")]
        public static extern IntPtr CXTFGetRightInstrument(IntPtr cCombInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombPositionByCombInstrument")]
        public static extern IntPtr CXTFGetCombPositionByCombInstrument(Byte cCombHedgeFlag, IntPtr cCombInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombPriority")]
        public static extern int CXTFGetCombPriority(Byte cCombHedgeFlag, IntPtr cCombInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetExchangeByCombInstrument")]
        public static extern IntPtr CXTFGetExchangeByCombInstrument(IntPtr cCombInstrument);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetPrePositionCount")]
        public static extern int CXTFGetPrePositionCount(IntPtr cAccount);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetPrePositionByAccount")]
        public static extern IntPtr CXTFGetPrePositionByAccount(int pos, IntPtr cAccount);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetPositionCount")]
        public static extern int CXTFGetPositionCount(IntPtr cAccount);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetPosition")]
        public static extern IntPtr CXTFGetPosition(int pos, IntPtr cAccount);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombPositionCount")]
        public static extern int CXTFGetCombPositionCount(IntPtr cAccount);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombPositionByAccount")]
        public static extern IntPtr CXTFGetCombPositionByAccount(int pos, IntPtr cAccount);

        /// <summary>
        /// MarshalAs U1 reads the result as a single byte, not the default four-byte BOOL.
        /// </summary>
        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFIsHistory")]
        [return: MarshalAs(UnmanagedType.U1)]
        public static extern bool CXTFIsHistory(IntPtr cPositionDetail);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetOpenPrice")]
        public static extern double CXTFGetOpenPrice(IntPtr cPosition);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetAvailablePosition")]
        public static extern int CXTFGetAvailablePosition(IntPtr cPosition);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetPositionDetailCount")]
        public static extern int CXTFGetPositionDetailCount(IntPtr cPosition);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetPositionDetail")]
        public static extern IntPtr CXTFGetPositionDetail(int pos, IntPtr cPosition);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetInstrumentByPosition")]
        public static extern IntPtr CXTFGetInstrumentByPosition(IntPtr cPosition);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetInstrumentByPrePosition")]
        public static extern IntPtr CXTFGetInstrumentByPrePosition(IntPtr cPrePosition);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetOptionsExecResult")]
        public static extern char CXTFGetOptionsExecResult(IntPtr cOrder);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetHedgeFlag")]
        public static extern Byte CXTFGetHedgeFlag(IntPtr cOrder);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombInstrumentByCombPosition")]
        public static extern IntPtr CXTFGetCombInstrumentByCombPosition(IntPtr cCombPosition);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetInstrumentByQuote")]
        public static extern IntPtr CXTFGetInstrumentByQuote(IntPtr cQuote);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetBidOrder")]
        public static extern IntPtr CXTFGetBidOrder(IntPtr cQuote);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetAskOrder")]
        public static extern IntPtr CXTFGetAskOrder(IntPtr cQuote);

        /// <summary>
        /// The delegate struct is marshalled by value here, so the native side receives function
        /// pointers, not the managed struct.
        /// </summary>
        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFInit")]
        private static extern int CXTFInit(string configPath, CXTFSpiFuncStruct cxtfSpiFuncStruct, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFRelease")]
        private static extern int CXTFRelease(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFStart")]
        private static extern int CXTFStart(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFStop")]
        private static extern int CXTFStop(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFLogin")]
        private static extern int CXTFLogin(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFLogout")]
        private static extern int CXTFLogout(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFChangePassword")]
        private static extern int CXTFChangePassword(string oldPassword, string newPassword, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFInsertOrder")]
        private static extern int CXTFInsertOrder(CXTFInputOrder cCALVOVIAInputOrder, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFCancelOrder")]
        private static extern int CXTFCancelOrder(IntPtr order, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFCancelOrderByOrderID")]
        private static extern int CXTFCancelOrderByOrderID(Byte orderIDType, int orderID, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFCancelOrdersByOrderIDs")]
        private static extern int CXTFCancelOrdersByOrderIDs(Byte orderIDType, IntPtr orderIDs, Int64 orderCount, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFCancelOrdersByFilter")]
        private static extern int CXTFCancelOrdersByFilter(string instrumentFilter, UInt16 productFilter, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFInsertExecOrder")]
        private static extern int CXTFInsertExecOrder(CXTFExecOrder execOrder, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFCancelExecOrder")]
        private static extern int CXTFCancelExecOrder(IntPtr order, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFCancelExecOrderByOrderID")]
        private static extern int CXTFCancelExecOrderByOrderID(Byte orderIDType, int orderID, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFInsertQuote")]
        private static extern int CXTFInsertQuote(CXTFInputQuote inputQuote, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFCancelQuote")]
        private static extern int CXTFCancelQuote(IntPtr ptr, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetAccount")]
        private static extern IntPtr CXTFGetAccount(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetExchangeCount")]
        private static extern int CXTFGetExchangeCount(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetExchange")]
        private static extern IntPtr CXTFGetExchange(int pos, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetInstrumentCount")]
        private static extern int CXTFGetInstrumentCount(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetInstrument")]
        private static extern IntPtr CXTFGetInstrument(int pos, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetInstrumentByID")]
        private static extern IntPtr CXTFGetInstrumentByID(string instrumentID, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombInstrumentCount")]
        private static extern int CXTFGetCombInstrumentCount(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombInstrument")]
        private static extern IntPtr CXTFGetCombInstrument(int pos, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetCombInstrumentByID")]
        private static extern IntPtr CXTFGetCombInstrumentByID(string combInstrumentID, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetProductCount")]
        private static extern int CXTFGetProductCount(int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetProduct")]
        private static extern IntPtr CXTFGetProduct(int pos, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetProductByID")]
        private static extern IntPtr CXTFGetProductByID(string productID, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFindOrders")]
        private static extern int CXTFindOrders(CXTFOrderFilter filter, UInt32 count, IntPtr[] orders, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFindTrades")]
        private static extern int CXTFindTrades(CXTFTradeFilter filter, UInt32 count, IntPtr[] trades, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFEnableAutoCombinePosition")]
        private static extern void CXTFEnableAutoCombinePosition(bool enable, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFSetConfig")]
        private static extern int CXTFSetConfig(string name, string value, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetConfig")]
        private static extern IntPtr CXTFGetConfig(string name, int instanceID);

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetVersion")]
        private static extern IntPtr CXTFGetVersion();

        [DllImport("libxele_futures_trader_api_c.dll", EntryPoint = "CXTFGetErrorMessage")]
        private static extern IntPtr CXTFGetErrorMessage(int errorCode, int language);

        /// <summary>
        /// Releases instance 0 before each init, so InitCXTF can be called again on the same
        /// manager. Returns the native init result code.
        /// </summary>
        public int InitCXTF(string configPath)
        {
            CXTFRelease(mInstanceID);
            // A null or empty path, or a path to a file that does not exist, is sent as null and
            // not as the given string.
            if (string.IsNullOrEmpty(configPath) || !File.Exists(configPath))
            {
                return CXTFInit(null, mCXTFSpiFuncStruct, mInstanceID);
            }
            return CXTFInit(configPath, mCXTFSpiFuncStruct, mInstanceID);
        }

        public int ReleaseWF()
        {
            return CXTFRelease(mInstanceID);
        }

        public int StartWF()
        {
            return CXTFStart(mInstanceID);
        }

        public int StopWF()
        {
            return CXTFStop(mInstanceID);
        }

        public int LoginWF()
        {
            return CXTFLogin(mInstanceID);
        }

        public int LogoutWF()
        {
            return CXTFLogout(mInstanceID);
        }

        public int ChangePasswordWF(string oldPassword, string newPassword)
        {
            return CXTFChangePassword(oldPassword, newPassword, mInstanceID);
        }

        public int InsertOrderWF(CXTFInputOrder cCALVOVIAInputOrder)
        {
            return CXTFInsertOrder(cCALVOVIAInputOrder, mInstanceID);
        }

        public int CancelOrderWF(IntPtr order)
        {
            return CXTFCancelOrder(order, mInstanceID);
        }

        public int CancelOrderByOrderIDWF(Byte orderIDType, int orderID)
        {
            return CXTFCancelOrderByOrderID(orderIDType, orderID, mInstanceID);
        }

        public int CXTFCancelOrdersByOrderIDsWF(Byte orderIDType, IntPtr orderIDs, Int64 orderCount)
        {
            return CXTFCancelOrdersByOrderIDs(orderIDType, orderIDs, orderCount, mInstanceID);
        }

        public int CXTFCancelOrdersByFilterWF(string instrumentFilter, UInt16 productFilter)
        {
            return CXTFCancelOrdersByFilter(instrumentFilter, productFilter, mInstanceID);
        }

        public int InsertExecOrderWF(CXTFExecOrder execOrder)
        {
            return CXTFInsertExecOrder(execOrder, mInstanceID);
        }

        public int CancelExecOrderWF(IntPtr order)
        {
            return CXTFCancelExecOrder(order, mInstanceID);
        }

        public int CancelExecOrderByOrderIDWF(Byte orderIDType, int orderID)
        {
            return CXTFCancelExecOrderByOrderID(orderIDType, orderID, mInstanceID);
        }

        public int InsertQuoteWF(CXTFInputQuote inputQuote)
        {
            return CXTFInsertQuote(inputQuote, mInstanceID);
        }

        public int CancelQuoteWF(IntPtr ptr)
        {
            return CXTFCancelQuote(ptr, mInstanceID);
        }

        public IntPtr GetAccountWF()
        {
            return CXTFGetAccount(mInstanceID);
        }

        public int GetExchangeCountWF()
        {
            return CXTFGetExchangeCount(mInstanceID);
        }

        public IntPtr GetExchangeWF(int pos)
        {
            return CXTFGetExchange(pos, mInstanceID);
        }

        public int GetInstrumentCountWF()
        {
            return CXTFGetInstrumentCount(mInstanceID);
        }

        public IntPtr GetInstrumentWF(int pos)
        {
            return CXTFGetInstrument(pos, mInstanceID);
        }

        public IntPtr GetInstrumentByIDWF(string instrumentID)
        {
            return CXTFGetInstrumentByID(instrumentID, mInstanceID);
        }

        public int GetCombInstrumentCountWF()
        {
            return CXTFGetCombInstrumentCount(mInstanceID);
        }

        public IntPtr GetCombInstrumentWF(int pos)
        {
            return CXTFGetCombInstrument(pos, mInstanceID);
        }

        public IntPtr GetCombInstrumentByIDWF(string combInstrumentID)
        {
            return CXTFGetCombInstrumentByID(combInstrumentID, mInstanceID);
        }

        public int GetProductCountWF()
        {
            return CXTFGetProductCount(mInstanceID);
        }

        public IntPtr GetProductWF(int pos)
        {
            return CXTFGetProduct(pos, mInstanceID);
        }

        public IntPtr GetProductByIDWF(string productID)
        {
            return CXTFGetProductByID(productID, mInstanceID);
        }

        /// <summary>
        /// The orders array is filled by the native side. It should have room for count entries,
        /// and the int result is returned as is.
        /// </summary>
        public int FindOrdersWF(CXTFOrderFilter filter, UInt32 count, IntPtr[] orders)
        {
            return CXTFindOrders(filter, count, orders, mInstanceID);
        }

        /// <summary>
        /// Same contract as FindOrdersWF, but for trades, with a trade filter.
        /// </summary>
        public int FindTradesWF(CXTFTradeFilter filter, UInt32 count, IntPtr[] trades)
        {
            return CXTFindTrades(filter, count, trades, mInstanceID);
        }

        public void EnableAutoCombinePositionWF(bool enable)
        {
            CXTFEnableAutoCombinePosition(enable, mInstanceID);
        }

        public int SetConfigWF(string name, string value)
        {
            return CXTFSetConfig(name, value, mInstanceID);
        }

        /// <summary>
        /// PtrToStringAnsi returns null for a zero pointer, so an unknown name can yield null, not
        /// an empty string.
        /// </summary>
        public string GetConfigWF(string name)
        {
            return Marshal.PtrToStringAnsi(CXTFGetConfig(name, mInstanceID));
        }

        public static string GetVersionWF()
        {
            return Marshal.PtrToStringAnsi(CXTFGetVersion());
        }

        /// <summary>
        /// Static, so it can be called before or without an initialised instance. ParseErrorCode
        /// builds on it.
        /// </summary>
        public static string GetCXTFErrorMessageWF(int errorCode, int language)
        {
            return Marshal.PtrToStringAnsi(CXTFGetErrorMessage(errorCode, language));
        }
    }
}
