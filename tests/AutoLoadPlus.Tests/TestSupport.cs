using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArcPlusDevice;
using ValreVex.RemoteControls.ArcPlus;
using Xunit;

// The tests drive forms and answer modal dialogs found among the open forms, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// A device stand-in served in this process on a loopback port, with a state file of its own.
    /// </summary>
    public sealed class TestDevice : IDisposable
    {
        public TestDevice(string firmwareVersion = null)
        {
            StateFile = Path.Combine(Path.GetTempPath(), "alp-test-" + Guid.NewGuid().ToString("N") + ".state");
            m_firmwareVersion = firmwareVersion;
            Start();
        }

        private readonly string m_firmwareVersion;

        public DeviceServer Server { get; private set; }

        public string StateFile { get; }

        public int Port
        {
            get { return Server.Port; }
        }

        /// <summary>
        /// Stops the stand-in and starts it again on its state file (on a new port).
        /// </summary>
        public void Restart()
        {
            Server.Stop();
            Start();
        }

        private void Start()
        {
            Server = new DeviceServer(0, StateFile, m_firmwareVersion, null);
            Server.Start();
        }

        public void Dispose()
        {
            Server.Stop();
            File.Delete(StateFile);
        }
    }

    /// <summary>
    /// What the tests share: the program's start-up, a unit read from a device, the main window's tools, and
    /// answering the modal dialogs the code opens.
    /// </summary>
    public static class TestSupport
    {
        static TestSupport()
        {
            Program.Initialize();
            // Mono's file dialogs start in the desktop folder and refuse any file while it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        /// <summary>
        /// Sets up what the program sets up at start (once).
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Connects a new network to the device and gives its ArC Plus unit, read from the device.
        /// </summary>
        public static ArcPlusUnit ConnectUnit(TestDevice device)
        {
            Initialize();
            NetworkManager manager = new NetworkManager();
            return manager.Connect("127.0.0.1", device.Port, string.Empty).ArcPlus;
        }

        /// <summary>
        /// A main window connected through its Connect tool to the device, with the ArC Plus selected.
        /// </summary>
        public static MainForm ConnectMainForm(TestDevice device)
        {
            Initialize();
            MainForm form = new MainForm();
            form.CreateControl();
            Connect(form, "Connect", device);
            return form;
        }

        /// <summary>
        /// Clicks a tool of the main window that asks for a site's address (Connect, Add Site) and gives it the device's.
        /// </summary>
        public static void Connect(MainForm form, string tool, TestDevice device)
        {
            WithModal(() => ClickTool(form, tool), dialog =>
            {
                Find<ComboBox>(dialog, "cboHost").Text = "127.0.0.1";
                Find<NumericUpDown>(dialog, "nudPort").Value = device.Port;
                dialog.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// Clicks the menu item of a tool of the main window, as a user would.
        /// </summary>
        public static void ClickTool(Form form, string key)
        {
            ToolStripItem item = AllItems(form.MainMenuStrip.Items).First(i => i.Name == key);
            Assert.True(item.Enabled, key + " is disabled");
            item.PerformClick();
        }

        /// <summary>
        /// Whether a tool of the main window is enabled.
        /// </summary>
        public static bool ToolEnabled(Form form, string key)
        {
            return AllItems(form.MainMenuStrip.Items).First(i => i.Name == key).Enabled;
        }

        private static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (ToolStripItem child in AllItems(dropDown.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// Runs an action; each modal form it opens is handed, in order, to the next handler, which sets its
        /// controls and closes it. Every handler must have been used.
        /// </summary>
        public static void WithModal(Action action, params Action<Form>[] handlers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(handlers);
            HashSet<Form> seen = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                    if (modal != null && queue.Count > 0)
                    {
                        seen.Add(modal);
                        queue.Dequeue()(modal);
                    }
                };
                timer.Start();
                action();
            }

            Assert.Empty(queue);
        }

        /// <summary>
        /// Clicks the button with this text on a form (for example a message box's "Yes").
        /// </summary>
        public static void ClickButton(Form form, string text)
        {
            All<Button>(form).First(b => b.Text.Replace("&", string.Empty) == text).PerformClick();
        }

        /// <summary>
        /// The text a message box shows (mono's message box paints its text, which it keeps in a field).
        /// </summary>
        public static string Text(Form form)
        {
            System.Reflection.FieldInfo field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return field != null ? (string)field.GetValue(form) : string.Join(" ", All<Control>(form).Select(c => c.Text)) + " " + form.Text;
        }

        /// <summary>
        /// Types a file name into an open or save file dialog and accepts it (in mono's file dialog the file
        /// name box is the second combo box, after the file type).
        /// </summary>
        public static void ChooseFile(Form dialog, string path)
        {
            // Posted, so that the dialog has finished setting itself up first.
            dialog.BeginInvoke(new Action(() =>
            {
                All<ComboBox>(dialog).ElementAt(1).Text = path;
                ClickButton(dialog, dialog.Text.StartsWith("Save") ? "Save" : "Open");
            }));
        }

        /// <summary>
        /// The control of a form with this name.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return All<T>(parent).First(c => c.Name == name);
        }

        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                if (control is T)
                {
                    yield return (T)control;
                }

                foreach (T child in All<T>(control))
                {
                    yield return child;
                }
            }
        }
    }
}
