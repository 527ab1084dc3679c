/*
 * Holds the connection and account settings that the login form uses; Program gives the same
 * instance to MoreConfigForm and LoginForm. Each property setter stores the value and then calls
 * BaseModel's OnPropertyChanged with the property's name. The constructor runs SetDefault, so a
 * new model starts with server ports, warm interval and switches filled in while AccountID and
 * AccountPWD stay null. Copy moves every setting from one model to another through the setters.
 */
namespace CALVOVIA.Model
{
    public class LoginInfoModel : BaseModel
    {
        private string mAccountID;
        private string mAccountPWD;
        private string mAppID;
        private string mAuthCode;
        private string mQueryServerIP;
        private int mQueryServerPort;
        private string mTradeServerIP;
        private int mTradeServerPort;
        private string mMdServerIP;
        private int mMdServerPort;
        private int mWarmInterval;
        private bool mEnableComb;
        private bool mTradeLogEnable;
        /// <summary>
        /// Set to "udp" by SetDefault; Copy carries it through the TradingProtocol setter.
        /// </summary>
        private string mTradingProtocol;
        /// <summary>
        /// As a relative name it resolves against the current working directory in any file call,
        /// unlike the log path, which is built from the application base directory.
        /// </summary>
        public string ConfigPath
        {
            get { return "calvovia_trader_api.config"; }
        }

        public string AccountID
        {
            get { return mAccountID; }
            set
            {
                mAccountID = value;
                // Each setter passes its own name as a string literal; renaming a property without
                // this string leaves the notification under the old name.
                this.OnPropertyChanged("AccountID");
            }
        }

        public string AccountPWD
        {
            get { return mAccountPWD; }
            set
            {
                mAccountPWD = value;
                this.OnPropertyChanged("AccountPWD");
            }
        }

        public string AppID
        {
            get { return mAppID; }
            set
            {
                mAppID = value;
                this.OnPropertyChanged("AppID");
            }
        }

        public string AuthCode
        {
            get { return mAuthCode; }
            set
            {
                mAuthCode = value;
                this.OnPropertyChanged("AuthCode");
            }
        }

        public string QueryServerIP
        {
            get { return mQueryServerIP; }
            set
            {
                mQueryServerIP = value;
                this.OnPropertyChanged("QueryServerIP");
            }
        }

        public int QueryServerPort
        {
            get { return mQueryServerPort; }
            set
            {
                mQueryServerPort = value;
                this.OnPropertyChanged("QueryServerPort");
            }
        }

        public string TradeServerIP
        {
            get { return mTradeServerIP; }
            set
            {
                mTradeServerIP = value;
                this.OnPropertyChanged("TradeServerIP");
            }
        }

        public int TradeServerPort
        {
            get { return mTradeServerPort; }
            set
            {
                mTradeServerPort = value;
                this.OnPropertyChanged("TradeServerPort");
            }
        }

        public string MdServerIP
        {
            get { return mMdServerIP; }
            set
            {
                mMdServerIP = value;
                this.OnPropertyChanged("MdServerIP");
            }
        }

        public int MdServerPort
        {
            get { return mMdServerPort; }
            set
            {
                mMdServerPort = value;
                this.OnPropertyChanged("MdServerPort");
            }
        }

        public int WarmInterval
        {
            get { return mWarmInterval; }
            // No setter checks its value, so a zero or negative port or interval is stored as
            // given.
            set
            {
                mWarmInterval = value;
                this.OnPropertyChanged("WarmInterval");
            }
        }

        public bool EnableComb
        {
            get { return mEnableComb; }
            set
            {
                mEnableComb = value;
                this.OnPropertyChanged("EnableComb");
            }
        }

        public bool TradeLogEnable
        {
            get { return mTradeLogEnable; }
            set
            {
                mTradeLogEnable = value;
                this.OnPropertyChanged("TradeLogEnable");
            }
        }

        public string TradingProtocol
        {
            get { return mTradingProtocol; }
            set
            {
                mTradingProtocol = value;
                this.OnPropertyChanged("TradingProtocol");
            }
        }

        public LoginInfoModel()
        {
            // Defaults go through the setters, so change notifications fire during construction,
            // before outside code can attach a handler.
            SetDefault();
        }

        public void SetDefault()
        {
            AppID = "YOUR_APP_ID";
            AuthCode = "YOUR_AUTH_CODE";
            // The query, trade and market-data servers default to one host on three ports: 33333,
            // 62000 and 33000.
            QueryServerIP = "10.128.123.208";
            QueryServerPort = 33333;
            TradeServerIP = "10.128.123.208";
            TradeServerPort = 62000;
            MdServerIP = "10.128.123.208";
            MdServerPort = 33000;
            WarmInterval = 20;
            EnableComb = true;
            // Every default up to here passes through a setter and raises a notification;
            // TradingProtocol below raises none.
            TradeLogEnable = true;
            // Sets the field directly rather than through its property; no form binds it.
            mTradingProtocol = "udp";
        }

        /// <summary>
        /// Copies every setting through the properties. Nothing is raised, so a form bound to dst
        /// rereads its bindings afterwards.
        /// </summary>
        public static void Copy(LoginInfoModel dst, LoginInfoModel src)
        {
            // Credentials are copied too, so a null in src clears them in dst; each of the
            // fourteen assignments goes through a setter on dst, raising its notification in this
            // order.
            dst.AccountID = src.AccountID;
            dst.AccountPWD = src.AccountPWD;
            dst.AppID = src.AppID;
            dst.AuthCode = src.AuthCode;
            dst.QueryServerIP = src.QueryServerIP;
            dst.QueryServerPort = src.QueryServerPort;
            dst.TradeServerIP = src.TradeServerIP;
            dst.TradeServerPort = src.TradeServerPort;
            dst.MdServerIP = src.MdServerIP;
            dst.MdServerPort = src.MdServerPort;
            dst.WarmInterval = src.WarmInterval;
            dst.EnableComb = src.EnableComb;
            dst.TradeLogEnable = src.TradeLogEnable;
            // Unlike SetDefault, this assigns TradingProtocol through its setter.
            dst.TradingProtocol = src.TradingProtocol;
        }
    }
}
