/*
 * Drives the real-time efficiency monitor form and its two report dialogs. Each test starts from a
 * reset database with two sources and one order on each. Each test opens the form, calls handlers
 * by name through Ui.Call, and checks grid contents, Ui.Messages or stored rows. A dialog opened
 * by a handler is handled by the action passed to Ui.Answer before that call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MES.Tests
{
    // 生产效率实时监控: order list of a source, 开工 / 完工, 产量汇报, 质量汇报
    public class DynamicTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this setup runs before every test and
        /// each test starts from the same data.
        /// </summary>
        public DynamicTests()
        {
            TestDb.Reset();
            Ui.Answer();
            TestDb.Exec("insert into Gy_Source (HNumber,HName,HDeptID,HParentID) values ('S01','线1',1,0),('S02','线2',1,0)");
            TestDb.Exec("insert into Gy_Unit (HNumber,HName) values ('U01','件')");
            TestDb.Exec("insert into Gy_Material (HNumber,HName,HModel,HUnitID) values ('M01','产品1','型号1',1)");
            // Order MO001 is on source 1 with plan 100 and day plan 20; MO002 is on source 2 with
            // plan 50 and day plan 10.
            TestDb.Exec("insert into Sc_ICMOBillStatus_Tmp (HInterID,HEntryID,HICMOBillNo,HSourceID,HMaterID,HUnitID,HPlanQty,HDatePlanQty) " +
                "values (1,1,'MO001',1,1,1,100,20),(2,1,'MO002',2,1,1,50,10)");
        }

        static Sc_DynamicDataQuery Open()
        {
            Sc_DynamicDataQuery f = new Sc_DynamicDataQuery();
            Ui.Show(f);
            return f;
        }

        static string[] Orders(Sc_DynamicDataQuery f)
        {
            return Ui.Get<DataGridView>(f, "grdMain").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["生产订单"].Value.ToString()).ToArray();
        }

        // fills the dialog, then clicks 确定 once the answering timer has returned
        static Action<Form> Ok(Action<Form> fill)
        {
            // BeginInvoke queues the click on the dialog's message loop, so it runs after fill
            // returns instead of inside it.
            return f => { fill(f); f.BeginInvoke(new Action(() => Ui.Click("确定")(f))); };
        }

        [Fact]
        public void ClickedSourceListsItsOrders_QueryFiltersByNumber()
        {
            Sc_DynamicDataQuery f = Open();
            Assert.Equal(new[] { "MO001", "MO002" }, Orders(f));
            // Only the node name "s2" is set, so the handler is expected to take source 2 from
            // that name.
            Ui.Call(f, "tv_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(new TreeNode { Name = "s2" }, MouseButtons.Left, 1, 0, 0));
            Assert.Equal(new[] { "MO002" }, Orders(f));
            Ui.Get<TextBox>(f, "txtHICMOBillNo").Text = "001";
            Ui.Call(f, "cx_Click");
            // The number filter keeps the source filter: "001" matches MO001, but that order is on
            // source 1, so no rows remain.
            Assert.Empty(Orders(f));
            f.Close();
        }

        [Fact]
        public void PickedDepartmentShowsItsSourceTree()
        {
            TestDb.Exec("insert into Gy_Department (HNumber,HName) values ('D01','装配车间'),('D02','冲压车间')");
            // These become sources 3 and 4. S03 belongs to department 2, and S11 is a child of
            // source 1.
            TestDb.Exec("insert into Gy_Source (HNumber,HName,HDeptID,HParentID) values ('S03','线3',2,0),('S11','线1-1',1,1)");
            Sc_DynamicDataQuery f = Open();
            Ui.Answer(d =>
            {
                DataGridView g = Ui.Find<DataGridView>(d, x => true);
                // The first visible cell of the first row is picked, so the first department
                // listed is confirmed.
                g.CurrentCell = g.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Ui.Click("确定")(d);
            });
            Ui.Call(f, "cmdHDeptID_Click");
            TreeNode root = Ui.Get<TreeView>(f, "tv").Nodes.Cast<TreeNode>().Single();
            Assert.Equal("装配车间", root.Text);
            // Only department 1's top-level sources sit under the root, and S11 is nested under s1
            // as node s4.
            Assert.Equal(new[] { "s1", "s2" }, root.Nodes.Cast<TreeNode>().Select(n => n.Name));
            Assert.Equal("s4", root.Nodes[0].Nodes.Cast<TreeNode>().Single().Name);
            f.Close();
        }

        [Fact]
        public void StartAndEnd_RefuseOutOfOrder()
        {
            Sc_DynamicDataQuery f = Open();
            Ui.Call(f, "wg_Click");
            Ui.Call(f, "kg_Click");
            Ui.Call(f, "kg_Click");
            Ui.Call(f, "wg_Click");
            Ui.Call(f, "kg_Click");
            // The sequence checks each refusal: ending before starting, starting twice, and
            // starting after the end. Every message names the first order.
            Assert.Equal(new[] { "生产订单号：MO001，未开工！", "生产订单号：MO001，开工！", "生产订单号：MO001，正在工作中！",
                "生产订单号：MO001，完工！", "生产订单号：MO001，已经完工，无需开工！" }, Ui.Messages);
            Assert.Equal("完工", Ui.Get<DataGridView>(f, "grdMain").Rows[0].Cells["状态"].Value);
            f.Close();
        }

        [Fact]
        public void WorkQtyReport_StoresQty_EndsOrderAtPlan()
        {
            TestDb.Exec("update Sc_ICMOBillStatus_Tmp set HBeginDate=now() where HInterID=1");
            Sc_DynamicDataQuery f = Open();
            string day = null;
            Ui.Answer(Ok(d => { var w = (Sc_ICMOBillWorkQtyStatus_Tmp)d; day = w.txtHQty.Text; w.txtHBarCode.Text = "B1"; w.txtHPieceQty.Text = "6"; w.txtHQty.Text = "60"; }));
            Ui.Call(f, "clhb_Click");
            // The quantity box opens prefilled with the order's day plan of 20.
            Assert.Equal("20", day);
            // 60 of the 100 planned does not end the order.
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("select count(*) from Sc_ICMOBillStatus_Tmp where HEndDate is not null")));
            Ui.Answer(Ok(d => ((Sc_ICMOBillWorkQtyStatus_Tmp)d).txtHQty.Text = "40"));
            Ui.Call(f, "clhb_Click");
            // The second report leaves barcode and piece count empty, and they are stored as blank
            // and 0. Both rows keep source 1.
            Assert.Equal("B1,6.0000,60.0000,1;,0.0000,40.0000,1", string.Join(";", TestDb.Query(
                "select HBarCode,HPieceQty,HQty,HSourceID from Sc_ICMOBillWorkQtyStatus_Tmp where HInterID=1 order by HItemID")
                .Rows.Cast<System.Data.DataRow>().Select(r => string.Join(",", r.ItemArray))));
            // 60 plus 40 reaches the plan of 100, so the order gets an end time.
            Assert.NotNull(TestDb.Scalar("select HEndDate from Sc_ICMOBillStatus_Tmp where HInterID=1 and HEndDate is not null"));
            f.Close();
        }

        [Fact]
        public void QualityReport_StoresRow()
        {
            Sc_DynamicDataQuery f = Open();
            Ui.Answer(Ok(d => { var q = (Sc_ICMOBillQualityStatus_Tmp)d; q.txtHBarCode.Text = "B9"; q.txtHBadQty.Text = "3"; }));
            Ui.Call(f, "zlhb_Click");
            // The stored row holds order 1, its source 1, the barcode, the bad quantity and the
            // current user, admin.
            Assert.Equal("1,1,B9,3.0000,admin", string.Join(",", TestDb.Query(
                "select HInterID,HSourceID,HBarCode,HBadQty,HMaker from Sc_ICMOBillQualityStatus_Tmp").Rows[0].ItemArray));
            Assert.Contains("质量汇报成功！", Ui.Messages);
            f.Close();
        }

        [Fact]
        public void ZeroQuantity_Refused()
        {
            // The dialog is opened directly, with only the order id set and without the monitor
            // form.
            Sc_ICMOBillWorkQtyStatus_Tmp d = new Sc_ICMOBillWorkQtyStatus_Tmp { HSourceInterID = 1 };
            Ui.Show(d, 100);
            d.txtHQty.Text = "0";
            Ui.Click("确定")(d);
            Assert.Equal(new[] { "汇报数量不能等于0！" }, Ui.Messages);
            Assert.Equal(0, Convert.ToInt32(TestDb.Scalar("select count(*) from Sc_ICMOBillWorkQtyStatus_Tmp")));
            d.Close();
        }
    }
}
