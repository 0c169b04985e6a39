/*
 * Walks Sc_ProcessReport_Simple through its bill life cycle by calling its toolbar and menu
 * handlers directly. It checks messages, button states, labels and rows in Sc_ProcessReportMain,
 * Sc_ProcessReportSub and Sc_ProcessReportCheckRequest. The constructor seeds one department,
 * group, unit, material, process, employee, supplier and price on a reset database, and Fill
 * relies on each of these getting id 1. OpenSaved gives most tests a bill that is already filled
 * and saved, so they start in the show state. Ui.Messages collects the message boxes in the order
 * they are shown, which lets tests compare refusal texts exactly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace MES.Tests
{
    // 生产快速汇报: new/save, edit, delete, audit, close, void, and the save rules
    public class ProcessReportTests
    {
        public ProcessReportTests()
        {
            TestDb.Reset();
            Ui.Answer();
            TestDb.Exec("insert into Gy_Department (HNumber,HName) values ('D01','一车间')");
            TestDb.Exec("insert into Gy_Group (HNumber,HName) values ('G01','甲班')");
            TestDb.Exec("insert into Gy_Unit (HNumber,HName) values ('U01','件')");
            TestDb.Exec("insert into Gy_Material (HNumber,HName,HModel,HUnitID) values ('M01','齿轮','Z20',1)");
            TestDb.Exec("insert into Gy_Process (HNumber,HName) values ('P01','车削')");
            TestDb.Exec("insert into Gy_Employee (HNumber,HName,HDeptID) values ('E01','张三',1)");
            TestDb.Exec("insert into Gy_Supplier (HNumber,HName) values ('S01','外协厂')");
            TestDb.Exec("insert into Gy_ProcPrice (HMaterID,HProcID,HPrice) values (1,1,2.5)");
        }

        static Sc_ProcessReport_Simple Open()
        {
            Sc_ProcessReport_Simple f = new Sc_ProcessReport_Simple();
            Ui.Show(f);
            return f;
        }

        static TextBox Box(Form f, string name)
        {
            return Ui.Get<TextBox>(f, name);
        }

        static string Label(Form f, string name)
        {
            return Ui.Get<Label>(f, name).Text;
        }

        // text first: an emptied text resets the tag
        static void Set(Form f, string name, string text, string tag = null)
        {
            Box(f, name).Text = text;
            if (tag != null)
                Box(f, name).Tag = tag;
        }

        // the header as the pickers leave it; the quantity is typed after the price, as on the form
        static void Fill(Form f)
        {
            Set(f, "txtHDeptID", "一车间", "1");
            Set(f, "txtHGroupID", "甲班", "1");
            Set(f, "txtHMaterID", "齿轮", "1");
            Set(f, "txtHUnitID", "件", "1");
            Set(f, "txtHProcID", "车削", "1");
            Set(f, "txtHEmpID", "张三", "1");
            Set(f, "txtHSupID", "外协厂", "1");
            Set(f, "txtHProcPrice", "2.5");
            Set(f, "txtHQty", "40");
            Set(f, "txtHMarker", "李检");
        }

        static Sc_ProcessReport_Simple OpenSaved()
        {
            Sc_ProcessReport_Simple f = Open();
            Fill(f);
            Ui.Call(f, "bc_Click");
            return f;
        }

        /// <summary>
        /// Reads a column or expression from the main table. col is pasted into the query text,
        /// which lets tests pass expressions such as concat(HChecker,'|',HBacker).
        /// </summary>
        static object Main(string col)
        {
            return TestDb.Scalar("select " + col + " from Sc_ProcessReportMain");
        }

        static int Count(string table)
        {
            return Convert.ToInt32(TestDb.Scalar("select count(*) from " + table));
        }

        static bool Enabled(Form f, string button)
        {
            return Ui.Get<ToolStripButton>(f, button).Enabled;
        }

        [Fact]
        public void NewBill_SavedShownAgain_QueuesCheckRequestByNewId()
        {
            Sc_ProcessReport_Simple f = Open();
            // A fresh database numbers the first bill HB000001.
            Assert.Equal("HB000001", Box(f, "txtHBillNo").Text);
            Fill(f);
            Ui.Get<DateTimePicker>(f, "dtpHDate").Value = new DateTime(2026, 3, 15);
            Ui.Call(f, "bc_Click");
            Assert.Contains("单据存盘完毕!单据号:HB000001", Ui.Messages);
            long id = Convert.ToInt64(Main("HInterID"));
            // year and period from the bill date
            Assert.Equal("HB000001,3714,2026,3,1,1,1,1,1,李检,admin", string.Join(",", TestDb.Query(
                "select HBillNo,HBillType,HYear,HPeriod,HDeptID,HGroupID,HMaterID,HUnitID,HSupID,HMarker,HMaker from Sc_ProcessReportMain").Rows[0].ItemArray));
            // The sub row carries the new HInterID as entry 1, and HMoney is 40 × 2.5 = 100,
            // stored with four decimals.
            Assert.Equal(id + ",1,1,1,1,40.0000,2.5000,100.0000", string.Join(",", TestDb.Query(
                "select HInterID,HEntryID,HMaterID,HProcID,HEmpID,HQty,HPrice,HMoney from Sc_ProcessReportSub").Rows[0].ItemArray));
            // Saving a new bill also queues one check request under the same HInterID, with the
            // quantity and txtHMarker as HChecker.
            Assert.Equal(id + ",1,40.0000,李检", string.Join(",", TestDb.Query(
                "select HInterID,HMaterID,HQty,HChecker from Sc_ProcessReportCheckRequest").Rows[0].ItemArray));
            // shown again from the database: names looked up, stamps on the labels
            Assert.Equal(ClsPub.Enum_BillStatus.BillShow, f.BillStatus);
            // M01 and Z20 come from the material row, not from anything Fill typed.
            Assert.Equal("M01 Z20 外协厂 车削 张三", string.Join(" ", new[] { "txtHMaterNumber", "txtHMaterModel", "txtHSupID", "txtHProcID", "txtHEmpID" }.Select(n => Box(f, n).Text)));
            Assert.Equal("admin", Label(f, "txtHMaker"));
            Assert.Equal(Convert.ToDateTime(Main("HMakeDate")).ToString(), Label(f, "txtHMakeDate"));
            // In the show state, modify and audit are enabled and save is disabled.
            Assert.True(Enabled(f, "xg") && Enabled(f, "sh") && !Enabled(f, "bc"));
            Ui.Call(f, "xz_Click");
            // xz_Click starts a blank bill with the next number.
            Assert.Equal("HB000002", Box(f, "txtHBillNo").Text);
            f.Close();
        }

        [Fact]
        public void EditAndSave_UpdatesTheSameBill()
        {
            Sc_ProcessReport_Simple f = OpenSaved();
            Ui.Call(f, "xg_Click");
            Assert.Equal(ClsPub.Enum_BillStatus.BillEdit, f.BillStatus);
            Set(f, "txtHQty", "55");
            Ui.Call(f, "bc_Click");
            Assert.Equal(ClsPub.Enum_BillStatus.BillShow, f.BillStatus);
            // The edit rewrites the existing sub row, so quantity 55 replaces 40 and HUpDater is
            // stamped.
            Assert.Equal("55.0000", TestDb.Scalar("select HQty from Sc_ProcessReportSub").ToString());
            Assert.Equal("admin", Main("HUpDater"));
            Assert.Equal(1, Count("Sc_ProcessReportMain"));
            // Saving an edit still leaves one main row and one check request, so no second request
            // is queued.
            Assert.Equal(1, Count("Sc_ProcessReportCheckRequest"));
            f.Close();
        }

        [Fact]
        public void Delete_ShowsTheNeighbour_ThenABlankBill()
        {
            Sc_ProcessReport_Simple f = OpenSaved();
            Ui.Call(f, "xz_Click");
            Fill(f);
            Ui.Call(f, "bc_Click");
            // The second bill is the one on screen, so the first sc_Click removes HB000002.
            Assert.Equal("HB000002", Box(f, "txtHBillNo").Text);
            Ui.Call(f, "sc_Click");
            Assert.Contains("删除成功", Ui.Messages);
            // After a delete, the form shows the remaining bill rather than a blank one.
            Assert.Equal("HB000001", Box(f, "txtHBillNo").Text);
            Assert.Equal("HB000001", Main("HBillNo"));
            Ui.Call(f, "sc_Click");
            Assert.Equal(0, Count("Sc_ProcessReportMain") + Count("Sc_ProcessReportSub"));
            // With nothing left to show, the form falls back to a blank bill whose HInterID is 0.
            Assert.Equal(0, f.BillOld.omodel.HInterID);
            Assert.Equal("", Box(f, "txtHMaterID").Text);
            f.Close();
        }

        [Fact]
        public void Audit_BlocksEditDeleteVoid_UnauditReopens()
        {
            Sc_ProcessReport_Simple f = OpenSaved();
            Ui.Call(f, "sh_Click");
            Assert.Equal("admin", Main("HChecker"));
            Assert.Equal(Convert.ToDateTime(Main("HCheckDate")).ToString(), Label(f, "txtHCheckDate"));
            Assert.Equal("admin", Label(f, "txtHChecker"));
            Assert.True(Ui.Get<PictureBox>(f, "pic1").Visible && !Enabled(f, "xg") && !Enabled(f, "sc") && Enabled(f, "qsh"));
            // Messages are cleared so the four refusals below can be compared in order.
            Ui.Messages.Clear();
            Ui.Call(f, "xg_Click");
            Ui.Call(f, "sc_Click");
            Ui.Call(f, "作废ToolStripMenuItem_Click");
            Ui.Call(f, "审核ToolStripMenuItem_Click");
            Assert.Equal(new[] { "此单据已经被审核，不允许修改", "此单据已经被审核，不允许删除",
                "作废失败!原因:单据已经审核，不能作废", "审核失败!原因:单据已经审核" }, Ui.Messages);
            Assert.Equal(ClsPub.Enum_BillStatus.BillShow, f.BillStatus);
            Assert.Equal(1, Count("Sc_ProcessReportMain"));
            Ui.Call(f, "qsh_Click");
            // Unaudit clears HChecker to an empty string and records admin as HBacker.
            Assert.Equal("|admin", Main("concat(HChecker,'|',HBacker)"));
            Assert.True(Enabled(f, "xg") && !Ui.Get<PictureBox>(f, "pic1").Visible);
            f.Close();
        }

        [Fact]
        public void Close_OnlyAnAuditedBill_BlocksUnaudit_ReopenClears()
        {
            Sc_ProcessReport_Simple f = OpenSaved();
            Ui.Messages.Clear();
            // The first close runs before the audit and must fail; the second, after sh_Click,
            // succeeds.
            Ui.Call(f, "关闭ToolStripMenuItem_Click");
            Ui.Call(f, "sh_Click");
            Ui.Call(f, "关闭ToolStripMenuItem_Click");
            Assert.Equal("admin", Main("HCloseMan"));
            Assert.Equal(Convert.ToDateTime(Main("HCloseDate")).ToString(), Label(f, "txtHCloseDate"));
            // A closed bill disables the unaudit button, and the menu route is refused too.
            Assert.False(Enabled(f, "qsh"));
            Ui.Call(f, "反审核ToolStripMenuItem_Click");
            Assert.Equal("关闭失败!原因:单据尚未审核，不能关闭", Ui.Messages[0]);
            Assert.Equal("反审核失败!原因:单据已经关闭，不能反审核", Ui.Messages.Last());
            Ui.Call(f, "反关闭ToolStripMenuItem_Click");
            // Reopening empties HCloseMan but keeps the audit, so the pair reads |admin.
            Assert.Equal("|admin", Main("concat(HCloseMan,'|',HChecker)"));
            Assert.Equal("", Label(f, "txtHCloseMan"));
            Assert.True(Enabled(f, "qsh"));
            f.Close();
        }

        [Fact]
        public void Void_ShowsTheStamp_BlocksAudit_UndoClears()
        {
            Sc_ProcessReport_Simple f = OpenSaved();
            Ui.Call(f, "作废ToolStripMenuItem_Click");
            Assert.Equal("admin", Main("HDeleteMan"));
            Assert.Equal(Convert.ToDateTime(Main("HDeleteDate")).ToString(), Label(f, "txtHDeleteDate"));
            PictureBox pic = Ui.Get<PictureBox>(f, "pic1");
            // The void stamp is pic1 with an image, and audit and modify are disabled while the
            // bill is voided.
            Assert.True(pic.Visible && pic.Image != null && !Enabled(f, "sh") && !Enabled(f, "xg"));
            Ui.Messages.Clear();
            Ui.Call(f, "审核ToolStripMenuItem_Click");
            Assert.Equal(new[] { "审核失败!原因:单据已经作废，不能审核" }, Ui.Messages);
            Ui.Call(f, "撤销作废ToolStripMenuItem_Click");
            Assert.Equal("", Main("HDeleteMan"));
            // Undoing the void writes an empty HDeleteMan but sets HDeleteDate back to NULL.
            Assert.True(TestDb.Scalar("select HDeleteDate from Sc_ProcessReportMain") is DBNull);
            Assert.True(!pic.Visible && Enabled(f, "sh"));
            f.Close();
        }

        [Fact]
        public void Save_RefusesMissingDeptProductUnit()
        {
            Sc_ProcessReport_Simple f = Open();
            // Each pass refills the header and blanks one of the three required fields, so each
            // save adds exactly one refusal message.
            foreach (string name in new[] { "txtHDeptID", "txtHMaterID", "txtHUnitID" })
            {
                Fill(f);
                Set(f, name, "");
                Ui.Call(f, "bc_Click");
            }
            Assert.Equal(new[] { "部门没有选择！", "产品没有选择！", "单位没有选择！" }, Ui.Messages);
            Assert.Equal(0, Count("Sc_ProcessReportMain"));
            f.Close();
        }

        [Fact]
        public void Save_RefusesARepeatedNumber()
        {
            Sc_ProcessReport_Simple f = OpenSaved();
            Ui.Call(f, "xz_Click");
            Fill(f);
            // The new bill takes the number already used by the saved one.
            Set(f, "txtHBillNo", "HB000001");
            Ui.Messages.Clear();
            Ui.Call(f, "bc_Click");
            Assert.Equal(new[] { "单据号重复！" }, Ui.Messages);
            Assert.Equal(1, Count("Sc_ProcessReportMain"));
            f.Close();
        }

        [Fact]
        public void PickedProduct_FillsUnitAndPrice_MoneyIsPriceTimesQty()
        {
            Sc_ProcessReport_Simple f = Open();
            Set(f, "txtHProcID", "车削", "1");
            Set(f, "txtHQty", "40");
            Ui.Answer(p =>
            {
                DataGridView g = Ui.Find<DataGridView>(p, x => true);
                // Row 0 is the only material seeded, and its 名称 cell is made current before 确定.
                g.CurrentCell = g.Rows[0].Cells["名称"];
                Ui.Click("确定")(p);
            });
            Ui.Call(f, "cmdHMaterID_Click");
            // The test expects 件 from the material's HUnitID, 2.5 from the seeded price row, and
            // 2.5 × 40 = 100.
            Assert.Equal("件 2.5 100", Box(f, "txtHUnitID").Text + " " + Box(f, "txtHProcPrice").Text + " " + Box(f, "txtHMoney").Text);
            f.Close();
        }

        [Fact]
        public void OutPriceIsOutMoneyOverWeight_Saved()
        {
            Sc_ProcessReport_Simple f = Open();
            Fill(f);
            Set(f, "txtHWeight", "8");
            Set(f, "txtHOutMoney", "120");
            // txtHOutPrice is recomputed as the amounts are typed: 120 / 8 = 15.
            Assert.Equal("15", Box(f, "txtHOutPrice").Text);
            Ui.Call(f, "bc_Click");
            Assert.Equal("120.0000,15.0000", string.Join(",", TestDb.Query("select HOutMoney,HOutPrice from Sc_ProcessReportSub").Rows[0].ItemArray));
            f.Close();
        }

        [Fact]
        public void FailedAdd_QueuesNoCheckRequest()
        {
            Sc_ProcessReport_Simple f = Open();
            Fill(f);
            // A 60-character number makes the save fail, and the assert below checks that the
            // failed add leaves neither a main row nor a queued check request.
            Set(f, "txtHBillNo", new string('9', 60));
            Ui.Call(f, "bc_Click");
            Assert.StartsWith("保存失败!原因:", Ui.Messages.Last());
            Assert.Equal(0, Count("Sc_ProcessReportMain") + Count("Sc_ProcessReportCheckRequest"));
            f.Close();
        }
    }
}
