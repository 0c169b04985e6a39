/*
 * Starts the client: it sets up WinForms, records the working folder and version, and asks the
 * shared ClsPub helpers whether an update is due. If one is due, it launches an updater program
 * named in an ini file and quits without opening any window. Otherwise it shows the login dialog
 * and runs the main form only after a successful login.
 */
using System;
using System.Windows.Forms;
using Pub_Class;
using BLL;
using System.Diagnostics;

namespace MES
{
    static class Program
    {

        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread, so Main must keep this
        /// attribute.
        /// </summary>
        [STAThread]
        static void Main()
        {
                // Both settings must come before any form is created, or WinForms raises an error.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The current directory is the process's working directory, which is not always
                // the exe's folder; the ini path and updater paths below are built from it.
                ClsPub.AppPath = Environment.CurrentDirectory;

                ClsPub.SetIPAddress();

                //版本号
                ClsPub.VersionNum = "12.1";

                //检查版本是否有更新
                if (ClsPub.CheckUpdate())
                {
                    MessageBox.Show("发现最新版本,需要更新\r\n");
                    string sUpdatePrjName = ClsIni.ReadIni("UpDateCounts", "sTableName", ClsPub.AppPath + "\\UpDatePrj.ini");
                    // An empty name, the not-found value returned by ReadIni, or "HX_Update"
                    // selects HX_Update.exe, and the final else does the same, so only the exact
                    // text "HX_UpdateFor64" selects the 64-bit updater.
                    if (sUpdatePrjName == "没有找到！" || sUpdatePrjName == "" || sUpdatePrjName == "HX_Update")
                    {
                        string path = ClsPub.AppPath + @"\HX_Update.exe";
                        Process.Start(path);
                        // Application.Run has not been called yet, so Main simply returns and the
                        // process ends while the updater keeps running.
                        Application.Exit();
                    }
                    else if (sUpdatePrjName == "HX_UpdateFor64")
                    {
                        string path = ClsPub.AppPath + @"\HX_UpdateFor64.exe";
                        Process.Start(path);
                        Application.Exit();
                    }
                    else
                    {
                        string path = ClsPub.AppPath + @"\HX_Update.exe";
                        Process.Start(path);
                        Application.Exit();
                    }

                }
                else
                {
                    FrmLogin oDlg = new FrmLogin();
                    oDlg.ShowDialog();
                    // If the dialog is closed without a successful login, no message loop starts
                    // and the program ends.
                    if (oDlg.isOk == true)
                    {
                        
                        frmParent frm = new frmParent();
                        Application.Run(frm);

                    }
                }
            }
        }

}
