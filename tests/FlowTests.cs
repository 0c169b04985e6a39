/*
 * Exercises the process flow progress query and the forms it opens: the flow card, report entry
 * and report query. The constructor seeds four orders in different states, one plan per order and
 * three routings, of which only one is active and not deleted. Open fixes the date range, clears
 * carried-over source and department filters and runs a first query. Query and Select then drive
 * the grid by status, bill number and row, and dialogs are answered through Ui.Answer before the
 * handler that opens them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MES.Tests
{
    /// <summary>工序流转进度查询：查询、流转卡、汇报、开工</summary>
    public class FlowTests
    {
        // 任务单 WO-001 已开工（两道工序），WO-002 挂起（二车间、二线），WO-003 已完工，WO-004 在四月
        public FlowTests()
        {
            TestDb.Reset();
            TestDb.Exec("insert into Gy_Department (HNumber, HName) values ('01', '一车间'), ('02', '二车间')");
            TestDb.Exec("insert into Gy_Source (HNumber, HName, HDeptID) values ('S1', '一线', 1), ('S2', '二线', 2)");
            TestDb.Exec("insert into Gy_Group (HNumber, HName) values ('G1', '甲班')");
            TestDb.Exec("insert into Gy_Unit (HNumber, HName) values ('PCS', '件')");
            TestDb.Exec("insert into Gy_Process (HNumber, HName) values ('P1', '车'), ('P2', '铣'), ('P3', '磨')");
            TestDb.Exec("insert into Gy_Employee (HNumber, HName, HDeptID) values ('E1', '张三', 1)");
            TestDb.Exec("insert into Gy_Material (HNumber, HName, HModel, HUnitID) values ('M1', '轴', 'D20', 1)");
            // Each order's state comes from its dates and HSuspend: 101 is started, 102 is
            // suspended and not started, 103 is started and ended, and 104 lies outside the range
            // set in Open.
            TestDb.Exec("insert into Sc_ICMOBillStatus_Tmp (HInterID, HEntryID, HICMOBillNo, HSourceID, HMaterID, HUnitID, HPlanQty, HDatePlanQty, HDate, HBeginDate, HEndDate, HSuspend) values " +
                "(101, 1, 'WO-001', 1, 1, 1, 100, 40, '2026-03-01', '2026-03-01 08:00', null, 0), (102, 1, 'WO-002', 2, 1, 1, 50, 20, '2026-03-02', null, null, 1), " +
                "(103, 1, 'WO-003', 1, 1, 1, 30, 30, '2026-03-03', '2026-03-03 08:00', '2026-03-03 18:00', 0), (104, 1, 'WO-004', 1, 1, 1, 30, 30, '2026-04-03', null, null, 0)");
            // Ids follow the insert order, so PP-1 to PP-4 get ids 1 to 4 and point to orders 101
            // to 104.
            TestDb.Exec("insert into Sc_ProcessPlanMain (HBillNo, HDeptID, HGroupID, HICMOInterID, HICMOEntryID) values " +
                "('PP-1', 1, 1, 101, 1), ('PP-2', 2, 1, 102, 1), ('PP-3', 1, 1, 103, 1), ('PP-4', 1, 1, 104, 1)");
            // Plan 1 has two lines, process 1 (车) with 8 hours and process 2 (铣) with 4 hours;
            // every other plan has a single 车 line.
            TestDb.Exec("insert into Sc_ProcessPlanSub (HInterID, HEntryID, HProcID, HSourceID, HWorkerID, HPlanQty, HPlanTimes) values " +
                "(1, 1, 1, 1, 1, 100, 8), (1, 2, 2, 1, 1, 100, 4), (2, 1, 1, 2, 1, 50, 3), (3, 1, 1, 1, 1, 30, 2), (4, 1, 1, 1, 1, 30, 2)");
            // 在用路线两道工序；停用和已删除的路线不列出
            TestDb.Exec("insert into Gy_WorkCenter (HNumber, HName) values ('C1', '车床组')");
            TestDb.Exec("insert into Gy_RoutingBillMain (HBillNo, HMaterID, HPicNo, HUseFlag, HDeleteMan) values ('R1', 1, 'T-01', 1, ''), ('R0', 1, 'T-00', 0, ''), ('RD', 1, 'T-D', 1, 'admin')");
            TestDb.Exec("insert into Gy_RoutingBillSub (HInterID, HEntryID, HProcNo, HProcID, HCenterID, HEmpQty, HPack, HPackStd, HPutArea) values " +
                "(1, 1, 20, 2, 1, 2, '箱', '10', 'A1'), (1, 2, 10, 1, 1, 3, '箱', '20', 'A2'), (2, 1, 10, 3, 1, 1, '', '', ''), (3, 1, 10, 3, 1, 1, '', '', '')");
        }

        static Sc_ProcessFlowQuery Open()
        {
            Sc_ProcessFlowQuery f = new Sc_ProcessFlowQuery();
            Ui.Show(f);
            Ui.Get<DateTimePicker>(f, "dtpHBDate").Value = new DateTime(2026, 3, 1);
            Ui.Get<DateTimePicker>(f, "dtpHEDate").Value = new DateTime(2026, 3, 31);
            // 上次保存的过滤条件会带回，先清掉资源和部门
            foreach (string n in new[] { "txtHSourceID", "txtHDeptID" })
            {
                Ui.Get<TextBox>(f, n).Text = "";
                Ui.Get<TextBox>(f, n).Tag = "";
            }
            Query(f, "全部");
            return f;
        }

        static string[] Query(Sc_ProcessFlowQuery f, string status, string billNo = "")
        {
            Ui.Get<ComboBox>(f, "cmbHStatus").SelectedItem = status;
            Ui.Get<TextBox>(f, "txtHBillNo").Text = billNo;
            Ui.Call(f, "cx_Click");
            // Each row is keyed as bill number plus process name, for example "WO-001车".
            return Ui.Get<DataGridView>(f, "grdMain").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["任务单号"].Value + r.Cells["工序"].Value.ToString()).ToArray();
        }

        // 选择窗体中选名称为 name 的行并确定
        static Action<Form> Pick(string name)
        {
            return f =>
            {
                DataGridView g = Ui.Find<DataGridView>(f, x => true);
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["名称"].Value.ToString() == name).Cells["名称"];
                Ui.Click("确定")(f);
            };
        }

        static void Select(Sc_ProcessFlowQuery f, string billNo, string proc)
        {
            DataGridView g = Ui.Get<DataGridView>(f, "grdMain");
            // The first visible column is used because DataGridView refuses a hidden cell as the
            // current cell.
            int col = g.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["任务单号"].Value.ToString() == billNo && r.Cells["工序"].Value.ToString() == proc).Cells[col];
        }

        [Fact]
        public void QueryFiltersByDateSourceDeptOrderAndStatus()
        {
            Sc_ProcessFlowQuery f = Open();
            // 全部 lists every plan line in the range; WO-004 is missing because of its date, not
            // its status.
            Assert.Equal(new[] { "WO-001车", "WO-001铣", "WO-002车", "WO-003车" }, Query(f, "全部"));
            Assert.Equal(new[] { "WO-001车", "WO-001铣" }, Query(f, "开工"));
            Assert.Equal(new[] { "WO-002车" }, Query(f, "挂起"));
            // 未完成 drops WO-003, the only order with an end time, but keeps the suspended WO-002.
            Assert.Equal(new[] { "WO-001车", "WO-001铣", "WO-002车" }, Query(f, "未完成"));
            // The number filter matches part of the bill number.
            Assert.Equal(new[] { "WO-003车" }, Query(f, "全部", "003"));

            Ui.Answer(Pick("二线"));
            Ui.Call(f, "cmdHSourceID_Click");
            Assert.Equal(new[] { "WO-002车" }, Query(f, "全部"));
            // Only the text is cleared, and the next query is expected to show source 1 rows, so
            // clearing the text alone lifts the source filter.
            Ui.Get<TextBox>(f, "txtHSourceID").Text = "";
            Ui.Answer(Pick("一车间"));
            Ui.Call(f, "cmdHDeptID_Click");
            // Department 一车间 keeps WO-001 and WO-003; WO-002 belongs to 二车间.
            Assert.Equal(new[] { "WO-001车", "WO-001铣", "WO-003车" }, Query(f, "全部"));
            f.Close();
        }

        [Fact]
        public void FlowCardListsActiveRoutingStepsWithDayPlan()
        {
            Sc_ProcessFlowQuery f = Open();
            Select(f, "WO-001", "铣");
            string[] steps = null;
            string header = null, dept = null;
            Ui.Answer(c =>
            {
                Ui.Pump(400);
                // Only rows with a process id are read, so blank rows are ignored.
                steps = Ui.Get<DataGridView>(c, "grdMain").Rows.Cast<DataGridViewRow>().Where(r => r.Cells[Sc_ProcessFlowCard.HProcIDCol].Value != null)
                    .Select(r => r.Cells[Sc_ProcessFlowCard.HProcNoCol].Value + " " + r.Cells[Sc_ProcessFlowCard.HProcNameCol].Value + " " +
                        r.Cells[Sc_ProcessFlowCard.HEquipNameCol].Value + " " + r.Cells[Sc_ProcessFlowCard.HPlanQtyCol].Value + " " + r.Cells[Sc_ProcessFlowCard.HPackStdCol].Value).ToArray();
                header = string.Join(" ", new[] { "txtHICMOBillNo", "txtHMaterID", "txtHMaterNumber", "txtHPicNo" }.Select(n => Ui.Get<TextBox>(c, n).Text));
                Ui.Answer(Pick("二车间"));
                Ui.Call(c, "cmdHDeptID_Click");
                dept = Ui.Get<TextBox>(c, "txtHDeptID").Text + Ui.Get<TextBox>(c, "txtHDeptID").Tag;
                c.Close();
            });
            Ui.Call(f, "dy_Click");
            // Each step shows WO-001's day plan of 40 rather than the line plan of 100, along with
            // the routing's pack standard: 20 for 车 and 10 for 铣.
            Assert.Equal(new[] { "10 车 车床组 40 20", "20 铣 车床组 40 10" }, steps);
            // HPicNo comes from the active routing R1, not from the inactive or deleted ones.
            Assert.Equal("WO-001 轴 M1 T-01", header);
            // The department picked on the card puts the name in Text and the id in Tag, which
            // gives "二车间2".
            Assert.Equal("二车间2", dept);
            f.Close();
        }

        [Fact]
        public void ReportOpensFilledFromPlanLineAndSaves()
        {
            Sc_ProcessFlowQuery f = Open();
            Select(f, "WO-001", "铣");
            string filled = null;
            Ui.Answer(r =>
            {
                Ui.Pump(400);
                filled = string.Join(" ", new[] { "txtHDeptID", "txtHGroupID", "txtHMaterID", "txtHUnitID", "txtHProcID", "txtHICMOBillNo", "txtHInnerBillNo", "txtHPlanQty", "txtHSumTimes" }
                    .Select(n => Ui.Get<TextBox>(r, n).Text));
                Ui.Get<TextBox>(r, "txtHQty").Text = "35";
                Ui.Call(r, "bc_Click");
                r.Close();
            });
            Ui.Call(f, "hb_Click");
            // The form is filled from the selected 铣 plan line: plan bill PP-1 as the inner
            // number, plan quantity 100 and that line's 4 hours.
            Assert.Equal("一车间 甲班 轴 件 铣 WO-001 PP-1 100.0000 4.0000", filled);
            var m = TestDb.Query("select HDeptID, HGroupID, HMaterID, HUnitID, HICMOInterID, HICMOBillNo from Sc_ProcessReportMain").Rows.Cast<System.Data.DataRow>().Single();
            // The saved header links order status row 101 by both id and bill number.
            Assert.Equal("1 1 1 1 101 WO-001", string.Join(" ", m.ItemArray));
            // the source link is the plan line PP-1 / 2, not the order status row 101
            var s = TestDb.Query("select HProcID, HEmpID, HSourceID, HQty, HSourceInterID, HSourceEntryID from Sc_ProcessReportSub").Rows[0];
            Assert.Equal(new[] { 2L, 0L, 1L, 35L, 1L, 2L }, s.ItemArray.Select(Convert.ToInt64).ToArray());
            f.Close();
        }

        [Fact]
        public void StartMarksOrderStartedOnce()
        {
            Sc_ProcessFlowQuery f = Open();
            Select(f, "WO-002", "车");
            Ui.Call(f, "kg_Click");
            Select(f, "WO-001", "车");
            Ui.Call(f, "kg_Click");
            // Starting gives the same message whether or not the order had already started.
            Assert.Equal(new[] { "计划单开工！", "计划单开工！" }, Ui.Messages);
            Assert.NotNull(TestDb.Scalar("select HBeginDate from Sc_ICMOBillStatus_Tmp where HInterID=102") as DateTime?);
            // 已开工的任务单保留原开工时间
            Assert.Equal(new DateTime(2026, 3, 1, 8, 0, 0), TestDb.Scalar("select HBeginDate from Sc_ICMOBillStatus_Tmp where HInterID=101"));
            f.Close();
        }

        [Fact]
        public void StockInOpensReportQuery()
        {
            Sc_ProcessFlowQuery f = Open();
            string opened = null;
            // The answer only records the type of the form that opens, then closes it.
            Ui.Answer(q => { opened = q.GetType().Name; q.Close(); });
            Ui.Call(f, "rk_Click");
            Assert.Equal("Sc_ProcessReportQuery", opened);
            f.Close();
        }
    }
}
