using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GallaLio;

namespace ZENRATEC_Testing_Assistant.Tests
{
    /// <summary>
    /// Runs the real form in a message loop, as Main does. A job runs from a timer while the loop
    /// pumps; with a login, lets_open_nas (which returns only after logout) runs from another
    /// timer. Dialogs are answered by Answer, message boxes are closed and their texts kept.
    /// </summary>
    class FormRun
    {
        public const string NasIp = "127.0.0.2";
        public static readonly string NasPassword = Environment.GetEnvironmentVariable("NAS_PASSWORD") ?? "admin";

        public QATT_Main_Form Form;
        public readonly List<string> Messages = new List<string>();
        public Func<Form, bool> Answer = f => false;

        /// <summary>
        /// One process runs many forms here, and SSH sessions each hold a pool thread; enough
        /// threads are kept ready so a form's workers start at once, as in the program alone.
        /// </summary>
        static FormRun()
        {
            System.Threading.ThreadPool.SetMinThreads(32, 32);
        }

        public FormRun()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Form = new QATT_Main_Form();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(QATT_Main_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(QATT_Main_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            try
            {
                return typeof(QATT_Main_Form).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(Form, args);
            }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Shows the page with this caption, as a click on its tab does.</summary>
        public void Page(string caption)
        {
            TabControl tabs = Get<TabControl>("main_tab_control");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(p => p.Text == caption);
        }

        /// <summary>Runs a command on the NAS through the form's own session and returns its output.</summary>
        public string Nas(string command)
        {
            Call("sent_and_run_command_quiet", command);
            return Get<string>("new_command_feeback");
        }

        /// <summary>Runs a command on the NAS in a session of its own; null while it cannot be reached.</summary>
        public static string Ssh(string command)
        {
            try
            {
                Tamir.SharpSsh.SshExec ssh = new Tamir.SharpSsh.SshExec(NasIp, "admin", NasPassword);
                ssh.Connect();
                string output = ssh.RunCommand(command);
                ssh.Close();
                return output;
            }
            catch (Exception) { return null; }
        }

        /// <summary>Clicks a control's handler as the designer wires it (name_Click).</summary>
        public void Click(string name)
        {
            Call(name + "_Click", Get<object>(name), EventArgs.Empty);
        }

        public string Text(string name)
        {
            return Get<Control>(name).Text;
        }

        /// <summary>Runs job in the form's message loop; logs in to the NAS stand-in first.</summary>
        public void Run(Action job, bool login = true, string password = null, string ip = NasIp)
        {
            Run(Steps(job), login, password, ip);
        }

        static IEnumerable<Func<bool>> Steps(Action job)
        {
            job();
            yield break;
        }

        /// <summary>
        /// Runs the job's steps from a timer: each yielded condition is awaited between ticks, so the
        /// form's own loops (lets_open_nas draws the listings) run meanwhile.
        /// </summary>
        public void Run(IEnumerable<Func<bool>> job, bool login = true, string password = null, string ip = NasIp, int seconds = 60)
        {
            Exception error = null;
            IEnumerator<Func<bool>> steps = job.GetEnumerator();
            Func<bool> waiting = null;
            DateTime deadline = DateTime.MaxValue;
            bool done = false, busy = false;
            Timer watcher = new Timer { Interval = 100 };
            watcher.Tick += delegate { AnswerDialogs(); };
            Timer jobTimer = new Timer { Interval = 100 };
            jobTimer.Tick += delegate
            {
                if (busy || done) return;
                if (login && Get<ListView>("nas_info_list").Items.Count == 0 && Get<Control>("nas_ip_list").Enabled == false) return;
                busy = true;
                try
                {
                    while (waiting == null || waiting())
                    {
                        if (!steps.MoveNext()) { done = true; break; }
                        waiting = steps.Current;
                        deadline = DateTime.Now.AddSeconds(seconds);
                    }
                    if (!done && DateTime.Now > deadline) throw new TimeoutException("step " + waiting.Method.Name + " not met in " + seconds + " s");
                }
                catch (Exception e) { error = e; done = true; }
                busy = false;
                if (done && login) Call("lets_close_nas");
            };
            Timer start = new Timer { Interval = 200 };
            start.Tick += delegate
            {
                start.Enabled = false;
                jobTimer.Enabled = true;
                if (login)
                {
                    Get<Control>("nas_ip_list").Text = ip;
                    Get<Control>("nas_usr").Text = "admin";
                    Get<Control>("nas_pw").Text = password ?? NasPassword;
                    try { Call("lets_open_nas"); }
                    catch (Exception e) { error = error ?? e; }
                }
                while (!done) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                jobTimer.Enabled = false;
                watcher.Enabled = false;
                // The form's own timers and pollers stop with the run, as they do when the program ends.
                foreach (FieldInfo timer in typeof(QATT_Main_Form).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(Timer)))
                {
                    ((Timer)timer.GetValue(Form))?.Stop();
                }
                Set("back_ssh_keep_run", 0);
                Form.Hide();
                Application.ExitThread();
            };
            Form.Load += delegate { watcher.Enabled = true; start.Enabled = true; };
            Application.Run(Form);
            if (error != null) throw new Exception("job failed: " + error.Message, error);
        }

        void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
            {
                if (dialog == Form || !dialog.Visible) continue;
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(dialog));
                    dialog.DialogResult = DialogResult.OK;
                }
                else if (!Answer(dialog))
                {
                    dialog.DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>Types the file names into an open-file dialog and presses its Open button.</summary>
        public static bool OpenFile(Form dialog, params string[] files)
        {
            ComboBox name = dialog.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button open = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Open");
            if (name == null || open == null) return false;
            name.Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
            open.PerformClick();
            return true;
        }

        /// <summary>Fills the dialog's input box and confirms it.</summary>
        public static void Confirm(Form dialog, string value)
        {
            Control input = dialog.Controls.Cast<Control>().First(c => c is TextBoxBase || c is ComboBox || c is NumericUpDown);
            input.Text = value;
            dialog.DialogResult = DialogResult.OK;
        }
    }
}
