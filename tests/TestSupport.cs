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

        /// <summary>mes_test, or the name in MES_TEST_DB (for runs side by side).</summary>
        public static readonly string Name = Environment.GetEnvironmentVariable("MES_TEST_DB") ?? "mes_test";

        public static void Reset()
        {
            Process p = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "database", "setup.sh") + "\" " + Name)
            { UseShellExecute = false, RedirectStandardError = true });
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
            ClsPub.DataBaseName = Name;
            ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            ClsPub.CurUserName = "admin";
            Ui.Reset();
            Ui.Check();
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
        static Exception error;

        public static void Reset()
        {
            Messages.Clear();
            answers.Clear();
            Answer();
        }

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
                {
                    // run from the dialog's own loop, so that the boxes it opens are answered too
                    Action<Form> a = answers.Dequeue();
                    f.BeginInvoke((Action)(() => Run(a, f)));
                }
                else if (box)
                    Find<Button>(f, b => true).PerformClick();
                else
                    f.Close();
                return;
            }
        }

        static void Run(Action<Form> a, Form f)
        {
            try
            {
                a(f);
            }
            catch (Exception e)
            {
                error = error ?? e;
                f.Close();
            }
        }

        /// <summary>Throws the first failure of an answer since the last check.</summary>
        public static void Check()
        {
            Exception e = error;
            error = null;
            if (e != null)
                throw new Exception("answer failed: " + e.Message, e);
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

        /// <summary>Calls a (private) method of the form (or a static one of a type), as its button or event would.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            MethodInfo m = Types(o).SelectMany(t => t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(x => x.Name == method).OrderBy(x => x.GetParameters().Length == args.Length ? 0 : 1).First();
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { null, EventArgs.Empty };
            object r;
            try
            {
                r = m.Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            Check();
            return r;
        }

        static IEnumerable<Type> Types(object o)
        {
            for (Type t = o as Type ?? o.GetType(); t != null; t = t.BaseType)
                yield return t;
        }

        /// <summary>A (private) field of the form, such as one of its controls.</summary>
        public static T Get<T>(object o, string field)
        {
            return (T)Types(o).Select(t => t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .First(f => f != null).GetValue(o);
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
