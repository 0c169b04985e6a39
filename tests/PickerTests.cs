/*
 * Exercises the shared picker dialog opened from form buttons and from a view class. Pick builds
 * the answer for that dialog: it finds the dialog's grid, runs an optional check on it, selects
 * row i and presses 确定. The tests register that answer with Ui.Answer before calling the button
 * handler that opens the picker. Each test seeds only the base data it needs, on top of the
 * database reset done in the constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MES.Tests
{
    /// <summary>
    /// Pickers and base data: the shared picker opened from the forms' buttons.
    /// </summary>
    public class PickerTests
    {
        public PickerTests()
        {
            TestDb.Reset();
        }

        /// <summary>An answer that picks row i of the picker's list and clicks 确定.</summary>
        static Action<Form> Pick(int i, Action<DataGridView> check = null)
        {
            return f =>
            {
                DataGridView g = Ui.Find<DataGridView>(f, x => true);
                if (check != null)
                    check(g);
                // A DataGridView rejects a hidden cell as CurrentCell, so the first visible cell
                // of the row is used.
                g.CurrentCell = g.Rows[i].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Ui.Click("确定")(f);
            };
        }

        static Sc_ProcessReport_Simple OpenReport()
        {
            Sc_ProcessReport_Simple frm = new Sc_ProcessReport_Simple();
            Ui.Show(frm);
            return frm;
        }

        [Fact]
        public void PickFillsTextAndIdAndCancelClearsBoth()
        {
            TestDb.Exec("insert into Gy_Department (HNumber, HName) values ('01', '一车间'), ('02', '二车间')");
            TestDb.Exec("insert into Gy_Supplier (HNumber, HName) values ('S1', '外协厂')");
            Sc_ProcessReport_Simple frm = OpenReport();
            TextBox dept = Ui.Get<TextBox>(frm, "txtHDeptID"), sup = Ui.Get<TextBox>(frm, "txtHSupID");
            Assert.Equal(new[] { "工序计划单", "工序派工单", "手工录入" }, Ui.Get<ComboBox>(frm, "cmbHSourceBillType").Items.Cast<string>());

            // Row 1 is expected to be 二车间, the second of the two departments seeded above, and
            // only the 代码 and 名称 columns are visible.
            Ui.Answer(Pick(1, g => Assert.Equal(new[] { "代码", "名称" }, g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name))));
            Ui.Call(frm, "cmdHDeptID_Click");
            Assert.Equal("二车间", dept.Text);
            // The tag holds the picked record's HItemID as a string, not its HNumber.
            Assert.Equal(TestDb.Scalar("select HItemID from Gy_Department where HNumber='02'").ToString(), dept.Tag);

            Ui.Answer(Ui.Click("取消"));
            Ui.Call(frm, "cmdHDeptID_Click");
            // Cancelling empties the text and resets the tag to "0" rather than keeping the
            // earlier pick.
            Assert.Equal("", dept.Text);
            Assert.Equal("0", dept.Tag);

            Ui.Answer(Pick(0));
            Ui.Call(frm, "cmbHSupID_Click");
            Assert.Equal("外协厂", sup.Text);
            Assert.Equal(TestDb.Scalar("select HItemID from Gy_Supplier").ToString(), sup.Tag);
            frm.Close();
        }

        [Fact]
        public void ChoosingAProductFillsItsUnitAndTheStepPrice()
        {
            TestDb.Exec("insert into Gy_Unit (HNumber, HName) values ('U1', '件')");
            TestDb.Exec("insert into Gy_Material (HNumber, HName, HModel, HUnitID) values ('M1', '齿轮', 'Z-20', (select max(HItemID) from Gy_Unit))");
            TestDb.Exec("insert into Gy_Process (HNumber, HName) values ('P1', '车削')");
            // The cross join writes one price row for each material and process pair; with one of
            // each, that is a single price of 2.5.
            TestDb.Exec("insert into Gy_ProcPrice (HMaterID, HProcID, HPrice) select m.HItemID, p.HItemID, 2.5 from Gy_Material m, Gy_Process p");
            Sc_ProcessReport_Simple frm = OpenReport();
            Ui.Get<TextBox>(frm, "txtHQty").Text = "40";

            // The process is picked first so the product pick can find its step price, and 2.5 ×
            // 40 = 100 fills txtHMoney.
            Ui.Answer(Pick(0));
            Ui.Call(frm, "cmdHProcID_Click");
            Ui.Answer(Pick(0));
            Ui.Call(frm, "cmdHMaterID_Click");
            Assert.Equal("齿轮", Ui.Get<TextBox>(frm, "txtHMaterID").Text);
            Assert.Equal("Z-20", Ui.Get<TextBox>(frm, "txtHMaterModel").Text);
            Assert.Equal("件", Ui.Get<TextBox>(frm, "txtHUnitID").Text);
            Assert.Equal("2.5", Ui.Get<TextBox>(frm, "txtHProcPrice").Text);
            Assert.Equal("100", Ui.Get<TextBox>(frm, "txtHMoney").Text);
            frm.Close();
        }

        [Fact]
        public void WherePartNarrowsTheEmployees()
        {
            TestDb.Exec("insert into Gy_Employee (HNumber, HName, HDeptID) values ('E1', '张三', 1), ('E2', '李四', 2)");
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            oView.WherePart = "HDeptID=2";
            // With WherePart set to HDeptID=2, only 李四 reaches the picker, so the grid has one row
            // and picking row 0 fills oModel with that employee.
            Ui.Answer(Pick(0, g => Assert.Equal(1, g.Rows.Count)));
            Assert.True(oView.RefreshView());
            Assert.Equal("李四", oView.oModel.HName);
        }

        [Fact]
        public void UserPickerFillsTheInspector()
        {
            Sc_CheckRequest frm = new Sc_CheckRequest();
            Ui.Show(frm);
            Ui.Answer(Pick(0));
            Ui.Call(frm, "cmdHCheckMan_Click");
            // The test expects the first user after the reset to be admin, and the pick lands in
            // txtHMarker.
            Assert.Equal("admin", Ui.Get<TextBox>(frm, "txtHMarker").Text);
            frm.Close();
        }
    }
}
