using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace csSuido.Tests
{
    /// <summary>
    /// Runs the program's code as the program does: on one UI thread, from a fresh start folder
    /// that holds sample4suido and jzip.mdb made from src/sql. Modal dialogs opened by the code
    /// (message boxes and screens) are answered by handlers the test registers.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly string repo = FindRepo();
        static TestApp()
        {
            var t = new Thread(() => { foreach (var a in queue.GetConsumingEnumerable()) a(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        public readonly string Dir;
        /// <summary>Texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers for Yes/No message boxes, in order; OK/Yes when empty.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        System.Windows.Forms.Timer timer;
        Exception handlerError;

        public TestApp()
        {
            Dir = Path.Combine(Path.GetTempPath(), "csSuidoTest" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(Dir);
            Sqlite(Path.Combine(Dir, "sample4suido"), "sample4suido.sql");
            Sqlite(Path.Combine(Dir, "jzip.mdb"), "jzip.sql");
            Environment.CurrentDirectory = Dir;
            Run(() =>
            {
                timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Poll();
                Application.ThreadException += OnThreadException;
                timer.Start();
            });
        }

        static string FindRepo()
        {
            string d = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(d, "csSuido.csproj"))) d = Path.GetDirectoryName(d);
            return d;
        }

        static void Sqlite(string db, string sql)
        {
            var p = Process.Start(new ProcessStartInfo("sqlite3", "\"" + db + "\"")
            { RedirectStandardInput = true, RedirectStandardError = true, UseShellExecute = false });
            p.StandardInput.Write(File.ReadAllText(Path.Combine(repo, "src", "sql", sql)));
            p.StandardInput.Close();
            string err = p.StandardError.ReadToEnd();
            p.WaitForExit();
            Assert.True(p.ExitCode == 0, err);
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public void Run(Action a)
        {
            Exception err = null;
            var done = new ManualResetEventSlim();
            queue.Add(() => { try { a(); } catch (Exception e) { err = e; } finally { done.Set(); } });
            if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI action did not finish");
            if (err == null) err = handlerError;
            handlerError = null;
            if (err != null) throw new Exception("UI action failed", err);
        }

        public T Run<T>(Func<T> f)
        {
            T r = default(T);
            Run(() => { r = f(); });
            return r;
        }

        /// <summary>When a screen of type T is shown, run the action on it once.</summary>
        public void When<T>(Action<T> a) where T : Form
        {
            handlers.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => a((T)f)));
        }

        /// <summary>Clicks the handler on f and returns the pages the print preview it opens shows.</summary>
        public int PreviewPages(Form f, string handler)
        {
            int pages = -1;
            When<SelectPrintPreviewDialog>(d =>
            {
                Application.DoEvents();
                pages = Get<System.Drawing.Printing.PreviewPageInfo[]>(d.PrintPreviewControl, "page_infos").Length;
                d.Close();
            });
            Click(f, handler);
            return pages;
        }

        void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            handlerError = handlerError ?? e.Exception;
        }

        void Poll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || seen.Contains(f)) continue;
                if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                {
                    seen.Add(f);
                    Messages.Add((string)Field(f, "msgbox_text"));
                    var buttons = (MessageBoxButtons)Field(f, "msgbox_buttons");
                    f.DialogResult = Answers.Count > 0 ? Answers.Dequeue()
                        : buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.Yes;
                    continue;
                }
                int i = handlers.FindIndex(h => h.Key.IsInstanceOfType(f));
                if (i < 0) continue;
                seen.Add(f);
                var act = handlers[i].Value;
                handlers.RemoveAt(i);
                // Dialogs the handler opens are answered by this same timer, in their own loop.
                try { act(f); } catch (Exception e) { handlerError = handlerError ?? e; f.Close(); }
            }
        }

        /// <summary>Starts the main window as Program.Main does and returns it.</summary>
        public MainForm Start()
        {
            // A new process would start with the program's initial static state.
            ConfOpt.banks = new ConfOpt.ginko[5];
            // Application.Exit of an earlier start leaves a quit message queued; DoEvents takes it,
            // or the next modal screen would close at once.
            return Run(() => { Application.DoEvents(); var m = new MainForm(); seen.Add(m); m.Show(); return m; });
        }

        public static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static T Get<T>(object form, string name)
        {
            return (T)Field(form, name);
        }

        /// <summary>Calls an event handler of a screen, as a click on its control does.</summary>
        public static void Click(object form, string handler)
        {
            Type t = form.GetType();
            while (t.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) t = t.BaseType;
            t.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public void Dispose()
        {
            Run(() =>
            {
                timer.Stop();
                Application.ThreadException -= OnThreadException;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                // Drops the quit message Application.Exit (menu 終了) leaves, which would end the next test's first dialog at once.
                Application.DoEvents();
            });
            if (csSuido.DbFunc.cn != null) csSuido.DbFunc.cn.Dispose();
            Environment.CurrentDirectory = Path.GetTempPath();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
