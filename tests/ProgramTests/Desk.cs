using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Hi_Manager;
using Microsoft.Win32;

namespace ProgramTests
{
    /// <summary>
    /// The program's main window as a user meets it: each test opens it on a clean registry key (cleared again at the
    /// end, so a test leaves no trace), its private handlers called as its buttons and tree call them, and its dialogs answered.
    /// </summary>
    public class Desk : IDisposable
    {
        public Desk() { ClearSettings(); }

        /// <summary>The program's settings key (Application.UserAppDataRegistry), removed with all it holds.</summary>
        public static void ClearSettings()
        {
            string name = Application.UserAppDataRegistry.Name;
            name = name.Substring(name.IndexOf('\\') + 1);
            Registry.CurrentUser.DeleteSubKeyTree(name, false);
            // The company and product keys made for it go too, when nothing else is kept there.
            for (int cut = name.LastIndexOf('\\'); cut > "Software".Length; cut = name.LastIndexOf('\\'))
            {
                name = name.Substring(0, cut);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(name))
                    if (key == null || key.SubKeyCount > 0 || key.ValueCount > 0) return;
                Registry.CurrentUser.DeleteSubKey(name, false);
            }
        }

        /// <summary>A new main window, shown. Without the identity check its refresh timer is stopped.</summary>
        public static MainForm Open(bool identityCheck = false)
        {
            MainForm form = new MainForm();
            form.Show();
            if (!identityCheck) Get<System.Windows.Forms.Timer>(form, "refreshTimer").Stop();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Calls a private event handler (sender, EventArgs) as its control would.</summary>
        public static void Call(object target, string handler, EventArgs e = null)
        {
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>A left mouse press on a tree node, as the main window's tree receives it.</summary>
        public static void Press(MainForm form, TreeNode node, string handler = "treeView_MouseDown")
        {
            Call(form, handler, new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2, 0));
        }

        public static T Panel<T>(MainForm form) where T : Control
        {
            return (T)Get<Panel>(form, "panelSetting").Controls[0];
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs an action and answers each dialog it opens whose type name is given: fill sets its fields, then it
        /// closes with the result. Returns the first message box's text (or the first dialog's title).
        /// </summary>
        public static string Answer(Action action, string type = "MessageBoxForm", DialogResult result = DialogResult.OK, Action<Form> fill = null)
        {
            string text = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != type || !f.Visible) continue;
                    FieldInfo box = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null) text = box != null ? (string)box.GetValue(f) : f.Text;
                    if (fill != null) fill(f);
                    f.DialogResult = result;
                    return;
                }
            };
            timer.Start();
            try { action(); } finally { timer.Stop(); timer.Dispose(); }
            return text;
        }

        /// <summary>Keeps the window's messages flowing until the condition holds or the seconds are up.</summary>
        public static bool Until(Func<bool> condition, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            {
                if (!(f is MainForm)) continue;
                foreach (TreeNode g in ((MainForm)f).treeView.Nodes) foreach (TreeNode d in g.Nodes) ((ManageabilityStack.AmtSystem)d.Tag).Dispose();
                f.Dispose();
            }
            ClearSettings();
        }
    }
}
