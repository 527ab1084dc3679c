/*
 * Stand-in for the native trader library (libxele_futures_trader_api_c) and the trading server
 * behind it, neither of which can be had here. It is built to libxele_futures_trader_api_c.so
 * beside the program, where Mono finds it for the DllImports of src/CAPI/CXTFApiManager.cs.
 *
 * It implements only the calls that the program makes, from what src/CAPI and src/Model read:
 * a small fixed set of instruments, one account, orders that trade at once when they cross the
 * middle of their price limits and rest otherwise, positions built from the trades, automatic
 * combination of option spreads, option exercise and quotes. Nothing connects anywhere: the
 * server addresses are only stored. Callbacks run on the calling thread, once the call that
 * caused them has done its work.
 * The record structs mirror those of src/CAPI/CXTFDataType.cs field for field.
 */
#include <stdio.h>
#include <string.h>
#include <time.h>

typedef struct { char accountID[32]; double preBalance, staticBalance, deliveryMargin, deposit, withdraw, margin, frozenMargin, premium, frozenPremium, commission, frozenCommission, balance, available, availableRatio, positionProfit, closeProfit; int lastLocalOrderID, lastLocalActionID; } CXTFAccount;
typedef struct { char instrumentID[32]; unsigned int instrumentIndex; int multiple; double priceTick; char expireDate[16]; unsigned char optionsType; } CXTFInstrument;
typedef struct { char productID[32]; unsigned char productClass; } CXTFProduct;
typedef struct { char exchangeID[16]; char tradingDay[16]; } CXTFExchange;
typedef struct { double upperLimitPrice, lowerLimitPrice; } CXTFMarketData;
typedef struct { double longMarginRatioByMoney, shortMarginRatioByMoney; } CXTFMarginRatio;
typedef struct { double openRatioByMoney, openRatioByVolume, closeRatioByMoney, closeRatioByVolume, closeTodayRatioByMoney, closeTodayRatioByVolume; } CXTFCommissionRatio;
typedef struct { int sysOrderID, localOrderID; unsigned char direction, offsetFlag, orderFlag, orderStatus, orderType; double orderPrice; unsigned int orderVolume, totalTradedVolume; const void *instrument; } CXTFOrder;
typedef struct { long long tradeID; unsigned char direction, offsetFlag; double tradePrice; unsigned int tradeVolume; char tradeTime[16]; const void *order; } CXTFTrade;
typedef struct { int sysOrderID, localOrderID; unsigned char bidOffsetFlag; double bidPrice; unsigned int bidVolume; unsigned char askOffsetFlag; double askPrice; unsigned int askVolume; unsigned char orderStatus; long long quoteDemandID; } CXTFQuote;
typedef struct { unsigned char direction; int position, todayPosition; double positionProfit, closeProfit, margin, frozenMargin; } CXTFPosition;
typedef struct { long long openTradeID; int openVolume; double openPrice; int remainingVolume; } CXTFPositionDetail;
typedef struct { int position; double margin; unsigned char combHedgeFlag; } CXTFCombPosition;
typedef struct { char combInstrumentID[32]; unsigned char combDirection, combType; unsigned int combInstrumentIndex; } CXTFCombInstrument;

typedef struct { int localOrderID; char instrumentID[32]; unsigned char direction, offsetFlag; double orderPrice; unsigned int orderVolume; } CXTFInputOrder;
typedef struct { int localOrderID; char instrumentID[32]; unsigned int volume; unsigned char offsetFlag, isSelfClose; } CXTFExecOrder;
typedef struct { int localOrderID; char instrumentID[32]; double bidPrice; unsigned int bidVolume; unsigned char bidOffsetFlag; double askPrice; unsigned int askVolume; unsigned char askOffsetFlag; } CXTFInputQuote;

/* The callback table, in the order of CXTFApiManager.CXTFSpiFuncStruct. */
typedef struct {
    void (*onStart)(int errorCode, int isFirstTime);
    void (*onStop)(int reason);
    void (*onServerReboot)(void);
    void (*onLogin)(int errorCode, int exchangeCount);
    void (*onLogout)(int errorCode);
    void (*onChangePassword)(int errorCode);
    void (*onReadyForTrading)(void *account);
    void (*onLoadFinished)(void *account);
    void (*onOrder)(int errorCode, void *order);
    void (*onCancelOrder)(int errorCode, void *order);
    void (*onTrade)(void *trade);
    void (*onExecOrder)(int errorCode, void *order);
    void (*onCancelExecOrder)(int errorCode, void *order);
    void (*onQuote)(int errorCode, void *quote);
    void (*onCancelQuote)(int errorCode, void *quote);
    void (*onDemandQuote)(int errorCode, void *inputQuoteDemand);
    void (*onQuoteDemandNotify)(void *notify);
    void (*onPositionCombEvent)(int errorCode, void *event);
    void (*onAccount)(int event, int action, void *account);
    void (*onExchange)(int event, int channelID, void *exchange);
    void (*onInstrument)(int event, void *instrument);
    void (*onBookUpdate)(void *marketData);
    void (*onEvent)(void *event);
    void (*onError)(int errorCode, void *data, unsigned long long size);
} CXTFSpiFuncStruct;

