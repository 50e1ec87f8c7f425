/*
 * Keeps an in-memory, newest-first log of up to 200 diagnostic events and offers a window to
 * browse it. Static LogEvent overloads and the Log* helpers turn calls, web call results, WsMan
 * objects and exceptions into text through reflection. Each entry is stored in the shared events
 * list under its lock, raised through OnLogEvent for the open window, and appended to an optional
 * output file as CSV or as plain log text. The single window instance fills itself from the list
 * when it loads, then receives later entries through the event, marshalled onto its own thread.
 * GenerateExceptionFile writes an exception together with the ten newest entries to a report file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using Intel.Manageability;
using Intel.Manageability.Cim;

namespace ManageabilityStack
{
    public class AmtDebugForm : Form
    {
        /// <summary>
        /// The order of these values is an index: GetIcon uses (int)type to pick from iconarray, so
        /// a value added here needs a matching entry there or GetIcon throws
        /// IndexOutOfRangeException.
        /// </summary>
        public enum EventType
        {
            Information,
            Event,
            Warning,
            Error,
            CallAttempt,
            CallCompleted,
            CallWarning,
            CallFailed,
        }
        /// <summary>
        /// One log entry. The time is taken in local time when the entry is built, and body may be
        /// null for entries that have only a header.
        /// </summary>
        public class LogEventClass
        {
            public DateTime time;
            public EventType type;
            public string header;
            public string body;

            /// <summary>
            /// Icons to use for each of the event types
            /// </summary>
            //Informational Image = 0;
            //Event Image = 0;
            //Warning Image = 1;
            //Error Image = 2;
            //CallAttempt Image = 4;
            //CallCompleted Image = 0;
            //CallWarning Image = 1;
            //CallFailed Image = 2;
            static int[] iconarray = { 0, 0, 1, 2, 4, 0, 1, 2 };

            public LogEventClass(EventType eventType, string header, string body)
            {
                this.time = DateTime.Now;
                this.type = eventType;
                this.header = header;
                this.body = body;
            }
            /// <summary>
            /// Produces the plain-text record used by GetLastEvents, by non-CSV streaming and by
            /// saving. It is a line starting with "---", then the time, type name and header joined
            /// by colons, followed by the body on its own line when the body is not null. The time
            /// follows the current culture's long time pattern.
            /// </summary>
            public string ToLogFileString()
            {
                if (this.body == null) return string.Format("--- {0}:{1}:{2}\r\n", this.time.ToLongTimeString(), this.type.ToString(), this.header);
                return string.Format("--- {0}:{1}:{2}\r\n{3}\r\n", this.time.ToLongTimeString(), this.type.ToString(), this.header, this.body);
            }
            /// <summary>
            /// Maps the event type to an index in circleImageList through iconarray. For example
            /// Error is 3 in the enum and iconarray[3] is 2, the image keyed RedCircle.bmp in
            /// InitializeComponent, while CallAttempt (4) maps to 4, GrayCircle.bmp.
            /// </summary>
            public int GetIcon()
            {
                return iconarray[(int)this.type];
            }
        }
        /// <summary>
        /// Shared buffer of LogEventClass entries, newest at index 0 and holding at most 200; every
        /// access in this class takes a lock on the list itself.
        /// </summary>
        private static ArrayList events = new ArrayList();
        private delegate void LogEventHandler(AmtDebugForm.LogEventClass e);
        /// <summary>
        /// Raised by LogEvent after each entry is stored; the window subscribes in
        /// AmtDebugForm_Load and unsubscribes in AmtDebugForm_FormClosing.
        /// </summary>
        private static event AmtDebugForm.LogEventHandler OnLogEvent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mainToolStripStatusLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem clearEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem streamToFileToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView eventListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox eventTextBox;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList circleImageList;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStripMenuItem saveVisibleEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip eventsContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Appends a report made of the current time, the version, the exception text and the ten
        /// newest log entries, with the Exception_Sink resource text in front only when the file is
        /// still empty. It first opens filename as given, relative to the current directory when it
        /// is not rooted, and on any failure retries with the same name under the temp folder; fs
        /// stays non-null only if one attempt finished writing.
        /// </summary>
        public static void GenerateExceptionFile(string filename, string exception, string versionInfo)
        {
            // Try to log the exception on the execution folder first
            FileStream fs = null;
            try
            {
                fs = new FileStream(filename, FileMode.Append);
                StringBuilder sb = new StringBuilder();
                if (fs.Length == 0) sb.Append(ManageabilityStack.Properties.Resources.Exception_Sink).Append("\r\n\r\n");
                sb.AppendFormat("********** {0} - v{1}\r\n{2}\r\n\r\n", DateTime.Now.ToString(), versionInfo, exception);
                sb.Append(AmtDebugForm.GetLastEvents(10)).Append("\r\n\r\n");

                byte[] buf = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                fs.Write(buf, 0, buf.Length);
                fs.Close();
            }
            catch (Exception)
            {
                // Null marks this attempt as failed so the temp-folder attempt below runs.
                fs = null;
            }

            // Try to log the exception in the temporary files folder
            if (fs == null)
            {
                try
                {
                    // GetTempPath ends with a directory separator, so plain concatenation forms
                    // the path.
                    fs = new FileStream(System.IO.Path.GetTempPath() + filename, FileMode.Append);
                    StringBuilder sb = new StringBuilder();
                    if (fs.Length == 0) sb.Append(ManageabilityStack.Properties.Resources.Exception_Sink).Append("\r\n\r\n");
                    sb.AppendFormat("********** {0} - v{1}\r\n{2}\r\n\r\n", DateTime.Now.ToString(), versionInfo, exception);
                    sb.Append(AmtDebugForm.GetLastEvents(10)).Append("\r\n\r\n");

                    byte[] buf = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    fs.Write(buf, 0, buf.Length);
                    fs.Close();
                }
                catch (Exception)
                {
                    fs = null;
                }
            }

            // Alert the user of an exception, only if possible (in non-service mode)
            if ((fs != null) && Environment.UserInteractive)
            {
                // The resource text carries literal \r\n sequences that are turned into real line
                // breaks before formatting, with {0} the written file's name and {1} the
                // Exception_Sink text. Answering Yes opens the file with its associated program,
                // and a Win32Exception from that, such as when no program is associated, is
                // ignored.
                if (MessageBox.Show(string.Format(ManageabilityStack.Properties.Resources.ExceptionLoggedIntoFile.Replace("\\r\\n", "\r\n"), fs.Name, ManageabilityStack.Properties.Resources.Exception_Sink), ManageabilityStack.Properties.Resources.ApplicationException, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    try
                    {
                        Process.Start(fs.Name);
                    }
                    catch (Win32Exception) { }
                }
            }
        }

        /// <summary>
        /// Returns the newest count entries, newest first, in ToLogFileString form. A count of zero
        /// or less, or an empty buffer, gives an empty string, and a count above the buffer size is
        /// clamped by Math.Min.
        /// </summary>
        public static string GetLastEvents(int count)
        {
            StringBuilder sb = new StringBuilder();
            lock (AmtDebugForm.events)
            {
                for (int i = 0, ic = Math.Min(count, AmtDebugForm.events.Count); i < ic; i++) sb.Append(((AmtDebugForm.LogEventClass)AmtDebugForm.events[i]).ToLogFileString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Header-only entry: the body stays null, so the window shows the header in the text box
        /// and ToLogFileString writes a single line.
        /// </summary>
        public static void LogEvent(Object obj, AmtDebugForm.EventType eventType, string header)
        {
            AmtDebugForm.LogEvent(obj, eventType, header, null);
        }

        /// <summary>
        /// Stores the entry first, then notifies the window, then writes the output file.
        /// Exceptions from subscribers or from the file write are swallowed and do not reach the
        /// caller.
        /// </summary>
        public static void LogEvent(Object obj, AmtDebugForm.EventType eventType, string header, string body)
        {
            AmtDebugForm.LogEventClass e = new AmtDebugForm.LogEventClass(eventType, header, body);
            lock (AmtDebugForm.events)
            {
                // Inserting at 0 keeps the buffer newest first; trimming from index 200 drops the
                // oldest entries, so with 201 entries the last one goes and the count stays at
                // 200.
                AmtDebugForm.events.Insert(0, e);
                while (AmtDebugForm.events.Count > 200) AmtDebugForm.events.RemoveAt(200);
            }

            // InfoLogEventSink uses Control.Invoke, so this call waits until the window's thread
            // has added the row. An exception from Invoke, for example once the window handle is
            // gone, is caught here.
            try { if (AmtDebugForm.OnLogEvent != null) AmtDebugForm.OnLogEvent(e); }
            catch (Exception) { }

            try
            {
                if (OutputFileStream != null)
                {
                    // OutputFileStreamCsv starts as true and only the stream-to-file menu changes
                    // it. A stream opened by StartDebugLog is therefore written as CSV unless the
                    // menu last chose another extension.
                    if (OutputFileStreamCsv == true)
                    {
                        string headerPlainText = "";
                        string bodyPlainText = "";

                        // Flattens text so each event takes one CSV line of four columns: carriage
                        // returns become " - ", line feeds are dropped and commas become "-". For
                        // example a,b followed by a CRLF and then c becomes a-b - c.
                        if (e.header != null) headerPlainText = e.header.Replace("\r", " - ").Replace("\n", "").Replace(",", "-");
                        if (e.body != null) bodyPlainText = e.body.Replace("\r", " - ").Replace("\n", "").Replace(",", "-");

                        string line = string.Format("{0}, {1}, {2}, {3}\r\n", e.time.ToString(), e.type.ToString(), headerPlainText, bodyPlainText);

                        byte[] buf = System.Text.Encoding.UTF8.GetBytes(line);
                        OutputFileStream.Write(buf, 0, buf.Length);
                        // Flushing after every event keeps the file current while the stream stays
                        // open.
                        OutputFileStream.Flush();
                    }
                    else
                    {
                        byte[] buf = System.Text.Encoding.UTF8.GetBytes(e.ToLogFileString());
                        OutputFileStream.Write(buf, 0, buf.Length);
                        OutputFileStream.Flush();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Logs the reflection dump of introspection from ObjectToString as the body; a null object
        /// yields the body Null.
        /// </summary>
        public static void LogEventWithIntrospection(Object obj, AmtDebugForm.EventType eventType, string header, Object introspection)
        {
            AmtDebugForm.LogEvent(obj, eventType, header, ObjectToString("", introspection));
        }

        /// <summary>
        /// The URL becomes the header and the HTTP body, which may be null, becomes the entry's
        /// body.
        /// </summary>
        public static void LogHttpCall(AmtDebugForm.EventType type, string url, string body)
        {
            AmtDebugForm.LogEvent(null, type, url, body);
        }

        /// <summary>
        /// Returns without logging when o is null. An array is logged as ARRAY with one
        /// two-space-indented block per element from WsManObjectToString, and blocks are separated
        /// by blank lines because each already ends in a line break. Any other object becomes a
        /// single block, and the entry type is CallCompleted in both cases.
        /// </summary>
        public static void LogWsManCall(Object sender, string call, Object o)
        {
            if (o == null) return;

            if (o.GetType().IsArray)
            {
                StringBuilder sb = new StringBuilder("ARRAY\r\n{\r\n");
                Array a = (Array)o;
                for (int i = 0; i < a.GetLength(0); i++)
                {
                    sb.Append(WsManObjectToString("  ", a.GetValue(i)));
                    sb.Append("\r\n");
                }
                sb.Append("}");
                AmtDebugForm.LogEvent(null, AmtDebugForm.EventType.CallCompleted, call, sb.ToString());
            }
            else
            {
                AmtDebugForm.LogEvent(null, AmtDebugForm.EventType.CallCompleted, call, string.Format("{0}\r\n", WsManObjectToString("", o)));
            }
        }

        /// <summary>
        /// Records a web call: with returnparams null it is a CallAttempt, otherwise CallCompleted.
        /// When the first return value is a uint it is read as an AmtCallStatus on a cloned array,
        /// so the caller's array keeps its uint. The status name is then added to the header; for
        /// example, call Get with status value 0 gets " - " and the name of AmtCallStatus 0
        /// appended.
        /// </summary>
        public static void LogWebCall(string url, string call, Object[] callparams, Object[] returnparams)
        {
            AmtDebugForm.EventType et = AmtDebugForm.EventType.CallCompleted;

            if ((returnparams != null) && (returnparams.Length > 0) && (returnparams[0].GetType() == typeof(uint)))
            {
                returnparams = (Object[])returnparams.Clone();
                returnparams[0] = (AmtCallStatus)(uint)returnparams[0];
                call += " - " + ((AmtCallStatus)returnparams[0]).ToString();
            }
            if (returnparams == null) et = AmtDebugForm.EventType.CallAttempt;

            // Create the output string
            string info = "";
            // Parameters are numbered from 1 in each list, so the body lists Call Param 1, 2 and
            // so on before Return Param 1, 2 and so on.
            if (callparams != null)
            {
                int i = 1;
                foreach (Object p in callparams) info += string.Format("Call Param {0}: {1}\r\n", i++, AmtDebugForm.ObjectToString("", p));
            }
            if (returnparams != null)
            {
                int i = 1;
                foreach (Object p in returnparams) info += string.Format("Return Param {0}: {1}\r\n", i++, AmtDebugForm.ObjectToString("", p));
            }

            AmtDebugForm.LogEvent(null, et, call, info);
        }

        /// <summary>
        /// Renders an object as text by recursion, checking in this order. Null gives Null;
        /// generic, primitive and enum types use ToString; strings are quoted. Byte, Int32 and
        /// UInt32 arrays go on one line, while other arrays become an indented block of their
        /// elements. Anything else becomes a CLASS block listing its public fields and then its
        /// public properties, each rendered the same way with two more spaces of indent.
        /// </summary>
        public static string ObjectToString(string indent, Object o)
        {
            if (o == null) return "Null";

            Type t = o.GetType();
            if (t.IsGenericType) return o.ToString();
            if (t.IsPrimitive) return o.ToString();
            if (t.IsEnum) return o.ToString();
            if (t == typeof(string)) return "\"" + o.ToString() + "\"";

            // Example: new byte[] { 1, 2, 3 } gives ARRAY { 1,2,3 }, and an empty array gives
            // ARRAY {  } with two spaces.
            if (t == typeof(byte[]) || t == typeof(Int32[]) || t == typeof(UInt32[]))
            {
                string ret = "ARRAY { ";
                Array a = (Array)o;
                for (int i = 0; i < a.GetLength(0); i++)
                {
                    if (i != 0) ret += ",";
                    ret += a.GetValue(i).ToString();
                }
                ret += " }";
                return ret;
            }
            if (t.IsArray)
            {
                string ret = "ARRAY\r\n";
                ret += indent + "{\r\n";
                Array a = (Array)o;
                for (int i = 0; i < a.GetLength(0); i++)
                {
                    ret += ObjectToString(indent + "  ", a.GetValue(i)) + "\r\n";
                }
                ret += indent + "}";
                return ret;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("CLASS \"{0}\"\r\n{1}", t.Name, indent);
            sb.Append("{\r\n");
            foreach (FieldInfo f in t.GetFields()) sb.AppendFormat("{0}  {1} = {2}\r\n", indent, f.Name, AmtDebugForm.ObjectToString(indent + "  ", f.GetValue(o)));
            foreach (PropertyInfo p in t.GetProperties())
            {
                // A getter that throws arrives from GetValue as TargetInvocationException and
                // shows as (???), so one failing property does not stop the dump; other exception
                // types pass to the caller.
                try
                {
                    sb.AppendFormat("{0}  {1} = {2}\r\n", indent, p.Name, AmtDebugForm.ObjectToString(indent + "  ", p.GetValue(o, null)));
                }
                catch (System.Reflection.TargetInvocationException) { sb.AppendFormat("{0}  {1} = (???)\r\n", indent, p.Name); }
            }
            sb.Append(indent).Append("}");
            return sb.ToString();
        }
        /// <summary>
        /// Formats only the public fields of o, one "name: value" line each with the given indent;
        /// o must not be null. A field named XSpecified is not printed itself. When it exists
        /// beside X and its value prints as False, X shows the NotSpecified resource instead of its
        /// value, and a null X shows the Null resource.
        /// </summary>
        private static string WsManObjectToString(string indent, Object o)
        {
            // Get object via reflection, this underlying type is way too complicated for our recursive "ObjectToString()"
            FieldInfo[] fields = o.GetType().GetFields();
            StringBuilder ret = new StringBuilder();
            foreach (FieldInfo f in fields)
            {
                // We handle the "Specified" fields internally
                if ((f.Name != null) && (f.Name.EndsWith("Specified") == true)) continue;

                // Get the object value
                string value = ManageabilityStack.Properties.Resources.Null;
                // Array and CimReference values are recognised further down by this ToString text,
                // which for arrays is the type name such as System.UInt16[]. A byte array becomes
                // its length and hex through DisplaySizeAndHex. Ushort and uint arrays become a
                // list such as 1, 2, 3, and an empty one gives an empty string. A CimReference
                // becomes the WsManEndpointRef text followed by its key values joined by
                // semicolons. A value already replaced by NotSpecified skips this handling.
                if (f.GetValue(o) != null) value = f.GetValue(o).ToString();

                // Search for non-specifed value
                foreach (FieldInfo specifiedField in fields)
                {
                    // Scans every field for the companion named f.Name plus Specified; its value
                    // is compared as text, so only a value printing exactly False hides the
                    // field's value.
                    if ((specifiedField.Name != null) && (specifiedField.Name.Equals(f.Name + "Specified") == true)) { if ((specifiedField.GetValue(o) != null) && (specifiedField.GetValue(o).ToString().Equals("False"))) { value = ManageabilityStack.Properties.Resources.NotSpecified; } }
                }

                // Handle the object value specially is needed
                if (value.Equals("System.Byte[]")) { byte[] b = (byte[])f.GetValue(o); value = string.Format(ManageabilityStack.Properties.Resources.DisplaySizeAndHex, b.Length.ToString(), Utils.BytesToHex(b, 0, b.Length)); }
                else if (value.Equals("System.UInt16[]")) { ushort[] shortArray = (ushort[])f.GetValue(o); value = ""; foreach (ushort s in shortArray) value += ", " + s.ToString(); if (value.Length > 2) value = value.Substring(2); }
                else if (value.Equals("System.UInt32[]")) { uint[] integerArray = (uint[])f.GetValue(o); value = ""; foreach (uint i in integerArray) value += ", " + i.ToString(); if (value.Length > 2) value = value.Substring(2); }
                else if (value.Equals("Intel.Manageability.Cim.CimReference")) { CimReference r = (CimReference)f.GetValue(o); string val = ManageabilityStack.Properties.Resources.WsManEndpointRef; int c = 0; foreach (Key key in r.referenceParameters.keys) { if (c != 0) val += "; "; c++; val += key.Value; } value = val; }

                // Append the results
                ret.AppendFormat("{0}{1}: {2}\r\n", indent, f.Name, value);
            }
            return ret.ToString();
        }

        /// <summary>
        /// The header is the exception's full type name and the body its ToString, which includes
        /// the message and stack trace.
        /// </summary>
        public static void LogException(Object sender, Exception ex)
        {
            AmtDebugForm.LogEvent(null, AmtDebugForm.EventType.Error, ex.GetType().ToString(), ex.ToString());
        }

        private static AmtDebugForm amtDebugForm = null;
        /// <summary>
        /// Keeps one window: a second call only activates the open one, and
        /// AmtDebugForm_FormClosing clears the field so the next call builds a new window.
        /// </summary>
        public static void ShowForm() { if (AmtDebugForm.amtDebugForm != null) { AmtDebugForm.amtDebugForm.Activate(); return; } AmtDebugForm.amtDebugForm = new AmtDebugForm(); AmtDebugForm.amtDebugForm.Show(); }
        /// <summary>
        /// Private so windows are created only through ShowForm.
        /// </summary>
        private AmtDebugForm()
        {
            InitializeComponent();
        }
        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Rebuilds the list from the shared buffer in its newest-first order, inside BeginUpdate
        /// and EndUpdate. Rows are collected under the buffer lock and added in one AddRange after
        /// it is released. Each row keeps its entry in Tag for the detail view and for saving.
        /// </summary>
        public void RefreshData()
        {
            eventListView.BeginUpdate();
            eventListView.Items.Clear();

            ArrayList items = new ArrayList();
            lock (AmtDebugForm.events)
            {
                foreach (AmtDebugForm.LogEventClass ev in AmtDebugForm.events)
                {
                    System.Windows.Forms.ListViewItem lvi = new ListViewItem(new string[] { ev.time.ToLongTimeString(), ev.type.ToString(), ev.header }, ev.GetIcon());
                    lvi.Tag = ev;
                    items.Add(lvi);
                }
            }
            eventListView.Items.AddRange((ListViewItem[])items.ToArray(typeof(ListViewItem)));
            eventListView.EndUpdate();
        }
        /// <summary>
        /// Called through OnLogEvent on the logging thread; Invoke runs InfoLogEventSinkEx on the
        /// window's thread and blocks until it finishes.
        /// </summary>
        public void InfoLogEventSink(AmtDebugForm.LogEventClass e) { this.Invoke(new AmtDebugForm.LogEventHandler(this.InfoLogEventSinkEx), new object[] { e }); }
        /// <summary>
        /// Adds the new entry as the top row and trims rows beyond 200, matching the buffer's cap;
        /// an InvalidOperationException from the control is ignored.
        /// </summary>
        public void InfoLogEventSinkEx(AmtDebugForm.LogEventClass e)
        {
            try
            {
                lock (eventListView)
                {
                    System.Windows.Forms.ListViewItem lvi = new ListViewItem(new string[] { e.time.ToLongTimeString(), e.type.ToString(), e.header }, e.GetIcon());
                    lvi.Tag = e;
                    eventListView.Items.Insert(0, lvi);
                    while (eventListView.Items.Count > 200) eventListView.Items.RemoveAt(200);
                }
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Removing a new delegate works because delegates compare by target and method; without
        /// this the static event would keep calling a closed window.
        /// </summary>
        private void AmtDebugForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            AmtDebugForm.OnLogEvent -= new AmtDebugForm.LogEventHandler(this.InfoLogEventSink);
            AmtDebugForm.amtDebugForm = null;
        }

        /// <summary>
        /// Loads the buffer before subscribing, so entries logged so far come from RefreshData and
        /// later ones arrive through InfoLogEventSink.
        /// </summary>
        private void AmtDebugForm_Load(object sender, EventArgs e)
        {
            this.Text = Utils.FilterStr(this.Text);
            this.RefreshData();
            AmtDebugForm.OnLogEvent += new AmtDebugForm.LogEventHandler(this.InfoLogEventSink);
        }

        /// <summary>
        /// Shared by the File menu item and the list's context menu item, as wired in
        /// InitializeComponent. Clearing the buffer also empties what GetLastEvents adds to later
        /// exception reports.
        /// </summary>
        private void clearEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            eventListView.Items.Clear();
            lock (AmtDebugForm.events) { AmtDebugForm.events.Clear(); }
            eventTextBox.Clear();
        }

        /// <summary>
        /// Opens filename for appending, closing any stream already open first. Exceptions from
        /// opening reach the caller, and the stream then stays null.
        /// </summary>
        public static void StartDebugLog(string filename)
        {
            if (OutputFileStream != null) { OutputFileStream.Close(); OutputFileStream = null; }
            OutputFileStream = new FileStream(filename, FileMode.Append);
        }

        /// <summary>
        /// Open output file, or null when not streaming; LogEvent writes each new event to it.
        /// </summary>
        private static FileStream OutputFileStream = null;
        private static bool OutputFileStreamCsv = true;

        /// <summary>
        /// Toggles streaming: with a stream open the click closes it, otherwise the chosen file is
        /// opened for appending, which is why the overwrite prompt is switched off. A file ending
        /// in .csv, in any letter case, gets CSV lines; any other extension gets the plain log
        /// format.
        /// </summary>
        private void streamToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OutputFileStream != null)
            {
                // Close the stream, we are done logging to a file, we are done.
                OutputFileStream.Close(); OutputFileStream = null;
            }
            else
            {
                saveFileDialog.OverwritePrompt = false;
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        OutputFileStream = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Append);
                        FileInfo fi = new FileInfo(saveFileDialog.FileName);
                        OutputFileStreamCsv = (String.Compare(fi.Extension, ".csv", true) == 0);
                    }
                    catch (Exception) { MessageBox.Show(this, "Unable to open file", "Save Events", MessageBoxButtons.OK, MessageBoxIcon.Error); OutputFileStream = null; }
                }
            }
        }

        /// <summary>
        /// Shows the check mark whenever a stream is open, including one started by StartDebugLog.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            streamToFileToolStripMenuItem.Checked = (OutputFileStream != null);
        }

        /// <summary>
        /// Shows the selected entry's body, or its header when the body is null; with nothing
        /// selected the box stays empty.
        /// </summary>
        private void eventListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            eventTextBox.Clear();
            if (eventListView.SelectedItems.Count == 0) return;

            AmtDebugForm.LogEventClass ev = (AmtDebugForm.LogEventClass)eventListView.SelectedItems[0].Tag;
            if (ev.body == null) { eventTextBox.Text = ev.header; } else { eventTextBox.Text = ev.body; }
        }

        /// <summary>
        /// Gives the read-only text box Ctrl+A as select all; setting Handled stops further
        /// processing of the key.
        /// </summary>
        private void eventTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.A)) { e.Handled = true; eventTextBox.SelectAll(); return; }
        }

        /// <summary>
        /// Writes the rows currently in the list, top to bottom and so newest first, in the same
        /// CSV or log format that LogEvent streams, chosen by a .csv extension. The overwrite
        /// prompt is on because FileMode.Create truncates an existing file.
        /// </summary>
        private void saveVisibleEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog.OverwritePrompt = true;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // A file of its own, so a stream to a file that is running goes on.
                FileStream saveStream;
                bool saveCsv;
                try
                {
                    saveStream = new System.IO.FileStream(saveFileDialog.FileName, System.IO.FileMode.Create);
                    FileInfo fi = new FileInfo(saveFileDialog.FileName);
                    saveCsv = (String.Compare(fi.Extension, ".csv", true) == 0);
                }
                catch (Exception) { MessageBox.Show(this, "Unable to open file", "Save Events", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

                foreach (ListViewItem lvi in eventListView.Items)
                {
                    AmtDebugForm.LogEventClass ev = (AmtDebugForm.LogEventClass)lvi.Tag;

                    if (saveCsv == true)
                    {
                        string headerPlainText = "";
                        string bodyPlainText = "";

                        if (ev.header != null) headerPlainText = ev.header.Replace("\r", " - ").Replace("\n", "").Replace(",", "-");
                        if (ev.body != null) bodyPlainText = ev.body.Replace("\r", " - ").Replace("\n", "").Replace(",", "-");

                        string line = string.Format("{0}, {1}, {2}, {3}\r\n", ev.time.ToString(), ev.type.ToString(), headerPlainText, bodyPlainText);

                        byte[] buf = System.Text.Encoding.UTF8.GetBytes(line);
                        saveStream.Write(buf, 0, buf.Length);
                        saveStream.Flush();
                    }
                    else
                    {
                        byte[] buf = System.Text.Encoding.UTF8.GetBytes(ev.ToLogFileString());
                        saveStream.Write(buf, 0, buf.Length);
                        saveStream.Flush();
                    }
                }
                saveStream.Close();
            }
        }

        /// <summary>
        /// Disposes the designer components, which hold the image list and context menu, before the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the window from resources. The images in circleImageList are keyed in the order
        /// GetIcon indexes them, and the save dialog defaults to the csv extension.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmtDebugForm));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.streamToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mainToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.eventListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.circleImageList = new System.Windows.Forms.ImageList(this.components);
            this.eventTextBox = new System.Windows.Forms.TextBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveVisibleEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuStrip.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.eventsContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveVisibleEventsToolStripMenuItem,
            this.streamToFileToolStripMenuItem,
            this.toolStripMenuItem1,
            this.clearEventsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // clearEventsToolStripMenuItem
            // 
            this.clearEventsToolStripMenuItem.Name = "clearEventsToolStripMenuItem";
            resources.ApplyResources(this.clearEventsToolStripMenuItem, "clearEventsToolStripMenuItem");
            this.clearEventsToolStripMenuItem.Click += new System.EventHandler(this.clearEventsToolStripMenuItem_Click);
            // 
            // streamToFileToolStripMenuItem
            // 
            this.streamToFileToolStripMenuItem.Name = "streamToFileToolStripMenuItem";
            resources.ApplyResources(this.streamToFileToolStripMenuItem, "streamToFileToolStripMenuItem");
            this.streamToFileToolStripMenuItem.Click += new System.EventHandler(this.streamToFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripStatusLabel});
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.Name = "mainStatusStrip";
            // 
            // mainToolStripStatusLabel
            // 
            this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
            resources.ApplyResources(this.mainToolStripStatusLabel, "mainToolStripStatusLabel");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.OverwritePrompt = false;
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.eventListView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.eventTextBox);
            // 
            // eventListView
            // 
            this.eventListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.eventListView.ContextMenuStrip = this.eventsContextMenuStrip;
            resources.ApplyResources(this.eventListView, "eventListView");
            this.eventListView.FullRowSelect = true;
            this.eventListView.GridLines = true;
            this.eventListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.eventListView.MultiSelect = false;
            this.eventListView.Name = "eventListView";
            this.eventListView.SmallImageList = this.circleImageList;
            this.eventListView.UseCompatibleStateImageBehavior = false;
            this.eventListView.View = System.Windows.Forms.View.Details;
            this.eventListView.SelectedIndexChanged += new System.EventHandler(this.eventListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // circleImageList
            // 
            this.circleImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("circleImageList.ImageStream")));
            this.circleImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.circleImageList.Images.SetKeyName(0, "GreenCircle.bmp");
            this.circleImageList.Images.SetKeyName(1, "YellowCircle.bmp");
            this.circleImageList.Images.SetKeyName(2, "RedCircle.bmp");
            this.circleImageList.Images.SetKeyName(3, "GrayBlock.png");
            this.circleImageList.Images.SetKeyName(4, "GrayCircle.bmp");
            // 
            // eventTextBox
            // 
            resources.ApplyResources(this.eventTextBox, "eventTextBox");
            this.eventTextBox.Name = "eventTextBox";
            this.eventTextBox.ReadOnly = true;
            this.eventTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eventTextBox_KeyDown);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // saveVisibleEventsToolStripMenuItem
            // 
            this.saveVisibleEventsToolStripMenuItem.Name = "saveVisibleEventsToolStripMenuItem";
            resources.ApplyResources(this.saveVisibleEventsToolStripMenuItem, "saveVisibleEventsToolStripMenuItem");
            this.saveVisibleEventsToolStripMenuItem.Click += new System.EventHandler(this.saveVisibleEventsToolStripMenuItem_Click);
            // 
            // eventsContextMenuStrip
            // 
            this.eventsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            this.eventsContextMenuStrip.Name = "eventsContextMenuStrip";
            resources.ApplyResources(this.eventsContextMenuStrip, "eventsContextMenuStrip");
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearEventsToolStripMenuItem_Click);
            // 
            // AmtDebugForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "AmtDebugForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AmtDebugForm_FormClosing);
            this.Load += new System.EventHandler(this.AmtDebugForm_Load);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.eventsContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
