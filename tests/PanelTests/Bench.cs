using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AmtDevice;
using Hi_Manager.Panels;
using ManageabilityStack;

namespace PanelTests
{
    /// <summary>
    /// A device stand-in hosted in this process, a connected AmtSystem for it, and a form that shows the
    /// panel under test after its Setup, as MainForm does (the identity check of MainForm is not on this path).
    /// The test classes run one after another (xunit.runner.json): forms of several threads do not mix here.
    /// </summary>
    public abstract class Bench : IDisposable
    {
        readonly DeviceServer server;
        public readonly AmtSystem Computer;
        readonly Form form = new Form();

        protected Bench(string address)
        {
            server = Tests.StandIn.Start(address, 16992);
            Computer = Tests.StandIn.Connect(address, 16992);
            if (Computer.State != AmtSystemObjState.Connected) throw new InvalidOperationException("the device stand-in did not connect");
        }

        public Device Device { get { return server.Device; } }

        /// <summary>A new panel of the type, shown in the form and set up for the connected system.</summary>
        public T Show<T>() where T : UserControl, PanelInterface, new()
        {
            T panel = new T();
            form.Controls.Clear();
            form.Controls.Add(panel);
            form.Show();
            panel.Setup(null, Computer, null);
            return panel;
        }

        public static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true)[0];
        }

        /// <summary>Runs an action and closes the message box it shows; returns the box's text, or null when none came up.</summary>
        public static string Message(Action action)
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.Close();
                    return;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return text;
        }

        public void Dispose()
        {
            if (Computer.RedirectorWrapper.RedirectActive) Computer.RedirectorWrapper.StopRedirect();
            form.Dispose();
            Computer.Dispose();
            server.Stop();
        }
    }
}
