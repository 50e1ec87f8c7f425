using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

namespace ManageabilityStack
{
    /// <summary>
    /// Small helpers shared by the library and the programs that use it.
    /// </summary>
    public static class Utils
    {
        // AMT clocks count seconds from 1970-01-01; the value is taken as it is, with no time zone change.
        private static readonly DateTime ClockBase = new DateTime(1970, 1, 1);
        private static Stack<BinaryWriter> binaryWriters = new Stack<BinaryWriter>();

        public static string BytesToHex(byte[] data)
        {
            return BytesToHex(data, 0, data.Length);
        }

        public static string BytesToHex(byte[] data, int offset)
        {
            return BytesToHex(data, offset, data.Length - offset);
        }

        public static string BytesToHex(byte[] data, int offset, int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = offset; i < offset + length; i++) sb.Append(data[i].ToString("X2"));
            return sb.ToString();
        }

        public static BinaryWriter GetBinaryWriter()
        {
            lock (binaryWriters) { if (binaryWriters.Count > 0) return binaryWriters.Pop(); }
            return new BinaryWriter(new MemoryStream());
        }

        /// <summary>
        /// Empties the writer's stream and keeps the writer for the next GetBinaryWriter call.
        /// </summary>
        public static void RecycleBinaryWriter(BinaryWriter w)
        {
            w.BaseStream.SetLength(0);
            lock (binaryWriters) { binaryWriters.Push(w); }
        }

        public static DateTime ClockToDate(uint clock)
        {
            return ClockBase.AddSeconds(clock);
        }

        public static uint DateToClock(DateTime time)
        {
            return (uint)(time - ClockBase).TotalSeconds;
        }

        /// <summary>
        /// Drops control characters, which a window title cannot show.
        /// </summary>
        public static string FilterStr(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s) if (!char.IsControl(c)) sb.Append(c);
            return sb.ToString();
        }

        public static byte[] SerializeBinary(object o)
        {
            MemoryStream ms = new MemoryStream();
            new BinaryFormatter().Serialize(ms, o);
            return ms.ToArray();
        }

        /// <summary>
        /// Null (nothing saved yet) gives null.
        /// </summary>
        public static object UnserializeBinary(byte[] data)
        {
            if (data == null) return null;
            return new BinaryFormatter().Deserialize(new MemoryStream(data));
        }

        public static bool IsMono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>
        /// Searches the whole tree, depth first, for the node whose Tag is the given object.
        /// </summary>
        public static TreeNode GetNodeWithTagRec(TreeView tree, object tag)
        {
            Stack<TreeNode> nodes = new Stack<TreeNode>();
            foreach (TreeNode n in tree.Nodes) nodes.Push(n);
            while (nodes.Count > 0)
            {
                TreeNode node = nodes.Pop();
                if (node.Tag == tag) return node;
                foreach (TreeNode n in node.Nodes) nodes.Push(n);
            }
            return null;
        }

        /// <summary>
        /// Keeps only digits and dots in the box, leaving the caret where it was in the kept text.
        /// </summary>
        public static void FilterIpAddress(TextBox box)
        {
            StringBuilder sb = new StringBuilder();
            int caret = box.SelectionStart;
            for (int i = 0; i < box.Text.Length; i++)
            {
                char c = box.Text[i];
                if ((c >= '0' && c <= '9') || c == '.') sb.Append(c); else if (i < box.SelectionStart) caret--;
            }
            if (sb.ToString() == box.Text) return;
            box.Text = sb.ToString();
            box.SelectionStart = caret;
        }

        public static void ErrorMessageBox(IWin32Window owner, string call, AmtCallStatus status)
        {
            MessageBox.Show(owner, string.Format("{0} failed: {1}", call, status), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
