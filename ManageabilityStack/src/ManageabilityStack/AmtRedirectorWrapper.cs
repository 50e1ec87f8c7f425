/*
 * Runs serial-over-LAN and IDE-R redirection to one device through the native IMRSDK calls, with
 * the constructor only storing the host, port, TLS flag and credentials in a marshalled parameter
 * struct. The native library is initialised by AddClient when the first client of any wrapper is
 * added, and closed by RemoveClientIfIdle when the last one goes. Every native call and every
 * change to the shared counters happens under the static imrLock. One client id serves both
 * sessions and is kept while either is active. A serial session also starts a background thread
 * that polls for text, raises SerialData, and ends on the first poll after the session is stopped.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ManageabilityStack
{
    /// <summary>
    /// Redirection sessions (serial-over-LAN and IDE-R) to one AMT device through the native IMRSDK library.
    /// Nothing native is touched until a session starts, so a wrapper can be made where the library is missing.
    /// </summary>
    public class AmtRedirectorWrapper
    {
        /// <summary>
        /// Proxy settings that the constructor copies into the native session parameters; without a
        /// proxy those fields keep null and port 0.
        /// </summary>
        [Serializable]
        public class SOCKSProxy
        {
            public string Host { get; set; }
            public int Port { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        /// <summary>
        /// Values count from 0 in declaration order, and native return codes are read as this enum,
        /// so reordering members changes how every native result is interpreted.
        /// </summary>
        public enum IMRResult
        {
            IMR_RES_OK,
            IMR_RES_ERROR,
            IMR_RES_INVALID_PARAMETER,
            IMR_RES_NOT_INITIALIZED,
            IMR_RES_CLIENT_NOT_FOUND,
            IMR_RES_SESSION_ALREADY_OPEN,
            IMR_RES_SESSION_CLOSED,
            IMR_RES_UNKNOWN,
        }

        /// <summary>
        /// Raised with a fresh array sized to the received bytes; a null array with length 0
        /// signals that the receive loop has ended.
        /// </summary>
        public delegate void SerialDataHandler(AmtRedirectorWrapper wrapper, byte[] data, int length);
        public event SerialDataHandler SerialData;

        /// <summary>
        /// Sequential layout with ANSI string marshalling; the field order is what the native
        /// session functions read through the ref parameter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct TCPSessionParams
        {
            [MarshalAs(UnmanagedType.LPStr)] public string user_name;
            [MarshalAs(UnmanagedType.LPStr)] public string user_pswd;
            [MarshalAs(UnmanagedType.LPStr)] public string proxy_host;
            public int proxy_port;
            [MarshalAs(UnmanagedType.LPStr)] public string proxy_user;
            [MarshalAs(UnmanagedType.LPStr)] public string proxy_pswd;
        }

        /// <summary>
        /// DllImport binds on the first call, so a missing library or entry point shows up only
        /// then, as DllNotFoundException or EntryPointNotFoundException.
        /// </summary>
        private const string IMRSDK = "IMRSDK";
        [DllImport(IMRSDK)] private static extern IMRResult IMR_Init();
        [DllImport(IMRSDK)] private static extern IMRResult IMR_Close();
        [DllImport(IMRSDK)] private static extern IMRResult IMR_AddClient(int tls, string host, int port, out uint clientId);
        [DllImport(IMRSDK)] private static extern IMRResult IMR_RemoveClient(uint clientId);
        [DllImport(IMRSDK)] private static extern IMRResult IMR_SOLOpenTCPSession(uint clientId, ref TCPSessionParams param);
        [DllImport(IMRSDK)] private static extern IMRResult IMR_SOLCloseSession(uint clientId);
        [DllImport(IMRSDK)] private static extern IMRResult IMR_SOLSendText(uint clientId, byte[] data, uint length);
        [DllImport(IMRSDK)] private static extern IMRResult IMR_SOLReceiveText(uint clientId, byte[] data, ref uint length);
        [DllImport(IMRSDK)] private static extern IMRResult IMR_IDEROpenTCPSession(uint clientId, ref TCPSessionParams param, string floppyImage, string cdImage);
        [DllImport(IMRSDK)] private static extern IMRResult IMR_IDERCloseSession(uint clientId);

        /// <summary>The native library is shared by every wrapper: one lock for all calls, initialised while any client exists.</summary>
        private static readonly object imrLock = new object();
        /// <summary>
        /// Number of wrappers, across all instances, that currently hold a client id; the library
        /// is initialised on the step from 0 and closed on the return to 0, always under imrLock.
        /// </summary>
        private static int clientCount = 0;

        private string host;
        private int port;
        private bool useTls;
        private TCPSessionParams session;
        /// <summary>
        /// Zero means this wrapper holds no native client; AddClient and RemoveClientIfIdle use it
        /// as that marker.
        /// </summary>
        private uint clientId = 0;
        private bool serialActive = false;
        /// <summary>
        /// Increased on each serial start and handed to the receive thread, so a thread from an
        /// earlier session stops even if a new session opened before its next poll.
        /// </summary>
        private int serialSession = 0;
        private bool iderActive = false;

        /// <summary>port is the device's redirection port (16994, 16995 with TLS); proxy may be null.</summary>
        public AmtRedirectorWrapper(string host, int port, string user, string password, bool useTls, SOCKSProxy proxy)
        {
            this.host = host;
            this.port = port;
            this.useTls = useTls;
            session.user_name = user;
            session.user_pswd = password;
            // Without a proxy the proxy fields keep their defaults, null strings and port 0.
            if (proxy != null)
            {
                session.proxy_host = proxy.Host;
                session.proxy_port = proxy.Port;
                session.proxy_user = proxy.UserName;
                session.proxy_pswd = proxy.Password;
            }
        }

        /// <summary>True when the native library can be loaded and called.</summary>
        public static bool CheckRedirectionWrapper()
        {
            try
            {
                lock (imrLock)
                {
                    // The probe only runs while no client exists, because an init and close at
                    // that point would close the library under another wrapper's client; the
                    // probe's result is not used, and only the two load exceptions give false.
                    if (clientCount == 0 && IMR_Init() == IMRResult.IMR_RES_OK) IMR_Close();
                }
                return true;
            }
            catch (DllNotFoundException) { return false; }
            catch (EntryPointNotFoundException) { return false; }
        }

        /// <summary>True while an IDE-R session runs.</summary>
        public bool RedirectActive
        {
            get { return iderActive; }
        }

        /// <summary>
        /// Callers hold imrLock. Returns OK at once if this wrapper already has a client, so a
        /// second session reuses it; if adding fails while the count is 0, the library is closed
        /// again so init and close stay paired.
        /// </summary>
        private IMRResult AddClient()
        {
            if (clientId != 0) return IMRResult.IMR_RES_OK;
            if (clientCount == 0)
            {
                IMRResult r = IMR_Init();
                if (r != IMRResult.IMR_RES_OK) return r;
            }
            uint id;
            IMRResult result = IMR_AddClient(useTls ? 1 : 0, host, port, out id);
            if (result == IMRResult.IMR_RES_OK) { clientId = id; clientCount++; }
            else if (clientCount == 0) IMR_Close();
            return result;
        }

        /// <summary>
        /// Keeps the client while either session is active, so callers clear their own flag first;
        /// with both sessions open, stopping SOL keeps the client, and stopping IDE-R afterwards
        /// removes it and closes the library if the count reaches 0.
        /// </summary>
        private void RemoveClientIfIdle()
        {
            if (clientId == 0 || serialActive || iderActive) return;
            IMR_RemoveClient(clientId);
            clientId = 0;
            if (--clientCount == 0) IMR_Close();
        }

        /// <summary>Opens the serial-over-LAN session; received text is raised by SerialData from a background thread.</summary>
        public IMRResult StartSerialRedirect()
        {
            lock (imrLock)
            {
                if (serialActive) return IMRResult.IMR_RES_SESSION_ALREADY_OPEN;
                IMRResult result = AddClient();
                if (result == IMRResult.IMR_RES_OK) result = IMR_SOLOpenTCPSession(clientId, ref session);
                // A failed open releases the client unless the other session still uses it,
                // leaving clientCount as it was before the call.
                if (result != IMRResult.IMR_RES_OK) { RemoveClientIfIdle(); return result; }
                serialActive = true;
                Thread thread = new Thread(new ParameterizedThreadStart(SerialReceiveLoop));
                thread.IsBackground = true;
                // The thread gets the new session number, for example 1 on the first start, and
                // compares it with serialSession on each poll.
                thread.Start(++serialSession);
                return result;
            }
        }

        /// <summary>
        /// The lock is taken only around each native receive, so Write and Stop can run between
        /// polls; handlers run on this background thread without the lock.
        /// </summary>
        private void SerialReceiveLoop(object sessionNumber)
        {
            byte[] buffer = new byte[4096];
            while (true)
            {
                // Reset on every pass because the native receive writes back the number of bytes
                // it actually read through the ref length.
                uint length = (uint)buffer.Length;
                IMRResult result;
                lock (imrLock)
                {
                    // A cleared flag or a newer session number is treated as a closed session
                    // without calling native code, which ends the loop.
                    result = (serialActive && serialSession == (int)sessionNumber) ? IMR_SOLReceiveText(clientId, buffer, ref length) : IMRResult.IMR_RES_SESSION_CLOSED;
                }
                if (result != IMRResult.IMR_RES_OK) break;
                // Zero bytes means nothing arrived yet; the 50 ms sleep keeps the loop from
                // spinning on the lock.
                if (length == 0) { Thread.Sleep(50); continue; }
                // Copied out so the 4096-byte buffer can be reused on the next pass while the
                // handler keeps its own data.
                byte[] data = new byte[length];
                Array.Copy(buffer, data, length);
                // The event is read into a local so a handler removed between the null check and
                // the call cannot cause a null call.
                SerialDataHandler handler = SerialData;
                if (handler != null) handler(this, data, (int)length);
            }
            // Whether the loop ended by a stop or by a native error, subscribers get one final
            // call with null data and length 0.
            SerialDataHandler closed = SerialData;
            if (closed != null) closed(this, null, 0);
        }

        public IMRResult StopSerialRedirect()
        {
            lock (imrLock)
            {
                if (!serialActive) return IMRResult.IMR_RES_SESSION_CLOSED;
                // The flag is cleared before RemoveClientIfIdle, otherwise the client would be
                // kept as still in use.
                serialActive = false;
                IMRResult result = IMR_SOLCloseSession(clientId);
                RemoveClientIfIdle();
                return result;
            }
        }

        public IMRResult Write(byte[] data)
        {
            lock (imrLock)
            {
                // Without an open serial session nothing is sent and SESSION_CLOSED is returned.
                if (!serialActive) return IMRResult.IMR_RES_SESSION_CLOSED;
                return IMR_SOLSendText(clientId, data, (uint)data.Length);
            }
        }

        public IMRResult Write(string text)
        {
            // Text is sent as its UTF-8 bytes.
            return Write(System.Text.UTF8Encoding.UTF8.GetBytes(text));
        }

        /// <summary>Redirects the device's IDE CD drive to an image file (the device then boots from it when told to).</summary>
        public IMRResult StartIderRedirect(string cdImagePath)
        {
            lock (imrLock)
            {
                if (iderActive) return IMRResult.IMR_RES_SESSION_ALREADY_OPEN;
                IMRResult result = AddClient();
                // A null floppy image is passed, so only the CD drive is redirected to the given
                // image.
                if (result == IMRResult.IMR_RES_OK) result = IMR_IDEROpenTCPSession(clientId, ref session, null, cdImagePath);
                if (result != IMRResult.IMR_RES_OK) { RemoveClientIfIdle(); return result; }
                iderActive = true;
                return result;
            }
        }

        /// <summary>
        /// Stops only the IDE-R session; an open serial session and its client stay.
        /// </summary>
        public IMRResult StopRedirect()
        {
            lock (imrLock)
            {
                if (!iderActive) return IMRResult.IMR_RES_SESSION_CLOSED;
                iderActive = false;
                IMRResult result = IMR_IDERCloseSession(clientId);
                RemoveClientIfIdle();
                return result;
            }
        }
    }
}
