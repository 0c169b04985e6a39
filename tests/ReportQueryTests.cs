/*
 * Covers the report query form and the two inspection dialogs, Sc_CheckRequest and Sc_CheckOver,
 * using rows written straight into the database. AddReport writes one main row with its date, task
 * bill number and check status, plus a sub row of 90 good, 2 bad and 1 waste. It returns the
 * HInterID it finds by bill number. Query sets the date range, status and task bill filters, runs
 * cx_Click and returns the 单据号 column of the grid in row order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MES.Tests
{
    /// <summary>工序汇报查询、报检、判定</summary>
    public class ReportQueryTests
    {
        public ReportQueryTests() { TestDb.Reset(); }

        static long AddReport(string billNo, string date, string icmoBillNo, string checkStatus)
        {
            // The material is inserted only while the table is empty, so repeated calls share one
            // material and the main row takes the smallest HItemID.
            TestDb.Exec("insert into Gy_Material (HNumber, HName, HModel, HUnitID) select 'M01', '齿轮', 'A-1', 0 from dual where not exists (select 1 from Gy_Material)");
            TestDb.Exec("insert into Sc_ProcessReportMain (HBillNo, HDate, HGroupID, HMaterID, HICMOBillNo, HBillStatus, HCheckStatus) " +
                "values (@p0, @p1, 0, (select min(HItemID) from Gy_Material), @p2, 1, @p3)", billNo, date, icmoBillNo, checkStatus);
            // The id is looked up by bill number, which each call keeps distinct.
            long id = Convert.ToInt64(TestDb.Scalar("select HInterID from Sc_ProcessReportMain where HBillNo=@p0", billNo));
            TestDb.Exec("insert into Sc_ProcessReportSub (HInterID, HEntryID, HMaterID, HQty, HBadCount, HWasterQty) values (@p0, 1, 1, 90, 2, 1)", id);
            return id;
        }

        static string[] Query(Sc_ProcessReportQuery f, DateTime begin, DateTime end, string status, string icmoBillNo = "")
        {
            Ui.Get<DateTimePicker>(f, "dtpHBDate").Value = begin;
            Ui.Get<DateTimePicker>(f, "dtpHEDate").Value = end;
            Ui.Get<ComboBox>(f, "cmbHStatus").SelectedItem = status;
            Ui.Get<TextBox>(f, "txtHBillNo").Text = icmoBillNo;
            Ui.Call(f, "cx_Click");
            return Ui.Get<DataGridView>(f, "grdMain").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["单据号"].Value.ToString()).ToArray();
        }

        [Fact]
        public void QueryNarrowsByDateStatusAndOrder()
        {
            AddReport("R1", "2026-01-05", "WO1", "");
            AddReport("R2", "2026-01-10", "WO2", "合格");
            AddReport("R3", "2026-02-01", "WO1", "不合格");
            Sc_ProcessReportQuery f = new Sc_ProcessReportQuery();
            Ui.Show(f);
            DateTime jan1 = new DateTime(2026, 1, 1), jan31 = new DateTime(2026, 1, 31), feb28 = new DateTime(2026, 2, 28);
            // R3 falls after the end of the first range, so only R1 and R2 remain; widening the
            // end brings R3 in.
            Assert.Equal(new[] { "R1", "R2" }, Query(f, jan1, jan31, "全部"));
            Assert.Equal(new[] { "R1", "R2", "R3" }, Query(f, jan1, feb28, "全部"));
            Assert.Equal(new[] { "R2" }, Query(f, jan1, feb28, "合格"));
            Assert.Equal(new[] { "R3" }, Query(f, jan1, feb28, "不合格"));
            // txtHBillNo filters on the task bill number, so WO1 matches R1 and R3.
            Assert.Equal(new[] { "R1", "R3" }, Query(f, jan1, feb28, "全部", "WO1"));
            f.Close();
        }

        [Fact]
        public void CheckRequestNeedsInspectorThenSavesQuantitiesRequestAndStatus15()
        {
            long id = AddReport("R1", "2026-01-05", "WO1", "");
            Sc_CheckRequest f = new Sc_CheckRequest { HInterID = id };
            Ui.Show(f);
            Assert.Equal("R1", Ui.Get<TextBox>(f, "txtHBillNo").Text);
            // The dialog loads the bill number and the sub row's quantity of 90.
            Assert.Equal("90", Ui.Get<TextBox>(f, "txtHQty").Text);
            Ui.Get<TextBox>(f, "txtHQty").Text = "80";
            Ui.Get<TextBox>(f, "txtHBadCount").Text = "3";
            Ui.Get<TextBox>(f, "txtHWasterQty").Text = "1";
            Ui.Answer();
            Ui.Call(f, "cmdOK_Click");
            Assert.Contains("请选择检验员！", Ui.Messages);
            // Without an inspector, the request is refused before anything is written.
            Assert.Equal(0L, Convert.ToInt64(TestDb.Scalar("select count(*) from Sc_ProcessReportCheckRequest")));

            Ui.Get<TextBox>(f, "txtHMarker").Text = "张三";
            // the success box shows once the status is committed
            object shown = null;
            // The status is read inside the message box's answer, before cmdOK_Click returns, and
            // then the box is closed.
            Ui.Answer(b => { shown = TestDb.Scalar("select HBillStatus from Sc_ProcessReportMain where HInterID=@p0", id); b.Close(); });
            Ui.Call(f, "cmdOK_Click");
            Assert.Contains("报检申请成功！", Ui.Messages);
            Assert.Equal(15, Convert.ToInt32(shown));
            Assert.Equal(15, Convert.ToInt32(TestDb.Scalar("select HBillStatus from Sc_ProcessReportMain where HInterID=@p0", id)));
            // The edited quantity 80 is written back to the sub row as well as into the request.
            Assert.Equal(80m, Convert.ToDecimal(TestDb.Scalar("select HQty from Sc_ProcessReportSub where HInterID=@p0", id)));
            var r = TestDb.Query("select HInterID, HQty, HBadCount, HWasterQty, HChecker from Sc_ProcessReportCheckRequest").Rows[0];
            Assert.Equal(new object[] { id, 80m, 3m, 1m, "张三" },
                new object[] { Convert.ToInt64(r[0]), Convert.ToDecimal(r[1]), Convert.ToDecimal(r[2]), Convert.ToDecimal(r[3]), r[4] });
        }

        [Fact]
        public void CheckOverStoresVerdictAndCancelStoresNothing()
        {
            // Each case gives the handler, the expected HBillStatus and the expected HCheckStatus;
            // cancel leaves status 1 from AddReport and an empty verdict.
            foreach (var c in new[] { Tuple.Create("cmdOK_Click", 16, "合格"), Tuple.Create("cmdNoOK_Click", 17, "不合格"), Tuple.Create("cmdCancel_Click", 1, "") })
            {
                // The handler name doubles as the bill number, so each pass has its own report.
                long id = AddReport(c.Item1, "2026-01-05", "WO1", "");
                Sc_CheckOver f = new Sc_CheckOver { HInterID = id };
                Ui.Show(f);
                Ui.Answer();
                Ui.Call(f, c.Item1);
                var r = TestDb.Query("select HBillStatus, HCheckStatus from Sc_ProcessReportMain where HInterID=@p0", id).Rows[0];
                Assert.Equal(c.Item2, Convert.ToInt32(r[0]));
                Assert.Equal(c.Item3, r[1].ToString());
            }
        }
    }
}
