/*
 * Checks basic trading through the main window. It covers the instrument list and trading day
 * after login, crossing orders trading and their effect on commission, margin, premium, balance
 * and available, a resting order and its cancel, a price-limit rejection, and the trade export
 * file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static CALVOVIA.Tests.Session;

namespace CALVOVIA.Tests
{
    public class TradingTests
    {
        [Fact]
        public void MainWindowShowsInstrumentsAndTradingDay()
        {
            using (var s = new Session().Open())
            {
                // Sorting makes the check independent of grid row order. Ordinal order puts
                // uppercase IF2701 before the lowercase cu codes.
                var instruments = Column(s.Grid("instrumentDataGridView"), "instrumentID").OrderBy(i => i, StringComparer.Ordinal);
                Assert.Equal(new[] { "IF2701", "cu2702", "cu2702C70000", "cu2702C72000", "cu2702P70000" }, instruments);
                // The trading day is expected to be today's date as yyyyMMdd.
                Assert.Equal("交易日：" + DateTime.Now.ToString("yyyyMMdd"), Find<Label>(s.MainForm, "tradingDayLabel").Text);
            }
        }

        [Fact]
        public void CrossingBuysTradeAndTheAccountTakesCommissionMarginAndPremium()
        {
            using (var s = new Session().Open())
            {
                // Future: 2 lots at 70000, the middle of 60000..80000; 3 per lot, margin 10% of 70000 * 2 * 5.
                s.Order("cu2702", "买", "开仓", 70000, 2);
                Assert.Equal(new[] { "全部成交" }, Column(s.Grid("orderDataGridView"), "OrderStatus"));
                var trades = s.Grid("tradeDataGridView");
                Assert.Equal(new[] { "2" }, Column(trades, "TradeVolume"));
                Assert.Equal(new[] { "70000" }, Column(trades, "TradePrice"));
                // The worked figures are: commission 3 × 2 = 6, balance 1000000 − 6 = 999994, and
                // available 999994 − 70000 margin = 929994.
                Assert.Equal("6", s.Figure("Commission"));
                Assert.Equal("70000", s.Figure("Margin"));
                Assert.Equal("999994", s.Figure("Balance"));
                Assert.Equal("929994", s.Figure("Available"));

                // Long option: no margin, the premium 1502 * 5 is paid, 2 per lot.
                s.Order("cu2702C70000", "买", "开仓", 1502, 1);
                Assert.Equal(2, Column(trades, "TradeVolume").Length);
                // The premium is −1502 × 5 = −7510 and commission rises 6 + 2 = 8. The balance
                // becomes 999994 − 7510 − 2 = 992482.
                Assert.Equal("-7510", s.Figure("Premium"));
                Assert.Equal("70000", s.Figure("Margin"));
                Assert.Equal("8", s.Figure("Commission"));
                Assert.Equal("992482", s.Figure("Balance"));
            }
        }

        [Fact]
        public void BuyBelowTheMiddleRestsUntilCancelled()
        {
            using (var s = new Session().Open())
            {
                // 65000 is below the middle of 60000..80000, so the order rests. It freezes 10% ×
                // 65000 × 1 × 5 = 32500.
                s.Order("cu2702", "买", "开仓", 65000, 1);
                var unTraded = s.Grid("unTradedDataGridView");
                Assert.Equal(new[] { "已报入" }, Column(unTraded, "OrderStatus"));
                Assert.Equal("32500", s.Figure("FrozenMargin"));

                SelectRow(unTraded, "InstrumentID", "cu2702");
                Click(s.MainForm, "cancelOrderButton");
                s.MainForm.SyncData();
                // The same grid object, read again after the cancel, is now empty. Frozen margin
                // returns to 0.
                Assert.Empty(Column(unTraded, "OrderStatus"));
                Assert.Equal(new[] { "已撤单" }, Column(s.Grid("orderDataGridView"), "OrderStatus"));
                Assert.Equal("0", s.Figure("FrozenMargin"));
                Assert.Empty(Column(s.Grid("tradeDataGridView"), "TradeID"));
            }
        }

        [Fact]
        public void OrderOutsideTheLimitsShowsRejectedWithItsMessage()
        {
            using (var s = new Session().Open())
            {
                // 90000 is above the 80000 upper limit.
                s.Order("cu2702", "买", "开仓", 90000, 1);
                var orders = s.Grid("orderDataGridView");
                Assert.Equal(new[] { "已拒绝" }, Column(orders, "OrderStatus"));
                Assert.Equal(new[] { "价格超出涨跌停板" }, Column(orders, "ErrorMsg"));
                Assert.Empty(Column(s.Grid("unTradedDataGridView"), "OrderStatus"));
            }
        }

        [Fact]
        public void ExportWritesOneLinePerTradeUnderTheGridHeaders()
        {
            using (var s = new Session().Open())
            {
                s.Order("cu2702", "买", "开仓", 71000, 1);
                s.Order("IF2701", "卖", "开仓", 3900, 2);
                var file = Path.GetTempFileName();
                s.MainForm.ExportTrades(file);
                var lines = File.ReadAllLines(file);
                // The temporary file is deleted as soon as it has been read.
                File.Delete(file);

                Assert.Equal("成交编号,合约,买卖,成交时间,报单编号,开平,成交价,成交量,报单标志", lines[0]);
                // The file holds the header line plus one line per trade, 3 lines in all.
                Assert.Equal(3, lines.Length);
                // Contains is used because trade line order is not fixed. StartsWith and EndsWith
                // skip the trade-time column, which varies from run to run.
                Assert.Contains(lines, l => l.StartsWith("2,IF2701,卖,") && l.EndsWith(",2,开仓,3900,2,普通"));
                Assert.Contains(lines, l => l.StartsWith("1,cu2702,买,") && l.EndsWith(",1,开仓,71000,1,普通"));
            }
        }
    }
}
