using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pub_Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MES.Tests
{
    /// <summary>
    /// The test database: re-created from database/*.sql before each test, and ClsPub pointed at it.
    /// </summary>
    public static class TestDb
    {
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(d, "database")))
                d = Path.GetDirectoryName(d);
            return d;
        }

        public static void Reset()
        {
            Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "database", "setup.sh") + "\" mes_test")
            { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            ClsPub.DataBaseName = "mes_test";
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            ClsPub.CurUserName = "admin";
            Ui.Messages.Clear();
        }

        public static void Exec(string sql, params object[] values)
        {
            new SQLHelper.ClsCN().RunProc(sql, values);
        }

        public static DataTable Query(string sql, params object[] values)
        {
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn(sql, "t", values);
            Assert.True(ds != null, ClsPub.sExeReturnInfo);
            return ds.Tables[0];
        }

        public static object Scalar(string sql, params object[] values)
        {
            DataTable t = Query(sql, values);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }
    }

    /// <summary>
    /// Drives forms as a user would: calls their handlers, and answers the modal dialogs and
    /// message boxes they open from a timer, in the order queued with Answer.
    /// </summary>
    public static class Ui
    {
        /// <summary>Text of every message box seen, in order.</summary>
        public static readonly List<string> Messages = new List<string>();
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static readonly HashSet<Form> seen = new HashSet<Form>();
        static Timer timer;

        /// <summary>Queues what to do with the next modal windows; a box with no answer queued gets its first button.</summary>
        public static void Answer(params Action<Form>[] actions)
        {
            foreach (Action<Form> a in actions)
                answers.Enqueue(a);
            if (timer == null)
            {
                timer = new Timer { Interval = 50 };
                timer.Tick += Tick;
                timer.Start();
            }
        }

        /// <summary>An answer that clicks the button with this text.</summary>
        public static Action<Form> Click(string text)
        {
            return f => Find<Button>(f, b => b.Text == text).PerformClick();
        }

        static void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Modal || !f.Visible || seen.Contains(f))
                    continue;
                seen.Add(f);
                bool box = f.GetType().Name == "MessageBoxForm";
                if (box)
                    Messages.Add(MessageText(f));
                if (answers.Count > 0)
                    answers.Dequeue()(f);
                else if (box)
                    Find<Button>(f, b => true).PerformClick();
                else
                    f.Close();
                return;
            }
        }

        static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi == null ? f.Text : (string)fi.GetValue(f);
        }

        /// <summary>The first control of type T on c (at any depth) that matches.</summary>
        public static T Find<T>(Control c, Func<T, bool> match) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                T t = x as T;
                if (t != null && match(t))
                    return t;
                T y = Find(x, match);
                if (y != null)
                    return y;
            }
            return null;
        }

        /// <summary>Calls a (private) method of the form, as its button or event would.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(x => x.Name == method).OrderBy(x => x.GetParameters().Length == args.Length ? 0 : 1).First();
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            try
            {
                return m.Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>A (private) field of the form, such as one of its controls.</summary>
        public static T Get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Shows the form and lets its timers and events run for the given time.</summary>
        public static void Show(Form f, int ms = 600)
        {
            f.Show();
            Pump(ms);
        }

        public static void Pump(int ms = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