/* Codes, as src/CAPI/CXTFDataType.cs shows them. */
enum { D_BUY = 0, D_SELL = 1 };
enum { OF_OPEN = 0, OF_CLOSE = 1, OF_CLOSE_TODAY = 3 };
enum { ORDF_NORMAL = 0, ORDF_EXEC = 1 };
enum { OT_LIMIT = 0, OT_SELF_CLOSE = 1, OT_NOT_SELF_CLOSE = 2 };
enum { OS_ACCEPTED = 0, OS_ALL_TRADED = 2, OS_CANCELED = 3, OS_REJECTED = 4 };
enum { PC_FUTURES = 1, PC_OPTIONS = 2 };
enum { OPT_NONE = 0, OPT_CALL = 1, OPT_PUT = 2 };

enum {
    ERR_NOT_INIT = 1001, ERR_EMPTY_CONFIG, ERR_EMPTY_LOGIN, ERR_NOT_LOGGED_IN, ERR_FULL,
    ERR_UNKNOWN_INSTRUMENT = 2001, ERR_VOLUME, ERR_PRICE, ERR_NO_POSITION, ERR_CANNOT_CANCEL, ERR_NO_EXEC_POSITION
};

static const struct { int code; const char *text; } g_errors[] = {
    { 0, "成功" },
    { ERR_NOT_INIT, "实例未初始化" },
    { ERR_EMPTY_CONFIG, "配置值为空" },
    { ERR_EMPTY_LOGIN, "账号或密码为空" },
    { ERR_NOT_LOGGED_IN, "未登录" },
    { ERR_FULL, "委托数已达上限" },
    { ERR_UNKNOWN_INSTRUMENT, "合约不存在" },
    { ERR_VOLUME, "报单数量为零" },
    { ERR_PRICE, "价格超出涨跌停板" },
    { ERR_NO_POSITION, "可平仓位不足" },
    { ERR_CANNOT_CANCEL, "委托不可撤销" },
    { ERR_NO_EXEC_POSITION, "可行权仓位不足" },
};

/* Reference data: a future and options on it on an exchange that separates close-today from
 * close-yesterday, and a future on another exchange. */
typedef struct { CXTFInstrument pub; int product, exchange; CXTFMarketData md; CXTFMarginRatio margin; CXTFCommissionRatio comm; } Instrument;

static CXTFExchange g_exchanges[] = { { "SHFE", "" }, { "CFFEX", "" } };
static CXTFProduct g_products[] = { { "cu", PC_FUTURES }, { "cu_o", PC_OPTIONS }, { "IF", PC_FUTURES } };
static Instrument g_instruments[] = {
    { { "cu2702", 0, 5, 10, "20270215", OPT_NONE }, 0, 0, { 80000, 60000 }, { 0.1, 0.1 }, { 0, 3, 0, 3, 0, 0 } },
    { { "cu2702C70000", 1, 5, 2, "20270125", OPT_CALL }, 1, 0, { 3002, 2 }, { 0, 0.5 }, { 0, 2, 0, 2, 0, 2 } },
    { { "cu2702C72000", 2, 5, 2, "20270125", OPT_CALL }, 1, 0, { 3002, 2 }, { 0, 0.5 }, { 0, 2, 0, 2, 0, 2 } },
    { { "cu2702P70000", 3, 5, 2, "20270125", OPT_PUT }, 1, 0, { 3002, 2 }, { 0, 0.5 }, { 0, 2, 0, 2, 0, 2 } },
    { { "IF2701", 4, 300, 0.2, "20270115", OPT_NONE }, 2, 1, { 4400, 3600 }, { 0.12, 0.12 }, { 0.000023, 0, 0.000023, 0, 0.000345, 0 } },
};
#define INSTRUMENT_COUNT ((int)(sizeof(g_instruments) / sizeof(g_instruments[0])))

