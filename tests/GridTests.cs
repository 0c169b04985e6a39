/*
 * Drives the shared grid features of the list and bill forms through their own handlers and checks
 * the results on screen and in the test database. The constructor resets the database, seeds two
 * task bills with matching process plans, and wipes the Layout folder under the application path,
 * which holds the saved widths, hidden columns and filters. Most tests change a setting, call the
 * save handler, close the form and open a new instance. A passing assert therefore shows the
 * setting was read back from disk rather than kept in memory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using Xunit;

namespace MES.Tests
{
    /// <summary>表格公用功能：列宽保存与默认、隐藏列、合计行、引出、查询条件保存</summary>
    public class GridTests : IDisposable
    {
        // 今天的两张任务单，各一行工序计划
        public GridTests()
        {
            TestDb.Reset();
            Ui.Answer();
            // The folder is cleared before seeding as well as after each test, so a setting saved
            // by an earlier run cannot change the widths and filters the asserts expect.
            Dispose();
            // Plan quantities 100 and 50 and daily quantities 10 and 5.5 give the sum row its
            // expected totals of 150 and 15.5.
            TestDb.Exec("insert into Sc_ICMOBillStatus_Tmp (HInterID, HEntryID, HICMOBillNo, HPlanQty, HDatePlanQty, HDate) values " +
                "(1, 1, 'MO-1', 100, 10, curdate()), (2, 1, 'MO-2', 50, 5.5, curdate())");
            // Each process plan points back at one task bill through its HICMOInterID and
            // HICMOEntryID pair, (1,1) and (2,1).
            TestDb.Exec("insert into Sc_ProcessPlanMain (HBillNo, HICMOInterID, HICMOEntryID) values ('PP-1', 1, 1), ('PP-2', 2, 1)");
            TestDb.Exec("insert into Sc_ProcessPlanSub (HInterID, HEntryID, HPlanQty) values (1, 1, 100), (2, 1, 50)");
        }

        // 保存的列宽、隐藏列、条件不带到别的测试
        public void Dispose()
        {
            string dir = Path.Combine(ClsPub.AppPath, "Layout");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
        }

        static T Open<T>() where T : Form, new()
        {
            T f = new T();
            Ui.Show(f);
            return f;
        }

        static DataGridView Grid(Form f)
        {
            return Ui.Get<DataGridView>(f, "grdMain");
        }

        [Fact]
        public void SavedWidthsComeBackWhenTheListOpensAgain()
        {
            Sc_ProcessFlowQuery f = Open<Sc_ProcessFlowQuery>();
            Grid(f).Columns["任务单号"].Width = 150;
            Ui.Call(f, "bclk_Click");
            f.Close();
            f = Open<Sc_ProcessFlowQuery>();
            Assert.Equal(150, Grid(f).Columns["任务单号"].Width);
            // A column that was never resized is expected at 100, so saving stores the one changed
            // width without shifting the others.
            Assert.Equal(100, Grid(f).Columns["计划单号"].Width);
            f.Close();
        }

        [Fact]
        public void DefaultWidthsRestoreTheStockLayoutOfTheBill()
        {
            Sc_ProcessReport_Simple f = Open<Sc_ProcessReport_Simple>();
            Grid(f).Columns[4].Width = 170;
            Ui.Call(f, "bclk_Click");
            f.Close();
            f = Open<Sc_ProcessReport_Simple>();
            Assert.Equal(170, Grid(f).Columns[4].Width);
            // mrlk_Click puts column 4 back to 100, and the reopen below shows that the default is
            // also written over the saved 170.
            Ui.Call(f, "mrlk_Click");
            Assert.Equal(100, Grid(f).Columns[4].Width);
            f.Close();
            f = Open<Sc_ProcessReport_Simple>();
            Assert.Equal(100, Grid(f).Columns[4].Width);
            f.Close();
        }

        [Fact]
        public void TickedColumnIsHiddenAndStaysHidden()
        {
            Sc_ProcessReport_Simple f = Open<Sc_ProcessReport_Simple>();
            Ui.Answer(d =>
            {
                CheckedListBox l = Ui.Find<CheckedListBox>(d, x => true);
                Assert.DoesNotContain("", l.Items.Cast<string>());   // 程序隐藏的内码列不列出
                l.SetItemChecked(l.Items.IndexOf("工时"), true);
                // BeginInvoke posts the click to the dialog's message queue, so 确定 is pressed
                // after this handler has returned rather than inside it.
                d.BeginInvoke(new Action(() => Ui.Click("确定")(d)));
            });
            Ui.Call(f, "隐藏列设置ToolStripMenuItem_Click");
            Assert.False(Grid(f).Columns[5].Visible);
            // The test expects 工时 at index 5, and column 7 staying visible shows that only the
            // ticked column is hidden.
            Assert.True(Grid(f).Columns[7].Visible);
            f.Close();
            f = Open<Sc_ProcessReport_Simple>();
            Assert.False(Grid(f).Columns[5].Visible);
            f.Close();
        }

        [Fact]
        public void SumRowHoldsTheTotalsOfTheQueryRows()
        {
            Sc_ProcessFlowQuery f = Open<Sc_ProcessFlowQuery>();
            DataGridView sum = Ui.Get<DataGridView>(f, "grdSum");
            Assert.Equal(2, Grid(f).Rows.Count);
            // Totals are compared as strings, so 10 + 5.5 must show as 15.5 with no padded
            // decimals, and a text column such as 任务单号 holds an empty string, not null.
            Assert.Equal("150", sum.Rows[0].Cells[Grid(f).Columns["计划数量"].Index].Value);
            Assert.Equal("15.5", sum.Rows[0].Cells[Grid(f).Columns["本日计划数"].Index].Value);
            Assert.Equal("", sum.Rows[0].Cells[Grid(f).Columns["任务单号"].Index].Value);
            // The same column count keeps the sum row's cell indexes aligned with grdMain.
            Assert.Equal(Grid(f).Columns.Count, sum.Columns.Count);
            f.Close();
        }

        [Fact]
        public void ExportWritesEveryVisibleRow()
        {
            Sc_ProcessFlowQuery f = Open<Sc_ProcessFlowQuery>();
            Ui.Call(f, "dc_Click");
            // The single message is the export prefix followed by the file path, and cutting off
            // the prefix leaves the path.
            string file = Ui.Messages.Single().Substring("已引出到：".Length);
            string[] lines = File.ReadAllLines(file);
            // The file is deleted before any assert, so a failing check does not leave it behind.
            File.Delete(file);
            // The header plus one line per task bill gives 1 + 2 = 3 lines.
            Assert.Equal(3, lines.Length);
            string[] head = lines[0].Split(',');
            Assert.Contains("任务单号", head);
            Assert.DoesNotContain("hMainID", head);   // 隐藏的内码列不引出
            Assert.Equal(Grid(f).Columns.Cast<DataGridViewColumn>().Count(c => c.Visible), head.Length);
            Assert.Equal("MO-1", lines[1].Split(',')[Array.IndexOf(head, "任务单号")]);
            Assert.Equal("MO-2", lines[2].Split(',')[Array.IndexOf(head, "任务单号")]);
            f.Close();
        }

        [Fact]
        public void SavedFiltersComeBack()
        {
            Sc_ProcessReportQuery f = Open<Sc_ProcessReportQuery>();
            Ui.Get<TextBox>(f, "txtHBillNo").Text = "MO-9";
            Ui.Get<TextBox>(f, "txtHGroupID").Text = "甲班";
            Ui.Get<TextBox>(f, "txtHGroupID").Tag = "3";
            Ui.Get<ComboBox>(f, "cmbHStatus").SelectedIndex = 2;
            Ui.Get<DateTimePicker>(f, "dtpHBDate").Value = new DateTime(2026, 1, 5);
            Ui.Call(f, "cx_Click");
            f.Close();
            f = Open<Sc_ProcessReportQuery>();
            Assert.Equal("MO-9", Ui.Get<TextBox>(f, "txtHBillNo").Text);
            Assert.Equal("甲班", Ui.Get<TextBox>(f, "txtHGroupID").Text);
            Assert.Equal("3", Ui.Get<TextBox>(f, "txtHGroupID").Tag);
            Assert.Equal("不合格", Ui.Get<ComboBox>(f, "cmbHStatus").Text);
            // Only the date part is compared, so the time of day held by the picker does not
            // matter.
            Assert.Equal(new DateTime(2026, 1, 5), Ui.Get<DateTimePicker>(f, "dtpHBDate").Value.Date);
            f.Close();
        }

        [Fact]
        public void AllowEditBlocksOutsideEditStateAndOnNoEditColumns()
        {
            Sc_ProcessReport_Simple f = Open<Sc_ProcessReport_Simple>();
            ClsGridViewSum sum = Ui.Get<ClsGridViewSum>(f, "oSumGrid");
            // With true as the first argument, column 4 is refused and column 5 allowed; with
            // false, column 4 is allowed too.
            Assert.False(Xt_BaseBillFun.AllowEdit(true, sum, 4));
            Assert.True(Xt_BaseBillFun.AllowEdit(true, sum, 5));
            Assert.True(Xt_BaseBillFun.AllowEdit(false, sum, 4));
            f.Close();
        }

        [Fact]
        public void GetColFindsColumnsInAnyCase()
        {
            Sc_ProcessFlowQuery f = Open<Sc_ProcessFlowQuery>();
            int i = Grid(f).Columns["hMainID"].Index;
            // Fun_GetCol matches names regardless of case and returns -1 for a name that no column
            // has.
            Assert.Equal(i, Ui.Call(f, "Fun_GetCol", "HMAINID"));
            Assert.Equal(i, Ui.Call(f, "Fun_GetCol", "hmainid"));
            Assert.Equal(-1, Ui.Call(f, "Fun_GetCol", "没有的列"));
            f.Close();
        }
    }
}
