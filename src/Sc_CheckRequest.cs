/*
 * Shows one production report as a dialog, lets the user edit its quantities and choose an
 * inspector, and saves an inspection request for it. The timer is enabled when the form is built,
 * and its first tick loads the report chosen by HInterID through ShowReport. ShowReport keeps the
 * report id and the material id in the Tag of txtHBillNo and txtHNumber. On OK, AllowSave checks
 * those ids, the quantity and the inspector. Save then updates the report row, inserts the request
 * and runs the status procedure, all in one transaction on oCn. IsOk tells the caller the outcome:
 * 1 saved, 2 cancelled, 0 otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace MES
{
	public class Sc_CheckRequest : System.Windows.Forms.Form
    {

        /// <summary>
        /// Set by the caller before the first timer tick. ShowReport matches it against HMainID,
        /// and if no row matches, the fields stay empty.
        /// </summary>
        public long HInterID =0;
        private System.Windows.Forms.TextBox txtHBillNo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtHNumber;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtHName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtHModel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtHQty;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtHMarker;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtHWasterQty;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtHBadCount;
		private System.Windows.Forms.Button cmdHCheckMan;
        /// <summary>
        /// Outcome read by the caller after the dialog closes: 1 after a committed save, 2 after
        /// Cancel, and 0 from construction or the first tick.
        /// </summary>
        public int IsOk = 0;
        /// <summary>
        /// One connection object serves both the load query and the transactional save.
        /// </summary>
        SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components = null;
        public Sc_CheckRequest()
        {

            InitializeComponent();
        }

		private void cmdHCheckMan_Click(object sender, System.EventArgs e)
		{
           DBUtility.Gy_UserSelect  frm= new DBUtility.Gy_UserSelect();
            // Single selection, so sReturn holds one inspector. Leaving the picker without
            // confirming clears the field, and AllowSave then refuses the save.
            frm.bSingle=true;
            frm.ShowDialog();
            if (frm.IsOk == 1)
            {
                this.txtHMarker.Text = frm.sReturn;
            }
            else
            {
                this.txtHMarker.Text = "";
            }

		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
            // Marks the dialog as cancelled so the caller can tell it apart from a save.
            this.IsOk = 2;
            this.Close();
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
            // IsOk is set to 1 only once the request is saved; a refused or failed save keeps the
            // dialog open.
          if(! AllowSave())
          {
              return;
          }
          try
          {
              this.Save();
          }
          catch (System.Exception er)
          {
              // Save has already rolled back and rethrown by this point. Returning here leaves
              // IsOk unchanged and keeps the dialog open for another try.
              MessageBox.Show("报检申请失败！原因:" + er.Message, "提示");
              return;
          }
          this.IsOk = 1;
		  this.Close();

		}

		private void Xs_SellOutDayReportDlg_Activated(object sender, System.EventArgs e)
		{
		
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
           // Disabling first makes the load run once. Without it, each tick would reload the
           // report and overwrite the user's edits.
           this.timer1.Enabled = false ;
           this.IsOk = 0;
           this.ShowReport();
		}

        #region "方法"

        private void ShowReport()
        {
            DataSet ds;
            ds = this.oCn.RunProcReturn(" Select * From h_v_Sc_ProcessReportList where HMainID=" + HInterID.ToString(), "h_v_Sc_ProcessReportList");
            // A null result or an empty table leaves the Tags unset. AllowSave's id checks then
            // stop any save.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;
            // The id is kept in Tag because Save reads it back for every statement it runs.
            this.txtHBillNo.Tag = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0]["HMainID"]);
            this.txtHBillNo.Text = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["单据号"]) ;
            this.txtHNumber.Tag = Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0]["HMaterID"]);
            this.txtHNumber.Text = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["物料代码"]);
            this.txtHName.Text = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["物料名称"]);
            this.txtHModel.Text = Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["规格型号"]);
            // The quantities are shown as text and parsed again by AllowSave and Save, so edits
            // made by the user are what gets saved.
            this.txtHQty.Text  = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0]["数量"]).ToString();
            txtHBadCount.Text = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0]["不良数量"]).ToString();
            txtHWasterQty.Text = Pub_Class.ClsPub.isDoule(ds.Tables[0].Rows[0]["报废数"]).ToString();
        }
        /// <summary>
        /// Runs the checks in order and stops at the first failure with a message. For example, a
        /// quantity of "0" is refused. An inspector made only of spaces is also refused because the
        /// text is trimmed first.
        /// </summary>
        private bool AllowSave()
        {
            if (Pub_Class.ClsPub.isLong(this.txtHBillNo.Tag) == 0)
            {
                MessageBox.Show("汇报单内码不正确！");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(this.txtHNumber.Tag) == 0)
            {
                MessageBox.Show("物料内码不正确！");
                return false;
            }
            if (Pub_Class.ClsPub.isDoule(this.txtHQty.Text) == 0)
            {
                MessageBox.Show("汇报数量不能等于0！");
                return false;
            }
            if (Pub_Class.ClsPub.isStrNull(this.txtHMarker.Text.Trim()) == "")
            {
                MessageBox.Show("请选择检验员！");
                return false;
            }

            return true;
        }
        private void Save()
        {
            try
            {
                this.oCn.BeginTran();
                // The edited quantities overwrite the report row keyed by the id that ShowReport stored
                // in txtHBillNo.Tag, not by HInterID.
                this.oCn.RunProc("UpDate Sc_ProcessReportSub set " +
                                " HQty=" +Pub_Class.ClsPub.isDoule(this.txtHQty.Text).ToString() +
                                ",HBadCount=" +Pub_Class.ClsPub.isDoule(this.txtHBadCount.Text).ToString()+
                                ",HWasterQty="+Pub_Class.ClsPub.isDoule(this.txtHWasterQty.Text).ToString()+
                                " where HInterID=" + Pub_Class.ClsPub.isLong(this.txtHBillNo.Tag).ToString());
                // Records the same three quantities together with the inspector. Doubling each
                // apostrophe keeps a name such as O'Neil inside one SQL string literal. HMakeDate
                // comes from the database server's clock.
                this.oCn.RunProc(" Insert into Sc_ProcessReportCheckRequest " +
                                 "(HInterID,HMaterID,HQty,HBadCount,HWasterQty,HChecker,HMakeDate)  values (" +
                                 Pub_Class.ClsPub.isLong(this.txtHBillNo.Tag).ToString() + "," +
                                 Pub_Class.ClsPub.isLong(this.txtHNumber.Tag).ToString() + "," +
                                 Pub_Class.ClsPub.isDoule(this.txtHQty.Text).ToString()+","+
                                 Pub_Class.ClsPub.isDoule(this.txtHBadCount.Text).ToString()+","+
                                 Pub_Class.ClsPub.isDoule(this.txtHWasterQty.Text).ToString()+",'"+
                                 Pub_Class.ClsPub.isStrNull(this.txtHMarker.Text).Replace("'", "''")   + "',getdate())");
                // Sets the report's status by passing its id and the fixed code 15 to the stored
                // procedure, within the same transaction.
                this.oCn.RunProc("exec h_p_Sc_UpDateProcessReportStatus " + Pub_Class.ClsPub.isLong(this.txtHBillNo.Tag).ToString()+",15");
                // Commit runs before the success message box, so no transaction stays open while
                // that box is shown, and a failed commit is never reported as success.
                this.oCn.Commit();
                MessageBox.Show("报检申请成功！", "提示");
            }
            catch (System.Exception)
            {
                // Undoes whichever of the three statements already ran, then rethrows so
                // cmdOK_Click shows the reason.
                this.oCn.RollBack();
                throw;
            }
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only when disposing is true is the components container released, and that container
			// owns timer1.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_CheckRequest));
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHModel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHQty = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHMarker = new System.Windows.Forms.TextBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHWasterQty = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtHBadCount = new System.Windows.Forms.TextBox();
            this.cmdHCheckMan = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(84, 28);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.ReadOnly = true;
            this.txtHBillNo.Size = new System.Drawing.Size(159, 21);
            this.txtHBillNo.TabIndex = 84;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(25, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 85;
            this.label3.Text = "汇报单号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(275, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 87;
            this.label1.Text = "产品代码";
            // 
            // txtHNumber
            // 
            this.txtHNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHNumber.Location = new System.Drawing.Point(334, 28);
            this.txtHNumber.Name = "txtHNumber";
            this.txtHNumber.ReadOnly = true;
            this.txtHNumber.Size = new System.Drawing.Size(159, 21);
            this.txtHNumber.TabIndex = 86;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(25, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 89;
            this.label2.Text = "产品名称";
            // 
            // txtHName
            // 
            this.txtHName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHName.Location = new System.Drawing.Point(84, 61);
            this.txtHName.Name = "txtHName";
            this.txtHName.ReadOnly = true;
            this.txtHName.Size = new System.Drawing.Size(159, 21);
            this.txtHName.TabIndex = 88;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(275, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 91;
            this.label4.Text = "规格型号";
            // 
            // txtHModel
            // 
            this.txtHModel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHModel.Location = new System.Drawing.Point(334, 61);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.ReadOnly = true;
            this.txtHModel.Size = new System.Drawing.Size(159, 21);
            this.txtHModel.TabIndex = 90;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(25, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 93;
            this.label5.Text = "数    量";
            // 
            // txtHQty
            // 
            this.txtHQty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHQty.Location = new System.Drawing.Point(84, 94);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.Size = new System.Drawing.Size(159, 21);
            this.txtHQty.TabIndex = 92;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(275, 130);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 95;
            this.label6.Text = "检 验 人";
            // 
            // txtHMarker
            // 
            this.txtHMarker.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHMarker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMarker.Location = new System.Drawing.Point(334, 127);
            this.txtHMarker.Name = "txtHMarker";
            this.txtHMarker.Size = new System.Drawing.Size(143, 21);
            this.txtHMarker.TabIndex = 94;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(313, 161);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 40);
            this.cmdCancel.TabIndex = 97;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(163, 161);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 40);
            this.cmdOK.TabIndex = 96;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(25, 130);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 103;
            this.label7.Text = "报 废 数";
            // 
            // txtHWasterQty
            // 
            this.txtHWasterQty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHWasterQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWasterQty.Location = new System.Drawing.Point(84, 127);
            this.txtHWasterQty.Name = "txtHWasterQty";
            this.txtHWasterQty.Size = new System.Drawing.Size(159, 21);
            this.txtHWasterQty.TabIndex = 102;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(275, 97);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 101;
            this.label8.Text = "不 良 数";
            // 
            // txtHBadCount
            // 
            this.txtHBadCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHBadCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBadCount.Location = new System.Drawing.Point(334, 94);
            this.txtHBadCount.Name = "txtHBadCount";
            this.txtHBadCount.Size = new System.Drawing.Size(159, 21);
            this.txtHBadCount.TabIndex = 100;
            // 
            // cmdHCheckMan
            // 
            this.cmdHCheckMan.BackColor = System.Drawing.Color.Transparent;
            this.cmdHCheckMan.Image = ((System.Drawing.Image)(resources.GetObject("cmdHCheckMan.Image")));
            this.cmdHCheckMan.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHCheckMan.Location = new System.Drawing.Point(477, 125);
            this.cmdHCheckMan.Name = "cmdHCheckMan";
            this.cmdHCheckMan.Size = new System.Drawing.Size(22, 22);
            this.cmdHCheckMan.TabIndex = 182;
            this.cmdHCheckMan.UseVisualStyleBackColor = false;
            this.cmdHCheckMan.Click += new System.EventHandler(this.cmdHCheckMan_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Sc_CheckRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 216);
            this.Controls.Add(this.cmdHCheckMan);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtHWasterQty);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtHBadCount);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtHMarker);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtHQty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHModel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtHBillNo);
            this.Name = "Sc_CheckRequest";
            this.Text = "报检申请";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