/* The combination instrument: long its left leg and short its right leg; a combined lot holds
 * COMB_MARGIN_RATE of the margin that its legs would hold apart. */
static const CXTFCombInstrument g_comb = { "cu2702C70000&cu2702C72000", 0, 0, 0 };
static const int g_combLeft = 1, g_combRight = 2;
#define COMB_MARGIN_RATE 0.5

#define MAX_CONFIGS 32
#define MAX_ORDERS 1024
#define MAX_DETAILS 256
#define MAX_POSITIONS (INSTRUMENT_COUNT * 2)
#define MAX_QUOTES 256
#define MAX_INSTANCES 4

typedef struct {
    CXTFOrder pub;
    char execResult;
    int position; /* index + 1 of the position that a close or an exec order holds, else 0 */
    double frozenMargin, frozenCommission, frozenPremium;
} Order;

typedef struct {
    CXTFPosition pub;
    int owner, inst, combined, detailCount;
    CXTFPositionDetail details[MAX_DETAILS];
} Position;

typedef struct { CXTFQuote pub; int inst; } Quote;

typedef struct {
    int used, started, loggedIn, autoComb;
    CXTFSpiFuncStruct spi;
    int configCount;
    char configNames[MAX_CONFIGS][32];
    char configValues[MAX_CONFIGS][128];
    CXTFAccount account;
    int lastSysOrderID;
    long long lastTradeID;
    int orderCount, tradeCount, positionCount, quoteCount;
    Order orders[MAX_ORDERS];
    CXTFTrade trades[MAX_ORDERS];
    Position positions[MAX_POSITIONS];
    CXTFCombPosition combPosition;
    Quote quotes[MAX_QUOTES];
} Instance;

static Instance g_instances[MAX_INSTANCES];

/* Callbacks wait in this queue until the outermost call returns, so that none runs inside
 * another call or callback: like a server's answers, they come after the request is done. */
typedef void (*Callback)(void);
enum { CB_INT, CB_INT_INT, CB_PTR, CB_INT_PTR, CB_INT_INT_PTR };
typedef struct { Callback fn; int shape, a, b; void *p; } Event;
#define MAX_EVENTS 256
static Event g_events[MAX_EVENTS];
static int g_eventCount, g_delivering;

#define POST(fn, shape, a, b, p) post((Callback)(fn), shape, a, b, p)

static void post(Callback fn, int shape, int a, int b, void *p)
{
    if (fn && g_eventCount < MAX_EVENTS)
        g_events[g_eventCount++] = (Event){ fn, shape, a, b, p };
}

/* Runs the queued callbacks, and those that they queue in turn, then returns ret. */
static int deliver(int ret)
{
    if (g_delivering)
        return ret;
    g_delivering = 1;
    for (int i = 0; i < g_eventCount; ++i) {
        Event e = g_events[i];
        switch (e.shape) {
        case CB_INT: ((void (*)(int))e.fn)(e.a); break;
        case CB_INT_INT: ((void (*)(int, int))e.fn)(e.a, e.b); break;
        case CB_PTR: ((void (*)(void *))e.fn)(e.p); break;
        case CB_INT_PTR: ((void (*)(int, void *))e.fn)(e.a, e.p); break;
        default: ((void (*)(int, int, void *))e.fn)(e.a, e.b, e.p); break;
        }
    }
    g_eventCount = 0;
    g_delivering = 0;
    return ret;
}

static Instance *instance(int id)
{
    return (id >= 0 && id < MAX_INSTANCES && g_instances[id].used) ? &g_instances[id] : NULL;
}

static const char *config(Instance *s, const char *name)
{
    for (int i = 0; i < s->configCount; ++i)
        if (strcmp(s->configNames[i], name) == 0)
            return s->configValues[i];
    return "";
}

static Instrument *find_instrument(const char *id)
{
    for (int i = 0; i < INSTRUMENT_COUNT; ++i)
        if (strcmp(g_instruments[i].pub.instrumentID, id) == 0)
            return &g_instruments[i];
    return NULL;
}

static Position *find_position(Instance *s, int inst, int direction)
{
    for (int i = 0; i < s->positionCount; ++i)
        if (s->positions[i].inst == inst && s->positions[i].pub.direction == direction)
            return &s->positions[i];
    return NULL;
}

static int is_resting(const Order *o)
{
    return o->pub.orderStatus == OS_ACCEPTED;
}

