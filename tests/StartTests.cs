/*
 * Runs the program's Main end to end against a freshly reset test database. The constructor points
 * Server.ini at that database, makes the base directory current and clears the user name. Each
 * test queues its login answers with Ui.Answer before RunMain, so Ui's timer fills in and clicks
 * the modal login form and message boxes while Main runs. Afterwards the test checks the recorded
 * message texts and ClsPub.CurUserName.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

namespace MES.Tests
{
    /// <summary>
    /// Start, update check and login: Program.Main as the program starts, against the test database.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Base directory without its trailing '/', the same form that TestDb.Reset gives
        /// ClsPub.AppPath.
        /// </summary>
        readonly string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');

        public StartTests()
        {
            TestDb.Reset();
            File.WriteAllText(Path.Combine(dir, "Server.ini"), "[Server]\nServerIP=127.0.0.1\nDataBaseName=" + TestDb.Name + "\n");
            Environment.CurrentDirectory = dir;
            // TestDb.Reset leaves "admin" here; clearing it lets each test tell whether Main's
            // login set the user.
            ClsPub.CurUserName = "";
        }

        static void RunMain()
        {
            // Ui.Call finds the static Main by name and, once it returns, rethrows the first
            // failure of a queued answer.
            Ui.Call(typeof(FrmLogin).Assembly.GetType("MES.Program"), "Main");
        }

        /// <summary>
        /// Fills both fields, then clicks each named button in order; any message box a click opens
        /// is closed by Ui with its first button.
        /// </summary>
        static Action<Form> Login(string user, string password, params string[] buttons)
        {
            return f =>
            {
                Ui.Get<TextBox>(f, "txtHUserName").Text = user;
                Ui.Get<TextBox>(f, "txtHPassWord").Text = password;
                foreach (string b in buttons)
                    Ui.Find<Button>(f, x => x.Text == b).PerformClick();
            };
        }

        [Fact]
        public void NewerVersionStartsTheUpdaterAndEnds()
        {
            string log = Path.Combine(dir, "update.log");
            File.Delete(log);
            TestDb.Exec("update Xt_Version set HVersion='12.2'");
            RunMain();
            Ui.Pump(); // takes the quit message that Application.Exit posts
            Assert.Equal("发现最新版本,需要更新\r\n", Ui.Messages.Single());
            // Waits up to 100 × 100 ms = 10 s for the updater to write its log.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
                Thread.Sleep(100);
            Assert.StartsWith("HX_Update started", File.ReadAllText(log));
            Assert.Equal("", ClsPub.CurUserName);
        }

        [Fact]
        public void WrongPasswordAndEmptyNameAreRefusedAndClosingTheLoginEnds()
        {
            // A single answer covers the whole login dialog: two refused attempts, then Cancel.
            Ui.Answer(f =>
            {
                Login("admin", "bad", "登录")(f);
                Login("", "123", "登录")(f);
                Assert.True(f.Visible);
                Ui.Find<Button>(f, x => x.Text == "取消").PerformClick();
            });
            RunMain();
            Assert.Equal(new[] { "用户名或密码错误！", "用户名不能为空！" }, Ui.Messages);
            Assert.Equal("", ClsPub.CurUserName);
        }

        [Fact]
        public void LoginOpensTheMainWindowAndItsFourForms()
        {
            // Exceptions from handlers in Main's message loop arrive here instead of being shown,
            // and are checked after Main returns.
            Exception error = null;
            ThreadExceptionEventHandler onError = (s, e) => error = e.Exception;
            Application.ThreadException += onError;
            var opened = new System.Collections.Generic.List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is frmParent);
                if (main == null)
                    return;
                // Stopped first, so the DoEvents calls in Ui.Pump cannot run this tick again.
                timer.Stop();
                foreach (ToolStripMenuItem m in ((MenuStrip)main.MainMenuStrip).Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripMenuItem>()))
                {
                    m.PerformClick();
                    Ui.Pump(1500);
                    // The last open form is taken as the one this menu click opened.
                    opened.Add(Application.OpenForms.Cast<Form>().Last().Text);
                }
                // Closing the main window ends Main's loop, so RunMain returns.
                main.Close();
            };
            timer.Start();
            Ui.Answer(Login("admin", "123", "登录"));
            try
            {
                RunMain();
            }
            finally
            {
                Application.ThreadException -= onError;
            }
            Assert.Null(error);
            Assert.Equal("admin", ClsPub.CurUserName);
            Assert.Equal(new[] { "工序流转进度查询", "工序汇报查询", "生产快速汇报", "生产效率实时监控" }, opened);
            Assert.DoesNotContain(Ui.Messages, m => m.Contains("失败") || m.Contains("没有返回"));
        }
    }
}
