using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BTDServerStandIn;

namespace VelvoBex.Tests
{
    /// <summary>
    /// Starts the client as Program does, with the server stand-in when a test needs it, pumps the
    /// client's messages and answers its modal dialogs.
    /// </summary>
    public abstract class ClientTest : IDisposable
    {
        public static readonly string ConfigFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Bratevel", "Lightning Works Client");
        public static readonly string IniPath = Path.Combine(ConfigFolder, Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".ini");
        public const string Password = "secret";

        protected LWClient Client;
        protected ServerStandIn Server;
        readonly StringWriter serverLog = new StringWriter();

        /// <summary>The texts of the message boxes shown so far, each answered with BoxAnswer.</summary>
        protected readonly List<string> Boxes = new List<string>();
        protected DialogResult BoxAnswer = DialogResult.Yes;
        /// <summary>Answers another modal form; it returns true once it has dealt with it.</summary>
        protected Func<Form, bool> OnDialog = f => false;
        readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };

        static ClientTest()
        {
            // The map service is reached through a proxy on this machine that isn't there, so the
            // map falls back as it does without a network, and no test looks up an outside host.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
        }

        protected ClientTest()
        {
            dialogTimer.Tick += (s, e) => AnswerDialogs();
            dialogTimer.Start();
        }

        void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Modal)
                    continue;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Boxes.Add((string)Member(form, "msgbox_text"));
                    form.DialogResult = BoxAnswer;
                }
                else
                    OnDialog(form);
            }
        }

        /// <summary>
        /// Creates the client as Program does, from a fresh configuration and the given ini text.
        /// </summary>
        protected LWClient StartClient(string ini = "", bool keepConfiguration = false)
        {
            Directory.CreateDirectory(ConfigFolder);
            if (!keepConfiguration)
                File.Delete(Path.Combine(ConfigFolder, "clientConfig.xml"));
            File.Delete(Path.Combine(ConfigFolder, "offlineMap.png"));
            const string fast = "StartupDelayms=0\nUDPPollTimems=100\nWaitAfterUDPWaitErrorms=300\n";
            File.WriteAllText(IniPath, ini.Contains("[LWServer]") ? ini.Replace("[LWServer]\n", "[LWServer]\n" + fast) : "[LWServer]\n" + fast + ini);
            Client = new LWClient();
            Client.Show();
            Pump(100);
            return Client;
        }

        /// <summary>
        /// Starts the server stand-in and the client, and waits until the client shows the
        /// detector's configuration.
        /// </summary>
        protected LWClient Connect(bool dfFitted = true, string ini = "")
        {
            Server = new ServerStandIn(Password, dfFitted, serverLog);
            Server.Start();
            StartClient(ini);
            WaitFor(() => Client.AppState == LWClient.AppStates.CONNECTED && Client.BTDConnected, "connected");
            return Client;
        }

        protected string ServerLog
        {
            get
            {
                lock (serverLog)
                    return serverLog.ToString();
            }
        }

        /// <summary>Waits until the stand-in has received the line, or fails.</summary>
        protected void ServerReceived(string line) => WaitFor(() => ServerLog.Contains("Rx: " + line), "server received " + line);

        protected static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (watch.ElapsedMilliseconds < milliseconds);
        }

        /// <summary>Pumps messages until the condition holds, or fails after 20 s.</summary>
        protected static void WaitFor(Func<bool> condition, string what)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 20000)
                    throw new Xunit.Sdk.XunitException("Timed out waiting for: " + what);
                Pump(20);
            }
        }

        /// <summary>Sends a line as the server stand-in does and waits for the client to act on it.</summary>
        protected void Send(string line)
        {
            Server.SendTyped(line);
            Pump(300);
        }

        protected T Field<T>(string name) => (T)Member(Client, name);

        protected static object Member(object target, string name)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
                return field.GetValue(target);
            return type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        protected static void SetMember(object target, string name, object value)
        {
            Type type = target.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (field != null)
                field.SetValue(target, value);
            else
                type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        protected object Call(string name, params object[] args) => CallOn(Client, name, args);

        protected static object CallOn(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        /// <summary>Clicks a control of the client, as a user does, on whichever tab page it is.</summary>
        protected void Click(string control)
        {
            CallOn(Field<Control>(control), "OnClick", EventArgs.Empty);
            Pump(100);
        }

        /// <summary>Logs in as administrator through the Login dialog that the Administrator tab opens.</summary>
        protected void LogIn(string password = Password)
        {
            OnDialog = Fill<Login>("AdministratorPasswordTextBox", password, "LoginButton");
            Field<TabControl>("MainTabControl").SelectedTab = Field<TabPage>("AdministratorTabPage");
            Pump(300);
        }

        /// <summary>Answers a save file dialog with the given path.</summary>
        protected static Func<Form, bool> SaveAs(string path) => form =>
        {
            if (form.GetType().Name != "DialogForm")
                return false;
            Control[] controls = All(form).ToArray();
            controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = path;
            controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            return true;
        };

        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>The colour in the middle of a picture box's image, which is what a lamp shows.</summary>
        protected System.Drawing.Color Lamp(string pictureBox)
        {
            var image = (System.Drawing.Bitmap)Field<PictureBox>(pictureBox).Image;
            return image.GetPixel(image.Width / 2, image.Height / 2);
        }

        /// <summary>Sets the text box of an open form of the given type and clicks its button.</summary>
        protected static Func<Form, bool> Fill<TForm>(string textBox, string text, string button) where TForm : Form => form =>
        {
            if (!(form is TForm))
                return false;
            ((TextBox)Member(form, textBox)).Text = text;
            ((Button)Member(form, button)).PerformClick();
            return true;
        };

        /// <summary>
        /// Closes the client as a user does. The program never ends its server link before the
        /// process does; a test run starts many clients, so each one's link is ended here too.
        /// Mono keeps a closed form's menu drop-downs, and through their click handlers the whole
        /// client, so they are disposed first: every translation runs a full garbage collection,
        /// which each kept client makes slower.
        /// </summary>
        protected void CloseClient()
        {
            if (!Client.IsDisposed)
            {
                foreach (ToolStripMenuItem menu in Field<MenuStrip>("FormTopMenuStrip").Items)
                    menu.DropDown.Dispose();
                Client.Close();
                Pump(100);
            }
            object link = Member(Client, "lWServer");
            SetMember(link, "serverConnectionState", Enum.Parse(Member(link, "serverConnectionState").GetType(), "Exiting"));
        }

        public virtual void Dispose()
        {
            if (Client != null)
                CloseClient();
            Server?.Stop();
            dialogTimer.Dispose();
        }
    }
}