/* Volume that resting closes and exec orders hold out of a position. */
static int held(Instance *s, const Position *p)
{
    int n = 0;
    for (int i = 0; i < s->orderCount; ++i)
        if (is_resting(&s->orders[i]) && s->orders[i].position == p - s->positions + 1)
            n += (int)s->orders[i].pub.orderVolume;
    return n;
}

static int available(Instance *s, const Position *p)
{
    return p ? p->pub.position - held(s, p) - p->combined : 0;
}

static double notional(const Instrument *ins, double price, unsigned int volume)
{
    return price * volume * ins->pub.multiple;
}

static double margin_ratio(const Instrument *ins, int direction)
{
    return direction == D_BUY ? ins->margin.longMarginRatioByMoney : ins->margin.shortMarginRatioByMoney;
}

static double commission(const Instrument *ins, int offsetFlag, double price, unsigned int volume)
{
    const CXTFCommissionRatio *c = &ins->comm;
    if (offsetFlag == OF_OPEN)
        return notional(ins, price, volume) * c->openRatioByMoney + volume * c->openRatioByVolume;
    if (offsetFlag == OF_CLOSE_TODAY)
        return notional(ins, price, volume) * c->closeTodayRatioByMoney + volume * c->closeTodayRatioByVolume;
    return notional(ins, price, volume) * c->closeRatioByMoney + volume * c->closeRatioByVolume;
}

/* Margins of the positions and the combination, frozen amounts of the resting orders, and the
 * balances that follow from them. */
static void recompute(Instance *s)
{
    CXTFAccount *a = &s->account;
    a->margin = a->frozenMargin = a->frozenCommission = a->frozenPremium = 0;
    s->combPosition.margin = 0;
    for (int i = 0; i < s->positionCount; ++i) {
        Position *p = &s->positions[i];
        const Instrument *ins = &g_instruments[p->inst];
        double full = 0;
        for (int j = 0; j < p->detailCount; ++j)
            full += notional(ins, p->details[j].openPrice, p->details[j].remainingVolume) * margin_ratio(ins, p->pub.direction);
        double combinedPart = p->pub.position ? full * p->combined / p->pub.position : 0;
        p->pub.margin = full - combinedPart;
        s->combPosition.margin += combinedPart * COMB_MARGIN_RATE;
        a->margin += p->pub.margin;
    }
    a->margin += s->combPosition.margin;
    for (int i = 0; i < s->orderCount; ++i) {
        const Order *o = &s->orders[i];
        if (is_resting(o)) {
            a->frozenMargin += o->frozenMargin;
            a->frozenCommission += o->frozenCommission;
            a->frozenPremium += o->frozenPremium;
        }
    }
    a->staticBalance = a->preBalance + a->deposit - a->withdraw;
    a->balance = a->staticBalance + a->closeProfit + a->positionProfit + a->premium - a->commission;
    a->available = a->balance - a->margin - a->frozenMargin - a->frozenCommission - a->frozenPremium;
    a->availableRatio = a->balance != 0 ? a->margin / a->balance : 0;
}

static void account_changed(Instance *s)
{
    recompute(s);
    POST(s->spi.onAccount, CB_INT_INT_PTR, 0, 0, &s->account);
}

/* Combines long left legs with short right legs as far as both have lots free. */
static void combine(Instance *s)
{
    Position *l = find_position(s, g_combLeft, D_BUY), *r = find_position(s, g_combRight, D_SELL);
    int la = available(s, l), ra = available(s, r);
    int n = la < ra ? la : ra;
    if (!s->autoComb || n <= 0)
        return;
    l->combined += n;
    r->combined += n;
    s->combPosition.position += n;
}

/* Splits lots of the combination so that a close of volume lots on p can go ahead. */
static void split(Instance *s, Position *p, int volume)
{
    int n = volume - available(s, p);
    if (n <= 0 || p->combined == 0)
        return;
    find_position(s, g_combLeft, D_BUY)->combined -= n;
    find_position(s, g_combRight, D_SELL)->combined -= n;
    s->combPosition.position -= n;
}

/* The refusals that an order and both sides of a quote share. For a close, *target gets the
 * position that it closes. */
static int check(Instance *s, const Instrument *ins, int direction, int offsetFlag, double price, unsigned int volume, Position **target)
{
    *target = NULL;
    if (!ins)
        return ERR_UNKNOWN_INSTRUMENT;
    if (volume == 0)
        return ERR_VOLUME;
    if (price > ins->md.upperLimitPrice || price < ins->md.lowerLimitPrice)
        return ERR_PRICE;
    if (offsetFlag == OF_OPEN)
        return 0;
    *target = find_position(s, (int)(ins - g_instruments), direction == D_BUY ? D_SELL : D_BUY);
    if (!*target || (int)volume > available(s, *target) + (*target)->combined)
        return ERR_NO_POSITION;
    return 0;
}

