/*
 * Login dialog that checks the user name and password against Gy_Czygl. On a match it stores the
 * name in ClsPub.CurUserName and sets isOk before closing, and the caller reads isOk afterwards.
 * Enter triggers the login button through AcceptButton.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace MES
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public class FrmLogin : System.Windows.Forms.Form
    {
        /// <summary>
        /// 用户名和密码正确后为 true
        /// </summary>
        public bool isOk = false;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHUserName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHPassWord;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            // Only the user name is checked for blank; an empty password is still sent to the
            // query.
            if (txtHUserName.Text.Trim() == "")
            {
                MessageBox.Show("用户名不能为空！", "提示");
                return;
            }
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = oCn.RunProcReturn("select HName from Gy_Czygl where HName=@p0 and HPassWord=@p1", "Gy_Czygl",
                txtHUserName.Text.Trim(), txtHPassWord.Text);
            // A null result means the query itself failed, as opposed to finding no user.
            if (ds == null)
            {
                MessageBox.Show("连接数据库失败！" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("用户名或密码错误！", "提示");
                return;
            }
            // The name is taken from the database row, and it must be set before frmParent is
            // built because that form puts it in its title.
            ClsPub.CurUserName = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HName"]);
            isOk = true;
            this.Close();
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            // Closing this way leaves isOk false.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHUserName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHPassWord = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 31);
            this.label1.Name = "label1";
            this.label1.Text = "用户名";
            // 
            // txtHUserName
            // 
            this.txtHUserName.Location = new System.Drawing.Point(90, 28);
            this.txtHUserName.Name = "txtHUserName";
            this.txtHUserName.Size = new System.Drawing.Size(159, 21);
            this.txtHUserName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 64);
            this.label2.Name = "label2";
            this.label2.Text = "密  码";
            // 
            // txtHPassWord
            // 
            this.txtHPassWord.Location = new System.Drawing.Point(90, 61);
            this.txtHPassWord.Name = "txtHPassWord";
            this.txtHPassWord.PasswordChar = '*';
            this.txtHPassWord.Size = new System.Drawing.Size(159, 21);
            this.txtHPassWord.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(60, 100);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(80, 30);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "登录";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(160, 100);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(80, 30);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHUserName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHPassWord);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
