/*
 * Checks how trades change the position, position detail and combined-position grids. It covers
 * opening and partly closing a future, a resting close holding lots back, and option spread legs
 * that combine and split depending on LoginInfo.EnableComb.
 */
using Xunit;
using static CALVOVIA.Tests.Session;

namespace CALVOVIA.Tests
{
    public class PositionTests
    {
        [Fact]
        public void TradedBuyShowsInPositionsAndDetailsAndAPartialCloseLowersBoth()
        {
            using (var s = new Session().Open())
            {
                s.Order("cu2702", "买", "开仓", 70000, 3);
                var positions = s.Grid("positionDataGridView");
                Assert.Equal(new[] { "3" }, Column(positions, "Position"));
                Assert.Equal(new[] { "3" }, Column(positions, "TodayPosition"));
                Assert.Equal(new[] { "3" }, Column(positions, "AvailablePosition"));
                Assert.Equal(new[] { "70000" }, Column(positions, "OpenPrice"));
                // Margin is 10% of 70000 × 3 lots × 5 = 105000.
                Assert.Equal(new[] { "105000" }, Column(positions, "Margin"));
                Assert.Equal(new[] { "SHFE" }, Column(positions, "Exchange"));
                var details = s.Grid("positionDetailDataGridView");
                Assert.Equal(new[] { "1" }, Column(details, "OpenTradeID"));
                Assert.Equal(new[] { "3" }, Column(details, "RemainingVolume"));

                s.Order("cu2702", "卖", "平今", 69000, 1);
                Assert.Equal(new[] { "2" }, Column(positions, "Position"));
                Assert.Equal(new[] { "2" }, Column(positions, "AvailablePosition"));
                Assert.Equal(new[] { "2" }, Column(details, "RemainingVolume"));
                // Closing 1 lot at 69000 against an open at 70000 gives (69000 − 70000) × 1 × 5 =
                // −5000.
                Assert.Equal("-5000", s.Figure("CloseProfit"));
            }
        }

        [Fact]
        public void RestingCloseHoldsItsLotsAndACloseOverTheAvailableIsRejected()
        {
            using (var s = new Session().Open())
            {
                s.Order("cu2702", "买", "开仓", 70000, 2);
                // A sell at 75000 above the middle does not trade, and its resting close holds 1
                // of the 2 lots.
                s.Order("cu2702", "卖", "平今", 75000, 1);
                Assert.Equal(new[] { "1" }, Column(s.Grid("positionDataGridView"), "AvailablePosition"));

                // Only 1 lot is still free, so closing 2 is refused. Row 0 is the newest order.
                s.Order("cu2702", "卖", "平今", 75000, 2);
                var orders = s.Grid("orderDataGridView");
                Assert.Equal("已拒绝", Column(orders, "OrderStatus")[0]);
                Assert.Equal("可平仓位不足", Column(orders, "ErrorMsg")[0]);
            }
        }

        [Fact]
        public void SpreadLegsCombineAndACloseThatNeedsThemSplitsTheCombination()
        {
            using (var s = new Session().Open())
            {
                s.Order("cu2702C70000", "买", "开仓", 1600, 2);
                s.Order("cu2702C72000", "卖", "开仓", 1000, 1);
                var combs = s.Grid("combPositionDataGridView");
                Assert.Equal(new[] { "cu2702C70000&cu2702C72000" }, Column(combs, "CombInstrumentID"));
                Assert.Equal(new[] { "1" }, Column(combs, "CombPosition"));
                var positions = s.Grid("positionDataGridView");
                // With 2 long and 1 short leg, 1 lot of each goes into the combination, leaving
                // 2−1 = 1 and 1−1 = 0 available.
                Assert.Equal(new[] { "1", "0" }, Column(positions, "AvailablePosition"));

                // Closing both long lots needs the combined lot, so the combination is split and
                // the short leg's lot becomes available again.
                s.Order("cu2702C70000", "卖", "平今", 1400, 2);
                Assert.Empty(Column(s.Grid("combPositionDataGridView"), "CombPosition"));
                Assert.Equal(new[] { "0", "1" }, Column(s.Grid("positionDataGridView"), "AvailablePosition"));
            }
        }

        [Fact]
        public void WithAutoCombineOffTheLegsStayApart()
        {
            using (var s = new Session())
            {
                // EnableComb is set before Open so that the login carries it.
                s.LoginInfo.EnableComb = false;
                s.Open();
                s.Order("cu2702C70000", "买", "开仓", 1600, 1);
                s.Order("cu2702C72000", "卖", "开仓", 1000, 1);
                Assert.Empty(Column(s.Grid("combPositionDataGridView"), "CombPosition"));
                Assert.Equal(new[] { "1", "1" }, Column(s.Grid("positionDataGridView"), "AvailablePosition"));
            }
        }
    }
}