static Order *new_order(Instance *s, int localOrderID, const Instrument *ins)
{
    Order *o = &s->orders[s->orderCount++];
    memset(o, 0, sizeof(*o));
    o->pub.sysOrderID = ++s->lastSysOrderID;
    o->pub.localOrderID = localOrderID;
    o->pub.instrument = ins ? &ins->pub : NULL;
    if (localOrderID > s->account.lastLocalOrderID)
        s->account.lastLocalOrderID = localOrderID;
    return o;
}

static void open_lots(Instance *s, const Instrument *ins, int direction, const CXTFTrade *t)
{
    Position *p = find_position(s, (int)(ins - g_instruments), direction);
    if (!p) {
        p = &s->positions[s->positionCount++];
        memset(p, 0, sizeof(*p));
        p->owner = (int)(s - g_instances);
        p->inst = (int)(ins - g_instruments);
        p->pub.direction = (unsigned char)direction;
    }
    if (p->detailCount < MAX_DETAILS)
        p->details[p->detailCount++] = (CXTFPositionDetail){ t->tradeID, (int)t->tradeVolume, t->tradePrice, (int)t->tradeVolume };
    p->pub.position += t->tradeVolume;
    p->pub.todayPosition += t->tradeVolume;
}

/* A close takes from the position's details in the order they were opened. */
static void close_lots(Instance *s, const Instrument *ins, Position *p, const CXTFTrade *t)
{
    int left = (int)t->tradeVolume;
    for (int j = 0; j < p->detailCount && left > 0; ++j) {
        CXTFPositionDetail *d = &p->details[j];
        int n = d->remainingVolume < left ? d->remainingVolume : left;
        if (ins->pub.optionsType == OPT_NONE) {
            double profit = (t->tradePrice - d->openPrice) * n * ins->pub.multiple;
            if (p->pub.direction == D_SELL)
                profit = -profit;
            p->pub.closeProfit += profit;
            s->account.closeProfit += profit;
        }
        d->remainingVolume -= n;
        left -= n;
    }
    p->pub.position -= t->tradeVolume;
    p->pub.todayPosition -= t->tradeVolume;
}

static void trade(Instance *s, Order *o, const Instrument *ins)
{
    CXTFTrade *t = &s->trades[s->tradeCount++];
    time_t now = time(NULL);
    memset(t, 0, sizeof(*t));
    t->tradeID = ++s->lastTradeID;
    t->direction = o->pub.direction;
    t->offsetFlag = o->pub.offsetFlag;
    t->tradePrice = o->pub.orderPrice;
    t->tradeVolume = o->pub.orderVolume;
    strftime(t->tradeTime, sizeof(t->tradeTime), "%H:%M:%S", localtime(&now));
    t->order = o;
    o->pub.totalTradedVolume = o->pub.orderVolume;
    o->pub.orderStatus = OS_ALL_TRADED;

    s->account.commission += commission(ins, t->offsetFlag, t->tradePrice, t->tradeVolume);
    if (ins->pub.optionsType != OPT_NONE)
        s->account.premium += (t->direction == D_SELL ? 1 : -1) * notional(ins, t->tradePrice, t->tradeVolume);
    if (t->offsetFlag == OF_OPEN)
        open_lots(s, ins, t->direction, t);
    else
        close_lots(s, ins, &s->positions[o->position - 1], t);
    combine(s);
    recompute(s);
    POST(s->spi.onTrade, CB_PTR, 0, 0, t);
    POST(s->spi.onOrder, CB_INT_PTR, 0, 0, o);
}

/* Exported calls. */

int CXTFInit(const char *configPath, CXTFSpiFuncStruct spi, int instanceID)
{
    (void)configPath;
    if (instanceID < 0 || instanceID >= MAX_INSTANCES)
        return ERR_NOT_INIT;
    Instance *s = &g_instances[instanceID];
    time_t now = time(NULL);
    memset(s, 0, sizeof(*s));
    s->used = 1;
    s->spi = spi;
    s->account.preBalance = 1000000;
    s->combPosition.combHedgeFlag = 1;
    for (int i = 0; i < (int)(sizeof(g_exchanges) / sizeof(g_exchanges[0])); ++i)
        strftime(g_exchanges[i].tradingDay, sizeof(g_exchanges[i].tradingDay), "%Y%m%d", localtime(&now));
    recompute(s);
    return 0;
}

