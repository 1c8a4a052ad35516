// Test harness: the stand-in servers on a new file and a free port, the form created as the
// example start creates it, one UI thread for every test, and the answers to modal dialogs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using U8Server;
using UFIDA.U8.CALLATEC.QuoteAdd;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuoteAdd.Tests
{
    /// <summary>
    /// Each instance owns a temporary folder, a SqlEngine database file in it, a TdsServer on a
    /// port the system picks (0) and an ImageService on fixed port 8088 serving Folder/Pictures.
    /// Tests are not run in parallel, so only one session uses that port at a time.
    /// </summary>
    public sealed class Session : IDisposable
    {
        /// <summary>
        /// Drained by the single thread the static constructor starts, so every form, control and
        /// dialog of every test is created and used on that one thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Set once a test overruns its minute; the UI thread is then still busy with it, so later
        /// tests fail at once instead of waiting behind it.
        /// </summary>
        private static bool held;
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "QuoteAdd" + Guid.NewGuid().ToString("N"));
        public readonly SqlEngine Engine;
        public readonly U8Login.clsLogin Login;
        public readonly List<string> Messages = new List<string>();
        public Default Form;
        private readonly TdsServer server;
        private readonly ImageService images;
        private readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private System.Windows.Forms.Timer timer;

        static Session()
        {
            // A background thread, so a stuck test does not keep the process alive; STA as
            // WinForms and its dialogs require.
            Thread ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>Runs a test on the UI thread with the stand-ins started and the form open; a test
        /// that has not ended within a minute fails, and so does every later one, as the UI thread is held.</summary>
        public static void Run(Action<Session> test)
        {
            Assert.False(held, "the UI thread is still held by a test that did not end");
            ExceptionDispatchInfo error = null;
            ManualResetEventSlim done = new ManualResetEventSlim(); // not disposed: a test past its minute may still set it
            // The exception is captured on the UI thread and rethrown on the caller's thread with
            // its original stack, so xUnit reports the real failure.
            work.Add(() =>
            {
                try
                {
                    using (Session s = new Session())
                        test(s);
                }
                catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                finally { done.Set(); }
            });
            held = !done.Wait(TimeSpan.FromMinutes(1));
            Assert.False(held, "the test did not end within a minute");
            if (error != null) error.Throw();
        }

        private Session()
        {
            Directory.CreateDirectory(Folder);
            Engine = new SqlEngine(Path.Combine(Folder, "U8Data.db"));
            server = new TdsServer(Engine, 0);
            server.Start();
            images = new ImageService(Path.Combine(Folder, "Pictures"), 8088);
            images.Start();
            Login = new U8Login.clsLogin
            {
                cUserName = "测试员",
                UfDbName = "Provider=SQLOLEDB;Data Source=127.0.0.1," + server.Port + ";Initial Catalog=UFDATA_001;User ID=sa;Password="
            };
            // A static value, reset here so one test's choice does not carry into the next.
            QuoteBomGlobals.bomConfigID = "0";
            // The timer is started before the form is built so dialogs raised while loading are
            // answered too; WinForms timers also tick inside a modal dialog's message loop, which
            // lets AnswerDialog close a dialog a Click is blocked on.
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += AnswerDialog;
            timer.Start();
            Form = new Default(Login.UfDbName, Login);
            Form.Show();
            WaitLoaded();
        }

        public void Dispose()
        {
            timer.Dispose();
            // Copied first because disposing a form removes it from OpenForms during the loop.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
                f.Dispose();
            server.Stop();
            images.Stop();
            Directory.Delete(Folder, true);
        }

        #region 驱动窗体
        public T Get<T>(string field)
        {
            return (T)typeof(Default).GetField(field, Private).GetValue(Form);
        }

        public void Click(string control)
        {
            object c = typeof(Default).GetField(control, Private).GetValue(Form);
            // Fails the test on a disabled item rather than relying on PerformClick; any control
            // that is not a Button is cast to ToolStripItem and throws.
            Assert.True(c is Control ? ((Control)c).Enabled : ((ToolStripItem)c).Enabled, control + " is disabled");
            if (c is Button) ((Button)c).PerformClick();
            else ((ToolStripItem)c).PerformClick();
            Pump();
        }

        /// <summary>The answer to the next modal dialog; message boxes with none are answered OK.</summary>
        public void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
        }

        public void WaitLoaded()
        {
            BackgroundWorker worker = Get<BackgroundWorker>("DataBKwork");
            // Each Pump takes about 50 ms (five 10 ms sleeps), so 500 rounds wait roughly 25 s at
            // most; a still-visible panel1 ends the wait without failing, only a busy worker
            // fails.
            for (int i = 0; i < 500 && (worker.IsBusy || Get<Panel>("panel1").Visible); i++)
                Pump();
            Assert.False(worker.IsBusy);
        }

        public void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void AnswerDialog(object sender, EventArgs e)
        {
            // The last matching form in OpenForms is taken as the top one; a form is handled once,
            // since it can stay visible for a few ticks after its result is set.
            Form top = null;
            foreach (Form f in Application.OpenForms)
                if (f.Modal && f.Visible && !answered.Contains(f))
                    top = f;
            if (top == null) return;
            answered.Add(top);
            // Forms with a private msgbox_text field are treated as message boxes and their text
            // is recorded; other dialogs add nothing to Messages.
            FieldInfo text = top.GetType().GetField("msgbox_text", Private);
            if (text != null)
                Messages.Add((string)text.GetValue(top));
            // Queued answers go in order to whichever modal form comes next, message box or not,
            // so a test must queue them in the order its dialogs appear.
            if (answers.Count > 0)
                answers.Dequeue()(top);
            else
                top.DialogResult = DialogResult.OK;
        }
        #endregion

        public void ChooseConfig(int row)
        {
            // Queued before the click because clicking btConfig blocks until the configuration
            // dialog closes.
            Answer(f =>
            {
                DataGridView grid = Find<DataGridView>(f, "dgvConfig");
                grid.CurrentCell = grid.Rows[row].Cells[0];
                Find<Button>(f, "btnOK").PerformClick();
            });
            Click("btConfig");
        }

        public void AddPart(string part)
        {
            TreeView tree = Get<TreeView>("tvConfig");
            // Only children of the root nodes are searched; First throws if no part has that text.
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == part);
            Click("btnInsert");
        }

        /// <summary>Types text into a cell of the parts' grid and leaves it.</summary>
        public void SetCell(int row, string column, string text)
        {
            DataGridView grid = Get<DataGridView>("rmvDetail");
            grid.CurrentCell = grid.Rows[row].Cells[column];
            // Editing through the editing control and ending the edit makes the grid commit the
            // value and raise its cell events as for typed input.
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Pump();
        }

        public string[] Column(string column)
        {
            return Get<DataGridView>("rmvDetail").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; indexing [0] throws when nothing has that name.
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>Rows of a query run on the stand-in's database.</summary>
        public List<object[]> Rows(string sql)
        {
            List<Result> results = new List<Result>();
            Engine.Execute(sql, results);
            // Only the first result set is returned; a statement that yields none makes results[0]
            // throw.
            return results[0].Rows;
        }
    }
}
