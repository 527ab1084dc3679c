/*
 * Checks that clicking column headers sorts the order grids through the model's tables, and that
 * orders and updates arriving later land in the sorted table. It also checks that once a table
 * holds more than BaseModel.dataGridViewMaxSortCount rows, a sorted table returns to ID order
 * while known rows keep updating.
 */
using System.Windows.Forms;
using CALVOVIA.Model;
using Xunit;
using static CALVOVIA.Tests.Session;

namespace CALVOVIA.Tests
{
    public class SortTests
    {
        private static void ClickHeader(DataGridView grid, string column)
        {
            // Row index -1 marks the header row, and the arguments are those a left click on that
            // column would produce.
            var args = new DataGridViewCellMouseEventArgs(grid.Columns[column].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // OnColumnHeaderMouseClick is protected, so it is reached through reflection to run
            // the grid's own header-click handling.
            typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { args });
        }

        [Fact]
        public void HeaderClicksSortThroughTheModelAndLaterCallbacksLandInTheSortedTable()
        {
            using (var s = new Session().Open())
            {
                s.Order("cu2702", "买", "开仓", 65000, 1);
                s.Order("IF2701", "买", "开仓", 3700, 1);
                s.Order("cu2702", "买", "开仓", 66000, 1);
                var orders = s.Grid("orderDataGridView");
                // The first click sorts ascending and the second descending.
                ClickHeader(orders, "LocalOrderID");
                Assert.Equal(new[] { "1", "2", "3" }, Column(orders, "LocalOrderID"));
                ClickHeader(orders, "LocalOrderID");
                Assert.Equal(new[] { "3", "2", "1" }, Column(orders, "LocalOrderID"));

                var unTraded = s.Grid("unTradedDataGridView");
                ClickHeader(unTraded, "LocalOrderID");
                Assert.Equal(new[] { "1", "2", "3" }, Column(unTraded, "LocalOrderID"));

                s.Order("cu2702", "买", "开仓", 67000, 1);
                // The new order 4 is placed by each grid's current sort, on top in the descending
                // order grid and last in the ascending untraded grid.
                Assert.Equal(new[] { "4", "3", "2", "1" }, Column(s.Grid("orderDataGridView"), "LocalOrderID"));
                Assert.Equal(new[] { "1", "2", "3", "4" }, Column(s.Grid("unTradedDataGridView"), "LocalOrderID"));

                SelectRow(unTraded, "LocalOrderID", "2");
                Click(s.MainForm, "cancelOrderButton");
                s.MainForm.SyncData();
                // The cancelled order 2 leaves the untraded grid but stays in the order grid with
                // status 已撤单.
                Assert.Equal(new[] { "1", "3", "4" }, Column(s.Grid("unTradedDataGridView"), "LocalOrderID"));
                Assert.Equal(new[] { "已报入", "已报入", "已撤单", "已报入" }, Column(s.Grid("orderDataGridView"), "OrderStatus"));
                // The model table still has 4 rows, so the cancel updated the existing row instead
                // of adding one.
                Assert.Equal(4, s.MainForm.mOrderModel.mOrderDataTable.Rows.Count);
            }
        }

        [Fact]
        public void AtTheRowLimitASortedTableGoesBackToIdOrderAndKnownRowsStillUpdate()
        {
            var limit = BaseModel.dataGridViewMaxSortCount;
            // Lowering the static limit to 2 lets the third order cross it. The finally block
            // restores the limit because other tests share it.
            BaseModel.dataGridViewMaxSortCount = 2;
            try
            {
                using (var s = new Session().Open())
                {
                    s.Order("cu2702", "买", "开仓", 65000, 1);
                    s.Order("cu2702", "买", "开仓", 66000, 1);
                    ClickHeader(s.Grid("orderDataGridView"), "LocalOrderID");
                    ClickHeader(s.Grid("unTradedDataGridView"), "LocalOrderID");
                    s.Order("cu2702", "买", "开仓", 67000, 1);
                    SelectRow(s.Grid("unTradedDataGridView"), "LocalOrderID", "1");
                    Click(s.MainForm, "cancelOrderButton");
                    s.MainForm.SyncData();
                    // The rows read 3 then 2 instead of the ascending order set by the header
                    // click. The cancelled order 1 is listed last in the order grid.
                    Assert.Equal(new[] { "3", "2" }, Column(s.Grid("unTradedDataGridView"), "LocalOrderID"));
                    Assert.Equal(new[] { "已报入", "已报入", "已撤单" }, Column(s.Grid("orderDataGridView"), "OrderStatus"));
                }
            }
            finally
            {
                BaseModel.dataGridViewMaxSortCount = limit;
            }
        }
    }
}