int CXTFRelease(int instanceID)
{
    Instance *s = instance(instanceID);
    if (s)
        memset(s, 0, sizeof(*s));
    return 0;
}

int CXTFSetConfig(const char *name, const char *value, int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s)
        return ERR_NOT_INIT;
    if (!value)
        return ERR_EMPTY_CONFIG;
    int i = 0;
    while (i < s->configCount && strcmp(s->configNames[i], name) != 0)
        ++i;
    if (i == MAX_CONFIGS)
        return ERR_FULL;
    if (i == s->configCount)
        snprintf(s->configNames[s->configCount++], sizeof(s->configNames[0]), "%s", name);
    snprintf(s->configValues[i], sizeof(s->configValues[0]), "%s", value);
    return 0;
}

void CXTFEnableAutoCombinePosition(int enable, int instanceID)
{
    Instance *s = instance(instanceID);
    if (s)
        s->autoComb = enable;
}

int CXTFStart(int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s)
        return ERR_NOT_INIT;
    int isFirstTime = !s->started;
    s->started = 1;
    POST(s->spi.onStart, CB_INT_INT, 0, isFirstTime, NULL);
    return deliver(0);
}

int CXTFStop(int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s)
        return ERR_NOT_INIT;
    POST(s->spi.onStop, CB_INT, 0, 0, NULL);
    return deliver(0);
}

int CXTFLogin(int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s)
        return ERR_NOT_INIT;
    if (config(s, "ACCOUNT_ID")[0] == '\0' || config(s, "ACCOUNT_PWD")[0] == '\0') {
        POST(s->spi.onLogin, CB_INT_INT, ERR_EMPTY_LOGIN, 0, NULL);
        return deliver(0);
    }
    s->loggedIn = 1;
    snprintf(s->account.accountID, sizeof(s->account.accountID), "%s", config(s, "ACCOUNT_ID"));
    POST(s->spi.onLogin, CB_INT_INT, 0, (int)(sizeof(g_exchanges) / sizeof(g_exchanges[0])), NULL);
    POST(s->spi.onReadyForTrading, CB_PTR, 0, 0, &s->account);
    POST(s->spi.onLoadFinished, CB_PTR, 0, 0, &s->account);
    return deliver(0);
}

int CXTFLogout(int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s)
        return ERR_NOT_INIT;
    s->loggedIn = 0;
    POST(s->spi.onLogout, CB_INT, 0, 0, NULL);
    return deliver(0);
}

const char *CXTFGetErrorMessage(int errorCode, int language)
{
    (void)language;
    for (int i = 0; i < (int)(sizeof(g_errors) / sizeof(g_errors[0])); ++i)
        if (g_errors[i].code == errorCode)
            return g_errors[i].text;
    return "未知错误";
}

void *CXTFGetAccount(int instanceID)
{
    Instance *s = instance(instanceID);
    return (s && s->loggedIn) ? &s->account : NULL;
}

int CXTFGetInstrumentCount(int instanceID)
{
    return instance(instanceID) ? INSTRUMENT_COUNT : 0;
}

const void *CXTFGetInstrument(int pos, int instanceID)
{
    return (instance(instanceID) && pos >= 0 && pos < INSTRUMENT_COUNT) ? &g_instruments[pos].pub : NULL;
}

const void *CXTFGetInstrumentByID(const char *instrumentID, int instanceID)
{
    Instrument *ins = instance(instanceID) ? find_instrument(instrumentID) : NULL;
    return ins ? &ins->pub : NULL;
}

/* An instrument pointer handed out above points at the head of its Instrument. */
const void *CXTFGetProductByInstrument(const void *instrument) { return &g_products[((const Instrument *)instrument)->product]; }
const void *CXTFGetExchangeByInstrument(const void *instrument) { return &g_exchanges[((const Instrument *)instrument)->exchange]; }
const void *CXTFGetMarketData(const void *instrument) { return &((const Instrument *)instrument)->md; }
const void *CXTFGetMarginRatio(unsigned char hedgeFlag, const void *instrument) { (void)hedgeFlag; return &((const Instrument *)instrument)->margin; }
const void *CXTFGetCommissionRatio(unsigned char hedgeFlag, const void *instrument) { (void)hedgeFlag; return &((const Instrument *)instrument)->comm; }

