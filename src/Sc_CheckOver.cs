/*
 * Shows one process report's details for inspection and writes a pass or fail verdict back to that
 * report. The caller sets HInterID before showing the form. The timer's first tick loads the
 * report into read-only boxes, then each button sets IsOk and closes the form. Both verdict
 * buttons save first, inside a transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace MES
{
	/// <summary>
	/// 检验判定窗体。
	/// </summary>
	public class Sc_CheckOver : System.Windows.Forms.Form
	{ 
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
        private System.Windows.Forms.TextBox txtHBadCount;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
		/// <summary>
		/// One connection serves both the load query and the transaction in Save.
		/// </summary>
		private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtHWasterQty;
        private System.Windows.Forms.Button cmdNoOK;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// This must be set before the form is shown, because the first timer tick uses it to load
        /// the report.
        /// </summary>
        public long HInterID;

        /// <summary>
        /// Result for the caller: 0 while open, 1 after either verdict is saved, and 2 on cancel. A
        /// value of 1 therefore does not say which verdict was chosen.
        /// </summary>
        public int IsOk;

        private System.ComponentModel.IContainer components = null;
		
		public Sc_CheckOver()
		{
			InitializeComponent();
		}
		
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.IsOk = 2;
            this.Close();

        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            this.IsOk = 1;
            Save("合格");
            Close();
        }

        private void Xs_SellOutDayReportDlg_Activated(object sender, System.EventArgs e)
        {
            
        }

        /// <summary>
        /// The timer is disabled first, so the report loads exactly once after the form is shown.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            timer1.Enabled = false;
            IsOk = 0;
            this.ShowReport();
        }


        /// <summary>
        /// Fills the boxes from the report HInterID; returns leaving every box empty when the view has
        /// no row for it.
        /// </summary>
        private void ShowReport()
        {
            DataSet rds;
            // The id is concatenated straight into the SQL text and matched against the view's
            // HMainID column.
            rds = oCn.RunProcReturn(" Select * From h_v_Sc_ProcessReportList where HMainID=" + this.HInterID.ToString(), "h_v_Sc_ProcessReportList");
            if (rds == null || rds.Tables[0].Rows.Count == 0) return;

            // The Tag properties keep the numeric ids behind the displayed bill number and
            // material code.
            txtHBillNo.Tag = ClsPub.isLong(rds.Tables[0].Rows[0]["HMainID"]);
            txtHBillNo.Text = ClsPub.isStrNull(rds.Tables[0].Rows[0]["单据号"]);

            txtHNumber.Tag = ClsPub.isLong(rds.Tables[0].Rows[0]["HMaterID"]);
            txtHNumber.Text = ClsPub.isStrNull(rds.Tables[0].Rows[0]["物料代码"]);

            txtHName.Text = ClsPub.isStrNull(rds.Tables[0].Rows[0]["物料名称"]);

            txtHModel.Text = ClsPub.isStrNull(rds.Tables[0].Rows[0]["规格型号"]);

            txtHQty.Text = ClsPub.isDoule(rds.Tables[0].Rows[0]["数量"]).ToString();
            txtHBadCount.Text = ClsPub.isDoule(rds.Tables[0].Rows[0]["不良数量"]).ToString();

            txtHWasterQty.Text = ClsPub.isDoule(rds.Tables[0].Rows[0]["报废数"]).ToString();
             
        }

        private void Save(string status)
        {
            try
            {
                this.oCn.BeginTran();

                // Only the two strings sent by the buttons map to a status: "合格" gives 16 and
                // "不合格" gives 17; any other text would write 0.
                int iBillStatus = 0;
                if (status == "合格")
                {
                    iBillStatus = 16;
                }
                if (status == "不合格")
                {
                    iBillStatus = 17;
                }
                oCn.RunProc(" update Sc_ProcessReportMain set HBillStatus=" + iBillStatus.ToString() + ", HCheckStatus='" + status + "' where HInterID=" + this.HInterID.ToString());

                // The success message shows after Commit, so the user sees it only once the
                // verdict is stored.
                this.oCn.Commit();

                MessageBox.Show("检验判定成功！", "提示");
            }
            catch (Exception)
            {
                // The update is rolled back and the exception is rethrown, so the calling click
                // handler never reaches Close and the form stays open.
                this.oCn.RollBack();

                throw;
            }
        }

        private void cmdNoOK_Click(object sender, System.EventArgs e)
        {
            // This is the same IsOk value that cmdOK_Click sets; only the saved HCheckStatus
            // differs.
            this.IsOk = 1;

            Save("不合格");

            Close();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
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
            this.txtHBadCount = new System.Windows.Forms.TextBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHWasterQty = new System.Windows.Forms.TextBox();
            this.cmdNoOK = new System.Windows.Forms.Button();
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
            this.label2.Location = new System.Drawing.Point(25, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 89;
            this.label2.Text = "产品名称";
            // 
            // txtHName
            // 
            this.txtHName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHName.Location = new System.Drawing.Point(84, 69);
            this.txtHName.Name = "txtHName";
            this.txtHName.ReadOnly = true;
            this.txtHName.Size = new System.Drawing.Size(159, 21);
            this.txtHName.TabIndex = 88;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(275, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 91;
            this.label4.Text = "规格型号";
            // 
            // txtHModel
            // 
            this.txtHModel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHModel.Location = new System.Drawing.Point(334, 69);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.ReadOnly = true;
            this.txtHModel.Size = new System.Drawing.Size(159, 21);
            this.txtHModel.TabIndex = 90;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(25, 117);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 93;
            this.label5.Text = "数    量";
            // 
            // txtHQty
            // 
            this.txtHQty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHQty.Location = new System.Drawing.Point(84, 114);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.ReadOnly = true;
            this.txtHQty.Size = new System.Drawing.Size(159, 21);
            this.txtHQty.TabIndex = 92;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(275, 117);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 95;
            this.label6.Text = "不 良 数";
            // 
            // txtHBadCount
            // 
            this.txtHBadCount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHBadCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBadCount.Location = new System.Drawing.Point(334, 114);
            this.txtHBadCount.Name = "txtHBadCount";
            this.txtHBadCount.ReadOnly = true;
            this.txtHBadCount.Size = new System.Drawing.Size(159, 21);
            this.txtHBadCount.TabIndex = 94;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(351, 196);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 40);
            this.cmdCancel.TabIndex = 97;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(141, 196);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 40);
            this.cmdOK.TabIndex = 96;
            this.cmdOK.Text = "合格";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(25, 157);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 99;
            this.label7.Text = "报 废 数";
            // 
            // txtHWasterQty
            // 
            this.txtHWasterQty.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHWasterQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWasterQty.Location = new System.Drawing.Point(84, 154);
            this.txtHWasterQty.Name = "txtHWasterQty";
            this.txtHWasterQty.ReadOnly = true;
            this.txtHWasterQty.Size = new System.Drawing.Size(159, 21);
            this.txtHWasterQty.TabIndex = 98;
            // 
            // cmdNoOK
            // 
            this.cmdNoOK.Location = new System.Drawing.Point(248, 196);
            this.cmdNoOK.Name = "cmdNoOK";
            this.cmdNoOK.Size = new System.Drawing.Size(80, 40);
            this.cmdNoOK.TabIndex = 100;
            this.cmdNoOK.Text = "不合格";
            this.cmdNoOK.UseVisualStyleBackColor = true;
            this.cmdNoOK.Click += new System.EventHandler(this.cmdNoOK_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Sc_CheckOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(553, 248);
            this.Controls.Add(this.cmdNoOK);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtHWasterQty);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtHBadCount);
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
            this.Name = "Sc_CheckOver";
            this.Text = "检验判定";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

       
    }
}
