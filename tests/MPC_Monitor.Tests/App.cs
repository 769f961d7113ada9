using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VB2010_MPC_Monitor;
using Xunit;

namespace MPC_Monitor.Tests
{
    /// <summary>
    /// The program as it joins itself: My.MyProject.Forms.Form1 run on its own UI thread, connected
    /// with Start to the controller stand-in on a free loopback port. Dialogs are answered from the
    /// test thread the way a user would: by finding the open form and clicking its button.
    /// </summary>
    public sealed class App : IDisposable
    {
        public readonly MpcController.Controller Mpc = new MpcController.Controller();
        public readonly int Port;
        public Form1 Form;
        public readonly System.Collections.Generic.List<Exception> Errors = new System.Collections.Generic.List<Exception>();
        private Control pump;
        private readonly Thread ui;

        public App()
        {
            ThreadPool.SetMinThreads(16, 16);
            // The program's own command line: none (the test host's arguments are not the program's).
            SetCommandLine();
            // A first start: no settings file left by an earlier run.
            System.IO.File.Delete(VB2010_MPC_Monitor.My.MyApplication.CommonAppDataPath + "/MPC_Monitor_Settings.txt");
            Mpc.Start(0);
            Port = Mpc.Port;
            var ready = new ManualResetEventSlim();
            Exception failure = null;
            ui = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (s, e) => Errors.Add(e.Exception);
                    pump = new Control();
                    pump.CreateControl();
                    Form = VB2010_MPC_Monitor.My.MyProject.Forms.Form1;
                    Form.Shown += (s, e) => ready.Set();
                    Application.Run(Form);
                }
                catch (Exception ex) { failure = ex; ready.Set(); }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ready.Wait(60000) && failure == null, "main window did not show: " + failure);
            Connect();
        }

        public void Connect()
        {
            Ui(() =>
            {
                Form.ComboBox_IpAdr.Text = "127.0.0.1:" + Port;
                Form.TextBox_ID.Text = "user";
                Form.TextBox_PW.Text = "pw";
                Form.Button_Start.PerformClick();
            });
            Assert.True(WaitUntil(() => Form.TabChangeAllow && Form.Button_Start.Text == "Stop"), "login did not complete");
        }

        public static void SetCommandLine(params string[] args)
        {
            typeof(VB2010_MPC_Monitor.My.MyApplication).GetField("_CommandLineArgs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(VB2010_MPC_Monitor.My.MyProject.Application, new System.Collections.ObjectModel.ReadOnlyCollection<string>(args));
        }

        /// <summary>Runs on the UI thread and waits for it.</summary>
        public void Ui(Action a) => pump.Invoke(a);
        public T Ui<T>(Func<T> f) => (T)pump.Invoke(f);

        /// <summary>Starts an action that opens a modal dialog, without waiting for it.</summary>
        public void Post(Action a) => pump.BeginInvoke(a);

        public bool WaitUntil(Func<bool> cond, int ms = 8000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                if (Ui(cond)) return true;
                Thread.Sleep(50);
            }
            return Ui(cond);
        }

        /// <summary>Waits for an open form other than the main window that pred accepts.</summary>
        public Form WaitForm(Func<Form, bool> pred = null, int ms = 8000)
        {
            Form found = null;
            WaitUntil(() => (found = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible && (pred == null || pred(f)))) != null, ms);
            Assert.True(found != null, "no dialog appeared");
            return found;
        }

        /// <summary>Clicks the button captioned text (without the mnemonic &) on the next dialog.</summary>
        public string Answer(string text, Func<Form, bool> pred = null)
        {
            var f = WaitForm(f2 => All(f2).Any(c => c is Button b && Caption(b) == text) && (pred == null || pred(f2)));
            string message = Ui(() => string.Join("\n", All(f).OfType<Label>().Select(c => c.Text).Concat(new[] { f.Text,
                (string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f) })));
            Ui(() => All(f).OfType<Button>().First(b => Caption(b) == text).PerformClick());
            WaitUntil(() => !f.Visible && !f.Modal);
            return message;
        }

        /// <summary>Types a path into the open file dialog and accepts it.</summary>
        public void AnswerFile(string path)
        {
            var f = WaitForm(f2 => f2.GetType().FullName.Contains("CommonDialog"));
            Ui(() =>
            {
                All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                All(f).OfType<Button>().First(b => Caption(b) == "Open" || Caption(b) == "Save").PerformClick();
            });
            WaitUntil(() => !f.Visible && !f.Modal);
        }

        public static string Caption(Control c) => c.Text.Replace("&", "");

        public static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (var y in All(x)) yield return y;
            }
        }

        public void Dispose()
        {
            try { Ui(() => Form.Close()); } catch (Exception) { }
            Mpc.Stop();
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<App> { }
}