int CXTFInsertOrder(CXTFInputOrder in, int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s || !s->loggedIn)
        return ERR_NOT_LOGGED_IN;
    if (s->orderCount == MAX_ORDERS)
        return ERR_FULL;
    const Instrument *ins = find_instrument(in.instrumentID);
    Order *o = new_order(s, in.localOrderID, ins);
    o->pub.direction = in.direction;
    o->pub.offsetFlag = in.offsetFlag;
    o->pub.orderFlag = ORDF_NORMAL;
    o->pub.orderType = OT_LIMIT;
    o->pub.orderPrice = in.orderPrice;
    o->pub.orderVolume = in.orderVolume;
    Position *target;
    int err = check(s, ins, in.direction, in.offsetFlag, in.orderPrice, in.orderVolume, &target);
    if (err) {
        o->pub.orderStatus = OS_REJECTED;
        POST(s->spi.onOrder, CB_INT_PTR, err, 0, o);
        return deliver(0);
    }
    if (target) {
        split(s, target, (int)in.orderVolume);
        o->position = (int)(target - s->positions) + 1;
    } else {
        o->frozenMargin = notional(ins, in.orderPrice, in.orderVolume) * margin_ratio(ins, in.direction);
        if (ins->pub.optionsType != OPT_NONE && in.direction == D_BUY)
            o->frozenPremium = notional(ins, in.orderPrice, in.orderVolume);
    }
    o->frozenCommission = commission(ins, in.offsetFlag, in.orderPrice, in.orderVolume);
    o->pub.orderStatus = OS_ACCEPTED;
    POST(s->spi.onOrder, CB_INT_PTR, 0, 0, o);
    double middle = (ins->md.upperLimitPrice + ins->md.lowerLimitPrice) / 2;
    if (in.direction == D_BUY ? in.orderPrice >= middle : in.orderPrice <= middle)
        trade(s, o, ins);
    account_changed(s);
    return deliver(0);
}

/* Cancels a resting order or exec order; what it held or froze is freed with its status. */
static int cancel(void *order, int orderFlag, int instanceID)
{
    Instance *s = instance(instanceID);
    Order *o = (Order *)order;
    if (!s || o < s->orders || o >= s->orders + s->orderCount || !is_resting(o) || o->pub.orderFlag != orderFlag)
        return ERR_CANNOT_CANCEL;
    o->pub.orderStatus = OS_CANCELED;
    POST(orderFlag == ORDF_EXEC ? s->spi.onCancelExecOrder : s->spi.onCancelOrder, CB_INT_PTR, 0, 0, o);
    combine(s);
    account_changed(s);
    return deliver(0);
}

int CXTFCancelOrder(void *order, int instanceID)
{
    return cancel(order, ORDF_NORMAL, instanceID);
}

char CXTFGetOptionsExecResult(const void *order)
{
    return ((const Order *)order)->execResult;
}

int CXTFInsertExecOrder(CXTFExecOrder in, int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s || !s->loggedIn)
        return ERR_NOT_LOGGED_IN;
    if (s->orderCount == MAX_ORDERS)
        return ERR_FULL;
    const Instrument *ins = find_instrument(in.instrumentID);
    Order *o = new_order(s, in.localOrderID, ins);
    o->pub.direction = D_BUY;
    o->pub.offsetFlag = in.offsetFlag;
    o->pub.orderFlag = ORDF_EXEC;
    o->pub.orderType = in.isSelfClose ? OT_SELF_CLOSE : OT_NOT_SELF_CLOSE;
    o->pub.orderVolume = in.volume;
    o->execResult = '0';
    Position *p = ins && ins->pub.optionsType != OPT_NONE ? find_position(s, (int)(ins - g_instruments), D_BUY) : NULL;
    int err = !ins ? ERR_UNKNOWN_INSTRUMENT : in.volume == 0 ? ERR_VOLUME : (int)in.volume > available(s, p) ? ERR_NO_EXEC_POSITION : 0;
    o->pub.orderStatus = err ? OS_REJECTED : OS_ACCEPTED;
    if (!err)
        o->position = (int)(p - s->positions) + 1;
    POST(s->spi.onExecOrder, CB_INT_PTR, err, 0, o);
    account_changed(s);
    return deliver(0);
}

int CXTFCancelExecOrder(void *order, int instanceID)
{
    return cancel(order, ORDF_EXEC, instanceID);
}

