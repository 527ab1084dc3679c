using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALVOVIA;
using CALVOVIA.CAPI;
using CALVOVIA.Model;
using CALVOVIA.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALVOVIA.Tests
{
    /// <summary>
    /// The forms and the API manager joined by Program.Join, as the program joins them, over the
    /// stand-in library.
    /// </summary>
    public sealed class Session : IDisposable
    {
        public readonly LoginInfoModel LoginInfo;
        public readonly AccountForm AccountForm = new AccountForm();
        public readonly MoreConfigForm MoreConfigForm;
        public readonly LoginForm LoginForm = new LoginForm();
        public readonly MainForm MainForm = new MainForm();
        public readonly CXTFApiManager Manager;

        public Session()
        {
            var loginInfo = new LoginInfoModel();
            MoreConfigForm = new MoreConfigForm(ref loginInfo);
            LoginInfo = loginInfo;
            Manager = Program.Join(AccountForm, MoreConfigForm, LoginForm, MainForm);
        }

        public void Login(string account, string password)
        {
            LoginForm.Show();
            Find<TextBox>(LoginForm, "accountTextBox").Text = account;
            Find<TextBox>(LoginForm, "passwordTextBox").Text = password;
            Click(LoginForm, "loginButton");
        }

        /// <summary>
        /// Logs in and shows the main window, as Program does after the login dialog's OK.
        /// </summary>
        public Session Open()
        {
            Login("8001", "secret");
            Assert.Equal(DialogResult.OK, LoginForm.DialogResult);
            LoginForm.Hide();
            MainForm.Show();
            return this;
        }

        /// <summary>
        /// Brings the grid's tab to the front, as a user would to read it.
        /// </summary>
        public DataGridView Grid(string name)
        {
            var grid = Find<DataGridView>(MainForm, name);
            var page = (TabPage)grid.Parent;
            ((TabControl)page.Parent).SelectedTab = page;
            return grid;
        }

        /// <summary>
        /// The texts that a grid column shows, top to bottom.
        /// </summary>
        public static string[] Column(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].FormattedValue)).ToArray();
        }

        public static void SelectRow(DataGridView grid, string column, string text)
        {
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[column].FormattedValue) == text).Cells[column];
        }

        public string Figure(string name)
        {
            return Find<TextBox>(MainForm, name + "TextBox").Text;
        }

        /// <summary>
        /// Fills the order entry and clicks 下单, then lets the timer's work run.
        /// </summary>
        public void Order(string instrument, string direction, string offset, decimal price, int volume)
        {
            Find<ComboBox>(MainForm, "instrumentComboBox").SelectedItem = instrument;
            Find<ComboBox>(MainForm, "directionComboBox").SelectedItem = direction;
            Find<ComboBox>(MainForm, "offsetComboBox").SelectedItem = offset;
            Find<NumericUpDown>(MainForm, "priceNumericUpDown").Value = price;
            Find<NumericUpDown>(MainForm, "volumeNumericUpDown").Value = volume;
            Click(MainForm, "insertOrderButton");
            MainForm.SyncData();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static void Click(Control root, string buttonName)
        {
            Find<Button>(root, buttonName).PerformClick();
        }

        /// <summary>
        /// Runs act on the next open form that match accepts, from inside the modal loop of the
        /// dialog that the caller opens next. act must close that form.
        /// </summary>
        public static void OnDialog(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            OnDialog(f => f is T, f => act((T)f));
        }

        /// <summary>
        /// The text of a message box, from Mono's MessageBoxForm.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(messageBox);
        }

        public void Dispose()
        {
            MainForm.Close();
            Manager.ReleaseWF();
            foreach (Form form in new Form[] { MainForm, LoginForm, MoreConfigForm, AccountForm })
            {
                form.Dispose();
            }
        }
    }
}
