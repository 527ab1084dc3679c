/*
 * Drives option exercise and quoting through the main window of a Session, then checks what the
 * exec, position and quote grids show after each step. The Exec and Quote helpers fill the inputs,
 * click the button and call SyncData, so each assertion reads grids that already hold the
 * responses. Exec queues its dialog handler with OnDialog before clicking execButton, because the
 * exec dialog is modal and the handler must already be polling when the click blocks.
 */
using System.Windows.Forms;
using CALVOVIA.View;
using Xunit;
using static CALVOVIA.Tests.Session;

namespace CALVOVIA.Tests
{
    public class ExecAndQuoteTests
    {
        private static void Exec(Session s, int volume, bool selfClose, int maxVolume = -1)
        {
            // The position row is selected first because the dialog takes its instrument and
            // volume limit from that row; the first test checks both.
            SelectRow(s.Grid("positionDataGridView"), "InstrumentID", "cu2702C70000");
            OnDialog<OptionExecMessageBox>(box =>
            {
                // A maxVolume of -1, the default, leaves the limit the dialog chose. Any value of
                // zero or more replaces that limit.
                if (maxVolume >= 0)
                {
                    // The limit is raised before Value is written because NumericUpDown throws
                    // when Value exceeds Maximum. In the refusal test the position is 1 lot and
                    // the requested volume is 2.
                    box.SetMaxVolume(maxVolume);
                }
                Find<NumericUpDown>(box, "volumeNumericUpDown").Value = volume;
                Find<RadioButton>(box, selfClose ? "yesRadioButton" : "noRadioButton").Checked = true;
                Click(box, "okButton");
            });
            Click(s.MainForm, "execButton");
            // Without SyncData the exec grid would not yet show the response to the click.
            s.MainForm.SyncData();
        }

        [Fact]
        public void ExecOnALongCallHoldsItsVolumeUntilCancelled()
        {
            using (var s = new Session().Open())
            {
                s.Order("cu2702C70000", "买", "开仓", 1600, 3);
                string instrument = null;
                decimal maxVolume = 0;
                SelectRow(s.Grid("positionDataGridView"), "InstrumentID", "cu2702C70000");
                OnDialog<OptionExecMessageBox>(box =>
                {
                    instrument = box.GetInstrument();
                    maxVolume = Find<NumericUpDown>(box, "volumeNumericUpDown").Maximum;
                    box.Close();
                });
                Click(s.MainForm, "execButton");
                Assert.Equal("cu2702C70000", instrument);
                // The dialog caps the volume at the whole 3-lot position.
                Assert.Equal(3, maxVolume);

                // Exercising 2 of 3 lots without self-close holds those 2, so AvailablePosition
                // drops to 1. Cancelling the exec returns it to 3.
                Exec(s, 2, false);
                var execs = s.Grid("optionExecOrderDataGridView");
                Assert.Equal(new[] { "否" }, Column(execs, "OptionOrderType"));
                Assert.Equal(new[] { "行权" }, Column(execs, "OptionOrderFlag"));
                Assert.Equal(new[] { "未执行" }, Column(execs, "OptionExecResult"));
                Assert.Equal(new[] { "已报入" }, Column(execs, "OrderStatus"));
                Assert.Equal(new[] { "2" }, Column(execs, "OrderVolume"));
                Assert.Equal(new[] { "1" }, Column(s.Grid("positionDataGridView"), "AvailablePosition"));

                SelectRow(s.Grid("optionExecOrderDataGridView"), "InstrumentID", "cu2702C70000");
                Click(s.MainForm, "cancelExecButton");
                s.MainForm.SyncData();
                Assert.Equal(new[] { "已撤单" }, Column(s.Grid("optionExecOrderDataGridView"), "OrderStatus"));
                Assert.Equal(new[] { "3" }, Column(s.Grid("positionDataGridView"), "AvailablePosition"));
            }
        }

        [Fact]
        public void ExecOverTheAvailableIsRefusedWithItsMessage()
        {
            using (var s = new Session().Open())
            {
                s.Order("cu2702C70000", "买", "开仓", 1600, 1);
                // A dialog opened before the position shrank still offers the old volume.
                Exec(s, 2, true, maxVolume: 5);
                var execs = s.Grid("optionExecOrderDataGridView");
                Assert.Equal(new[] { "已拒绝" }, Column(execs, "OrderStatus"));
                Assert.Equal(new[] { "可行权仓位不足" }, Column(execs, "ErrorMsg"));
                // Passing selfClose true shows 是 here, where the false call in the other test
                // shows 否.
                Assert.Equal(new[] { "是" }, Column(execs, "OptionOrderType"));
            }
        }

        private static void Quote(Session s, decimal bidPrice, decimal askPrice)
        {
            Find<ComboBox>(s.MainForm, "quoteInstrumentComboBox").SelectedItem = "cu2702C70000";
            Find<NumericUpDown>(s.MainForm, "bidPriceNumericUpDown").Value = bidPrice;
            Find<NumericUpDown>(s.MainForm, "askPriceNumericUpDown").Value = askPrice;
            s.Grid("quoteDataGridView");
            Click(s.MainForm, "insertQuoteButton");
            s.MainForm.SyncData();
        }

        [Fact]
        public void QuoteWithBothSidesRestsUntilCancelledAndOneOutsideTheLimitsShowsItsError()
        {
            using (var s = new Session().Open())
            {
                Quote(s, 1000, 1100);
                var quotes = s.Grid("quoteDataGridView");
                Assert.Equal(new[] { "已报入" }, Column(quotes, "OrderStatus"));
                Assert.Equal(new[] { "1000" }, Column(quotes, "BidPrice"));
                Assert.Equal(new[] { "1100" }, Column(quotes, "AskPrice"));
                // The quote row takes system order ID 1 and its bid and ask sides take 2 and 3.
                // That is why the cancel selects SysOrderID 1.
                Assert.Equal(new[] { "2" }, Column(quotes, "BidSysOrderID"));
                Assert.Equal(new[] { "3" }, Column(quotes, "AskSysOrderID"));

                SelectRow(quotes, "SysOrderID", "1");
                Click(s.MainForm, "cancelQuoteButton");
                s.MainForm.SyncData();
                Assert.Equal(new[] { "已撤单" }, Column(quotes, "OrderStatus"));

                // An ask of 5000 is outside the price limits. Row 0 is read, so the rejected new
                // quote is expected above the cancelled one.
                Quote(s, 1000, 5000);
                Assert.Equal("价格超出涨跌停板", Column(quotes, "ErrorMsg")[0]);
                Assert.Equal("已拒绝", Column(quotes, "OrderStatus")[0]);
            }
        }
    }
}
