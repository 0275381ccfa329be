using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrariLix.Boundaries;
using DrariLix.DAL;
using DrariLix.Models;
using Action = System.Action;

namespace DrariLix.Tests
{
    // The program as Program.Main joins it: one FrmMain, and the user that the login dialog publishes.
    public static class App
    {
        static FrmMain main;
        static System.Threading.Thread mainThread;

        // xunit may run each test on another thread; a window answers only on the thread that made
        // it, so each thread gets its own main window (FrmMain.GetInstancia() returns the newest).
        public static FrmMain Start(string userName = "admin", string password = "admin123")
        {
            if (main == null || main.IsDisposed || mainThread != System.Threading.Thread.CurrentThread)
            {
                // quoting runs every carrier at once on pool threads that wait on their calls, whose
                // replies need pool threads too: under Mono a pool of one thread per core stalls
                System.Threading.ThreadPool.SetMinThreads(64, 64);
                mainThread = System.Threading.Thread.CurrentThread;
                main = new FrmMain();
                main.Show();
                main.Hide();
            }
            // what the forms await or their workers report comes back to this thread's windows, as it
            // comes back to the program's window thread
            UseFormContext();
            FrmMain.loggedUser = new CtrlUser().AutenticarUsuario(userName, new User { Password = password }.Password);
            return main;
        }

        // Mono puts its own context back on each new control; a job runs under this one again
        public static void UseFormContext()
        {
            System.Threading.SynchronizationContext.SetSynchronizationContext(new FormContext(main));
        }

        class FormContext : System.Threading.SynchronizationContext
        {
            readonly Control window;

            public FormContext(Control window) { this.window = window; }

            public override void Post(System.Threading.SendOrPostCallback d, object state)
            {
                // Mono's HttpWebRequest resumes its own awaits on the caller's context, so a carrier call
                // that this thread makes and waits on would wait for itself: those resume on the pool
                object runner = state is Delegate ? ((Delegate)state).Target : null;
                FieldInfo machine = runner == null ? null : runner.GetType().GetField("m_stateMachine", BindingFlags.Instance | BindingFlags.NonPublic);
                if (machine != null && machine.GetValue(runner).GetType().DeclaringType == typeof(System.Net.HttpWebRequest))
                    System.Threading.ThreadPool.QueueUserWorkItem(_ => d(state));
                else
                    window.BeginInvoke(d, state);
            }

            public override void Send(System.Threading.SendOrPostCallback d, object state) { window.Invoke(d, state); }

            public override System.Threading.SynchronizationContext CreateCopy() { return this; }
        }

        // Runs one statement on the test database; values bind to @p0, @p1, ...
        public static void Sql(string text, params object[] values)
        {
            using (var connection = CtrlBase.GetConnection())
            using (var command = new MySql.Data.MySqlClient.MySqlCommand(text, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        public static void Click(object owner, string handler)
        {
            Call(owner, handler, null, EventArgs.Empty);
        }
    }

    // Answers the message boxes and modal dialogs that a job opens, and keeps their texts.
    public static class Dialogs
    {
        public static List<string> Shown = new List<string>();
        public static DialogResult Answer = DialogResult.Yes;
        // called with each modal form other than a message box; it may fill and close it
        public static Action<Form> OnDialog;

        public static List<string> Run(Action job, DialogResult answer = DialogResult.Yes, Action<Form> onDialog = null)
        {
            Shown = new List<string>();
            Answer = answer;
            OnDialog = onDialog;
            var timer = new Timer { Interval = 50 };
            var seen = new HashSet<Form>();
            timer.Tick += (s, e) =>
            {
                List<Form> forms;
                // a job's worker may open or close a form while this looks: the next tick looks again
                try { forms = Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) { return; }
                foreach (Form form in forms)
                {
                    if (!form.Modal || !form.Visible || seen.Contains(form)) continue;
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        seen.Add(form);
                        Shown.Add(form.Text + ": " + MessageText(form));
                        form.DialogResult = Answer;
                    }
                    else if (OnDialog != null)
                    {
                        seen.Add(form);
                        OnDialog(form);
                    }
                }
            };
            timer.Start();
            if (System.Threading.SynchronizationContext.Current is WindowsFormsSynchronizationContext) App.UseFormContext();
            try { job(); Application.DoEvents(); }
            finally { timer.Stop(); timer.Dispose(); }
            return Shown;
        }

        static string MessageText(Form form)
        {
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (field.FieldType == typeof(string) && field.Name.Contains("text"))
                    return (string)field.GetValue(form);
            return "";
        }
    }
}
