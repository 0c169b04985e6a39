/*
 * A dialog where the user ticks which grid columns to hide; the choice is saved per KeyItem as
 * tab-separated lines of column key and 1 or 0. The caller must set KeyItem and oGrd before
 * showing it, since Load reads both. oCols holds the listed columns in the same order as the list
 * items, so OK pairs them by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// 隐藏列设置：列出表格的列，勾选的列隐藏；按 KeyItem（窗体名）保存，由 ClsPub.HideGridView 应用。
    /// 程序本身隐藏的列（内码等）不列出。
    /// </summary>
    public class Gy_GridView_Hide : Form
    {
        public string KeyItem = "";
        public DataGridView oGrd;

        private CheckedListBox lstCols;
        private Button cmdOK;
        private Button cmdCancel;
        private List<DataGridViewColumn> oCols = new List<DataGridViewColumn>();

        public Gy_GridView_Hide()
        {
            InitializeComponent();
        }

        private void Gy_GridView_Hide_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> oHide = ClsPub.ReadLayout(ClsPub.LayoutFile(ClsPub.AppPath, KeyItem, "hide"));
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                string s;
                bool bHidden = oHide.TryGetValue(ClsPub.ColKey(oCol), out s) && s == "1";
                // A column the user hid earlier is still listed, ticked, even though it is now
                // invisible; only columns hidden without a saved 1 are skipped.
                if (!oCol.Visible && !bHidden)
                    continue;
                oCols.Add(oCol);
                lstCols.Items.Add(oCol.HeaderText, bHidden);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            List<string> oLines = new List<string>();
            for (int i = 0; i < oCols.Count; i++)
                oLines.Add(ClsPub.ColKey(oCols[i]) + "\t" + (lstCols.GetItemChecked(i) ? "1" : "0"));
            // The file is rewritten with just the listed columns; Cancel writes nothing.
            File.WriteAllLines(ClsPub.LayoutFile(ClsPub.AppPath, KeyItem, "hide"), oLines);
            Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lstCols = new CheckedListBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.lstCols.Location = new Point(8, 8);
            this.lstCols.Size = new Size(224, 300);
            this.lstCols.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lstCols.CheckOnClick = true;
            this.cmdOK.Text = "确定";
            this.cmdOK.Location = new Point(76, 316);
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Location = new Point(157, 316);
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.ClientSize = new Size(240, 347);
            this.Controls.Add(this.lstCols);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Text = "隐藏列设置";
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.Gy_GridView_Hide_Load);
        }
    }
}
