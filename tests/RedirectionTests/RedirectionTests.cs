using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ManageabilityStack;
using Xunit;
using IMRResult = ManageabilityStack.AmtRedirectorWrapper.IMRResult;

namespace RedirectionTests
{
  public class RedirectionTests
  {
    private static AmtRedirectorWrapper NewWrapper()
    {
      return new AmtRedirectorWrapper("127.0.0.1", 16994, "admin", "P@ssw0rd", false, null);
    }

    [Fact]
    public void SerialTerminalReceivesWhatTheSessionSends()
    {
      AmtRedirectorWrapper wrapper = NewWrapper();
      SerialHighDriver terminal = new SerialHighDriver(wrapper);
      StringBuilder text = new StringBuilder();
      ManualResetEvent closed = new ManualResetEvent(false);
      // Appends are locked because the handlers may run on a thread other than the test's.
      terminal.ProcessCharEvent += (sender, c) => { lock (text) text.Append((char)c); };
      terminal.ProcessEscapeEvent += (sender, code, args) => { lock (text) text.Append("<" + code + ">"); };
      // A null data buffer marks the end of the serial session.
      wrapper.SerialData += (w, data, length) => { if (data == null) closed.Set(); };
      try
      {
        Assert.Equal(IMRResult.IMR_RES_OK, terminal.Start());
        terminal.Write("boot:");
        terminal.WriteClearScreen();
        // Polls up to 100 times at 20 ms, about two seconds, for the expected text.
        for (int i = 0; i < 100 && text.ToString() != "boot:<ClearScreen>"; i++) Thread.Sleep(20);
        Assert.Equal("boot:<ClearScreen>", text.ToString());
        wrapper.StopSerialRedirect();
        Assert.True(closed.WaitOne(2000));
      }
      finally { terminal.Dispose(); }
    }

    [Fact]
    public void StreamTerminalWritesAreDroppedOnceThePeerHasClosed()
    {
      // Port 0 lets the system choose a free port, read back on the next Connect line.
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      TcpClient client = new TcpClient();
      client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
      Socket peer = listener.AcceptSocket();
      // Only the single accepted socket is needed, so the listener stops at once.
      listener.Stop();
      SerialHighDriver terminal = new SerialHighDriver(client.GetStream());
      ManualResetEvent quit = new ManualResetEvent(false);
      terminal.ProcessDataBlockEvent += (sender, name, data) => { if (name == "QUIT") quit.Set(); };
      try
      {
        Assert.Equal(IMRResult.IMR_RES_OK, terminal.Start());
        terminal.Write("dir\r");
        byte[] received = new byte[4];
        Assert.Equal(4, peer.Receive(received));
        Assert.Equal("dir\r", Encoding.ASCII.GetString(received));
        peer.Close();
        // Closing the peer must surface as a data block named QUIT within two seconds.
        Assert.True(quit.WaitOne(2000));
        Thread.Sleep(200);
        terminal.Write("x");
        terminal.WriteKeyUp();
      }
      finally { terminal.Dispose(); }
    }
  }
}
