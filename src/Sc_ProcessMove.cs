/*
 * Builds a fixed-size dialog that shows a report bill number, product code, name and model in
 * read-only boxes, with editable boxes for a handover quantity and next process, plus confirm and
 * cancel buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using System.Data.SqlClient;

namespace MES
{
    /// <summary>
    /// 工序移交单
    /// </summary>
    public class Sc_ProcessMove : Form
    {
        private TextBox txtHBillNo;
        private Label label3;
        private Label label1;
        private TextBox txtHNumber;
        private Label label2;
        private TextBox txtHName;
        private Label label4;
        private TextBox txtHModel;
        private Label label5;
        private TextBox txtHQty;
        private Label label6;
        private TextBox txtHMarker;
        private Button cmdCancel;
        private Button cmdOK;
        private IContainer components = null;

        public Sc_ProcessMove()
        {
            // Creates and places the controls; the control fields stay null until this runs.
            InitializeComponent();
        }

        #region 控件的Click事件
        private void cmdOK_Click(object sender, EventArgs e)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtHBillNo = new TextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txtHNumber = new TextBox();
            this.label2 = new Label();
            this.txtHName = new TextBox();
            this.label4 = new Label();
            this.txtHModel = new TextBox();
            this.label5 = new Label();
            this.txtHQty = new TextBox();
            this.label6 = new Label();
            this.txtHMarker = new TextBox();
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.ForeColor = SystemColors.ActiveBorder;
            this.txtHBillNo.ImeMode = ImeMode.NoControl;
            this.txtHBillNo.Location = new Point(84, 28);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.ReadOnly = true;
            this.txtHBillNo.Size = new Size(159, 21);
            this.txtHBillNo.TabIndex = 84;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(25, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 85;
            this.label3.Text = "汇报单号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(275, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 87;
            this.label1.Text = "产品代码";
            // 
            // txtHNumber
            // 
            this.txtHNumber.ForeColor = SystemColors.ActiveBorder;
            this.txtHNumber.ImeMode = ImeMode.NoControl;
            this.txtHNumber.Location = new Point(334, 28);
            this.txtHNumber.Name = "txtHNumber";
            this.txtHNumber.ReadOnly = true;
            this.txtHNumber.Size = new Size(159, 21);
            this.txtHNumber.TabIndex = 86;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(25, 82);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 89;
            this.label2.Text = "产品名称";
            // 
            // txtHName
            // 
            this.txtHName.ForeColor = SystemColors.ActiveBorder;
            this.txtHName.ImeMode = ImeMode.NoControl;
            this.txtHName.Location = new Point(84, 79);
            this.txtHName.Name = "txtHName";
            this.txtHName.ReadOnly = true;
            this.txtHName.Size = new Size(159, 21);
            this.txtHName.TabIndex = 88;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(275, 82);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 91;
            this.label4.Text = "规格型号";
            // 
            // txtHModel
            // 
            this.txtHModel.ForeColor = SystemColors.ActiveBorder;
            this.txtHModel.ImeMode = ImeMode.NoControl;
            this.txtHModel.Location = new Point(334, 79);
            this.txtHModel.Name = "txtHModel";
            this.txtHModel.ReadOnly = true;
            this.txtHModel.Size = new Size(159, 21);
            this.txtHModel.TabIndex = 90;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(25, 131);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 93;
            this.label5.Text = "移交数量";
            // 
            // txtHQty
            // 
            this.txtHQty.ForeColor = SystemColors.ActiveBorder;
            this.txtHQty.ImeMode = ImeMode.NoControl;
            this.txtHQty.Location = new Point(84, 128);
            this.txtHQty.Name = "txtHQty";
            this.txtHQty.Size = new Size(159, 21);
            this.txtHQty.TabIndex = 92;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(275, 131);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 95;
            this.label6.Text = "下道工序";
            // 
            // txtHMarker
            // 
            this.txtHMarker.ForeColor = SystemColors.ActiveBorder;
            this.txtHMarker.ImeMode = ImeMode.NoControl;
            this.txtHMarker.Location = new Point(334, 128);
            this.txtHMarker.Name = "txtHMarker";
            this.txtHMarker.Size = new Size(159, 21);
            this.txtHMarker.TabIndex = 94;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(313, 191);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(80, 40);
            this.cmdCancel.TabIndex = 97;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(163, 191);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(80, 40);
            this.cmdOK.TabIndex = 96;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // Sc_ProcessMove
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(553, 248);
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
            this.Name = "Sc_ProcessMove";
            this.Text = "工序移交";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
