/*
 * Shows a pick list built from any SQL statement and hands the chosen rows back to the caller. The
 * constructor runs the query and keeps its first table, Gy_Select_Load binds it to the grid and
 * hides the H-prefixed columns, and the OK button (or a double-click) copies the chosen rows into
 * oRows. Set bSingle before showing the form, then read IsOk and oRows or oRow after it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 公用选择窗体：列出语句返回的行，选中后按确定（或双击）返回。
    /// 以 H 开头的列是内码（HItemID、hmainid ...），不显示；其余列按语句里的中文列名显示。
    /// </summary>
    public class Gy_Select : Form
    {
        protected DataGridView grdMain;
        private Button cmdOK;
        private Button cmdCancel;
        private DataTable oTable;

        /// <summary>
        /// Gy_Select_Load copies this into MultiSelect, so it must be set before the form is shown.
        /// </summary>
        public bool bSingle = true;             //true 只选一行；false 可选多行
        /// <summary>
        /// Stays 0 when the window is closed without either button: 1 comes only from a successful
        /// OK and 2 from Cancel.
        /// </summary>
        public int IsOk;                        //1 已选择，其余为取消
        public List<DataRow> oRows = new List<DataRow>();   //选中的行，按列表顺序

        public Gy_Select(string sCaption, string sSql)
        {
            InitializeComponent();
            this.Text = sCaption + "选择";
            // The query runs here in the constructor, before Load; on failure oTable stays null
            // and the grid binds to nothing.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sSql, "Gy_Select");
            if (ds == null)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            oTable = ds.Tables[0];
        }

        /// <summary>
        /// 选中的第一行；取消时为 null
        /// </summary>
        public DataRow oRow
        {
            get { return oRows.Count == 0 ? null : oRows[0]; }
        }

        private void Gy_Select_Load(object sender, EventArgs e)
        {
            grdMain.MultiSelect = !bSingle;
            grdMain.DataSource = oTable;
            foreach (DataGridViewColumn oCol in grdMain.Columns)
                oCol.Visible = !oCol.Name.StartsWith("H", StringComparison.OrdinalIgnoreCase);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Cleared first so that pressing OK again does not add the rows twice.
            oRows.Clear();
            foreach (DataGridViewRow r in grdMain.Rows)
            {
                // Single mode takes the current row even if it is not highlighted; multi mode
                // walks the rows in grid order, so oRows follows the display order.
                if (bSingle ? r == grdMain.CurrentRow : r.Selected)
                    oRows.Add(((DataRowView)r.DataBoundItem).Row);
            }
            // With nothing chosen the form stays open and IsOk is left unchanged.
            if (oRows.Count == 0)
                return;
            IsOk = 1;
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            IsOk = 2;
            Close();
        }

        private void grdMain_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the column header is double-clicked, which must not confirm.
            if (e.RowIndex >= 0)
                cmdOK_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.grdMain = new DataGridView();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.grdMain.Location = new Point(8, 8);
            this.grdMain.Size = new Size(480, 320);
            this.grdMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdMain.ReadOnly = true;
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.RowHeadersVisible = false;
            this.grdMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grdMain.CellDoubleClick += new DataGridViewCellEventHandler(this.grdMain_CellDoubleClick);
            this.cmdOK.Text = "确定";
            this.cmdOK.Location = new Point(328, 336);
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Location = new Point(413, 336);
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.ClientSize = new Size(496, 367);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.Gy_Select_Load);
        }
    }
}