int CXTFInsertQuote(CXTFInputQuote in, int instanceID)
{
    Instance *s = instance(instanceID);
    if (!s || !s->loggedIn)
        return ERR_NOT_LOGGED_IN;
    if (s->quoteCount == MAX_QUOTES)
        return ERR_FULL;
    const Instrument *ins = find_instrument(in.instrumentID);
    Quote *q = &s->quotes[s->quoteCount++];
    memset(q, 0, sizeof(*q));
    /* The quote takes system order ID n, its bid and ask orders n + 1 and n + 2. */
    q->pub.sysOrderID = s->lastSysOrderID + 1;
    s->lastSysOrderID += 3;
    q->pub.localOrderID = in.localOrderID;
    q->pub.bidOffsetFlag = in.bidOffsetFlag;
    q->pub.bidPrice = in.bidPrice;
    q->pub.bidVolume = in.bidVolume;
    q->pub.askOffsetFlag = in.askOffsetFlag;
    q->pub.askPrice = in.askPrice;
    q->pub.askVolume = in.askVolume;
    q->inst = ins ? (int)(ins - g_instruments) : -1;
    if (in.localOrderID > s->account.lastLocalOrderID)
        s->account.lastLocalOrderID = in.localOrderID;
    Position *target;
    int err = check(s, ins, D_BUY, in.bidOffsetFlag, in.bidPrice, in.bidVolume, &target);
    if (!err)
        err = check(s, ins, D_SELL, in.askOffsetFlag, in.askPrice, in.askVolume, &target);
    q->pub.orderStatus = err ? OS_REJECTED : OS_ACCEPTED;
    POST(s->spi.onQuote, CB_INT_PTR, err, 0, q);
    return deliver(0);
}

int CXTFCancelQuote(void *quote, int instanceID)
{
    Instance *s = instance(instanceID);
    Quote *q = (Quote *)quote;
    if (!s || q < s->quotes || q >= s->quotes + s->quoteCount || q->pub.orderStatus != OS_ACCEPTED)
        return ERR_CANNOT_CANCEL;
    q->pub.orderStatus = OS_CANCELED;
    POST(s->spi.onCancelQuote, CB_INT_PTR, 0, 0, q);
    return deliver(0);
}

const void *CXTFGetInstrumentByQuote(const void *quote)
{
    int inst = ((const Quote *)quote)->inst;
    return inst >= 0 ? &g_instruments[inst].pub : NULL;
}

/* Positions, their details and the combination position. */

static Instance *owner_of_account(const void *account)
{
    for (int i = 0; i < MAX_INSTANCES; ++i)
        if (&g_instances[i].account == account)
            return &g_instances[i];
    return NULL;
}

int CXTFGetPositionCount(const void *account)
{
    Instance *s = owner_of_account(account);
    return s ? s->positionCount : 0;
}

const void *CXTFGetPosition(int pos, const void *account)
{
    Instance *s = owner_of_account(account);
    return (s && pos >= 0 && pos < s->positionCount) ? &s->positions[pos] : NULL;
}

const void *CXTFGetInstrumentByPosition(const void *position)
{
    return &g_instruments[((const Position *)position)->inst].pub;
}

int CXTFGetAvailablePosition(const void *position)
{
    const Position *p = position;
    return available(&g_instances[p->owner], p);
}

/* Volume-weighted price of the open details. */
double CXTFGetOpenPrice(const void *position)
{
    const Position *p = position;
    double amount = 0;
    int volume = 0;
    for (int j = 0; j < p->detailCount; ++j) {
        amount += p->details[j].openPrice * p->details[j].remainingVolume;
        volume += p->details[j].remainingVolume;
    }
    return volume ? amount / volume : 0;
}

int CXTFGetPositionDetailCount(const void *position)
{
    return ((const Position *)position)->detailCount;
}

const void *CXTFGetPositionDetail(int pos, const void *position)
{
    const Position *p = position;
    return (pos >= 0 && pos < p->detailCount) ? &p->details[pos] : NULL;
}

/* Every detail is of this session, so none is yesterday's. */
unsigned char CXTFIsHistory(const void *positionDetail)
{
    (void)positionDetail;
    return 0;
}

int CXTFGetCombPositionCount(const void *account)
{
    return owner_of_account(account) ? 1 : 0;
}

const void *CXTFGetCombPositionByAccount(int pos, const void *account)
{
    Instance *s = owner_of_account(account);
    return (s && pos == 0) ? &s->combPosition : NULL;
}

const void *CXTFGetCombInstrumentByCombPosition(const void *combPosition)
{
    (void)combPosition;
    return &g_comb;
}
