using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace ManageabilityStack
{
    /// <summary>
    /// Connection to the local Management Engine driver, connected to the AMT host interface client.
    /// On Linux the driver is the character device /dev/mei0. When there is no driver the wrapper
    /// stays closed: MeInfo and Versions are null and every message gets no reply.
    /// </summary>
    public class HeciWrapper : IDisposable
    {
        /// <summary>
        /// Status field of an AMT host interface reply.
        /// </summary>
        public enum AMTSTATUS : int
        {
            SUCCESS = 0,
            INTERNAL_ERROR = 1,
            NOT_READY = 2,
            INVALID_AMT_MODE = 3,
            INVALID_MESSAGE_LENGTH = 4,
            NOT_PERMITTED = 0x10
        }

        private static readonly Guid AmtHostInterfaceClient = new Guid("{12F80028-B4B7-4B2D-ACA8-46E0FF65814C}");
        private static readonly UIntPtr IOCTL_MEI_CONNECT_CLIENT = (UIntPtr)0xC0104801u;

        /// <summary>
        /// Held across each request and its reply; callers take it around several requests.
        /// </summary>
        public object MasterLock = new object();
        public HeciMeInfo MeInfo;
        public int major;
        public int minor;
        public int hotfix;

        private int fd = -1;
        private int maxMessageLength;

        /// <summary>
        /// Opens the driver and connects to the AMT host interface client. The in-tree driver has
        /// no version call of its own, so its version is the running kernel's.
        /// </summary>
        public HeciWrapper()
        {
            try
            {
                fd = open("/dev/mei0", 2);
                if (fd < 0) { return; }
                byte[] client = AmtHostInterfaceClient.ToByteArray();
                if (ioctl(fd, IOCTL_MEI_CONNECT_CLIENT, client) < 0) { Dispose(); return; }
                maxMessageLength = BitConverter.ToInt32(client, 0);
                string[] v = File.ReadAllText("/proc/sys/kernel/osrelease").Split('.', '-');
                int.TryParse(v[0], out major); int.TryParse(v[1], out minor); int.TryParse(v[2], out hotfix);
            }
            catch (Exception) { Dispose(); return; }
            MeInfo = new HeciMeInfo(this);
        }

        /// <summary>
        /// For a subclass that carries the messages itself: no driver is opened.
        /// </summary>
        protected HeciWrapper(int major, int minor, int hotfix)
        {
            this.major = major; this.minor = minor; this.hotfix = hotfix;
            MeInfo = new HeciMeInfo(this);
        }

        public MeCoreVersions Versions
        {
            get { return (MeInfo == null) ? null : MeInfo.GetVersions(); }
        }

        /// <summary>
        /// AMT firmware major.minor, e.g. 7.1 for "7.1.20"; 0 when unknown.
        /// </summary>
        public decimal GetVersion()
        {
            MeCoreVersions versions = Versions;
            if (versions == null || !(versions.Versions["AMT"] is string)) { return 0; }
            string[] v = ((string)versions.Versions["AMT"]).Split('.');
            decimal version;
            return decimal.TryParse(v[0] + "." + (v.Length > 1 ? v[1] : "0"), NumberStyles.Number, CultureInfo.InvariantCulture, out version) ? version : 0;
        }

        /// <summary>
        /// Sends a request and waits for its reply. A reply shorter than the 16-byte header and
        /// status is no reply.
        /// </summary>
        public byte[] ExecuteCommand(byte[] buffer, int timeout)
        {
            lock (MasterLock)
            {
                if (SendHeciMessage(buffer, timeout) < 0) { return null; }
                byte[] reply = ReceiveMessage(timeout);
                return (reply == null || reply.Length < 16) ? null : reply;
            }
        }

        /// <summary>
        /// Returns the number of bytes written, or -1.
        /// </summary>
        public virtual int SendHeciMessage(byte[] buffer, int timeout)
        {
            if (fd < 0) { return -1; }
            return (int)write(fd, buffer, (IntPtr)buffer.Length);
        }

        /// <summary>
        /// Returns the next message, or null when none comes within the timeout.
        /// </summary>
        public virtual byte[] ReceiveMessage(int timeout)
        {
            if (fd < 0) { return null; }
            int[] pollFd = new int[] { fd, 1 };
            if (poll(pollFd, 1, timeout) <= 0) { return null; }
            byte[] buffer = new byte[(maxMessageLength > 0) ? maxMessageLength : 4096];
            int length = (int)read(fd, buffer, (IntPtr)buffer.Length);
            if (length < 0) { return null; }
            Array.Resize(ref buffer, length);
            return buffer;
        }

        public void Dispose()
        {
            if (fd >= 0) { close(fd); fd = -1; }
            MeInfo = null;
        }

        [DllImport("libc")] private static extern int open(string path, int flags);
        [DllImport("libc")] private static extern int close(int fd);
        [DllImport("libc")] private static extern int ioctl(int fd, UIntPtr request, byte[] data);
        [DllImport("libc")] private static extern int poll(int[] fds, uint count, int timeout);
        [DllImport("libc")] private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")] private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
    }
}
