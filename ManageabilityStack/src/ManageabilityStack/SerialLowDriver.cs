/*
 * Parses bytes from a redirector's serial data or a network stream into plain characters, escape
 * sequences and length-prefixed binary packets, raising one event for each, and writes text, bytes
 * and escape sequences back over the same transport. Parsing is a state machine in termstate: 0
 * for plain text, 1 after ESC, 2 while reading ';'-separated decimal parameters, and 3 while
 * collecting the payload announced by ESC[command;length@. DataReceiveSink takes every received
 * buffer, whether from the redirector event, the asynchronous read loop begun by Start, or
 * ReplayStream, and ends each buffer with a REPAINT event. Parser state stays in fields between
 * buffers, so a sequence or payload split across two reads resumes where it stopped.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace ManageabilityStack
{
  internal class SerialLowDriver
  {
    public delegate void ProcessCharHandler(SerialLowDriver sender, byte c);
    public event ProcessCharHandler ProcessCharEvent;

    public delegate void ProcessEscapeHandler(SerialLowDriver sender, byte code, int[] args);
    public event ProcessEscapeHandler ProcessEscapeEvent;

    public delegate void ProcessPacketHandler(SerialLowDriver sender, int command, byte[] data);
    public event ProcessPacketHandler ProcessPacketEvent;

    // Special driver commands
    public enum SpecialCommand
    {
      REPAINT,
      DISCONNECT,
    }
    public delegate void ProcessSpecialHandler(SerialLowDriver sender, SpecialCommand command);
    public event ProcessSpecialHandler ProcessSpecialEvent;

    /// <summary>
    /// Only one of serial and stream is set, depending on the constructor used.
    /// </summary>
    private AmtRedirectorWrapper serial;
    private NetworkStream stream;
    /// <summary>
    /// Reused for every read; the next read is issued only after the previous contents have been
    /// parsed.
    /// </summary>
    private byte[] streamBuffer;
    /// <summary>
    /// Parameters of the escape sequence being read, up to 32; escNumberPtr indexes the one being
    /// filled and parameters never written stay 0.
    /// </summary>
    private int[] escNumber = new int[32];
    private int termstate = 0, escNumberPtr = 0;
    /// <summary>
    /// Payload being collected while termstate is 3, with its write position and declared length.
    /// </summary>
    private byte[] packetAccumulator = null;
    private int packetAccumulatorPtr;
    private int packetLength;

    // Support for saving incoming stream contents
    private System.IO.FileStream g_RawCaptureStream;
    public System.IO.FileStream RawCaptureStream
    {
      set
      {
        g_RawCaptureStream = value;
      }

      get
      {
        return (g_RawCaptureStream);
      }
    }

    // Low level console driver that works over serial redirection
    public SerialLowDriver(AmtRedirectorWrapper port)
    {
      serial = port;
    }

    public SerialLowDriver(NetworkStream stream)
    {
      this.stream = stream;
    }

    /// <summary>
    /// The redirector path hooks DataReceiveSink to SerialData and starts redirection; the stream
    /// path issues the first 1024-byte read and reports success right away.
    /// </summary>
    public AmtRedirectorWrapper.IMRResult Start()
    {
      if (serial != null)
      {
        serial.SerialData += new AmtRedirectorWrapper.SerialDataHandler(DataReceiveSink);
        return (serial.StartSerialRedirect());
      }
      if (stream != null)
      {
        streamBuffer = new byte[1024];
        stream.BeginRead(streamBuffer, 0, 1024, new AsyncCallback(ProcessStreamData), null);
        return AmtRedirectorWrapper.IMRResult.IMR_RES_OK;
      }
      return AmtRedirectorWrapper.IMRResult.IMR_RES_UNKNOWN;
    }

    /// <summary>
    /// Read completion: parses the bytes and issues the next read. A zero-byte read, IOException or
    /// ObjectDisposedException ends the loop, raises packet command int.MaxValue with null data and
    /// closes the stream.
    /// </summary>
    private void ProcessStreamData(IAsyncResult result)
    {
      bool ending = false;
      int count = 0;
      try
      {
        count = stream.EndRead(result);
        if (count > 0)
        {
          DataReceiveSink(null, streamBuffer, count);
          stream.BeginRead(streamBuffer, 0, 1024, new AsyncCallback(ProcessStreamData), null);
        }
      }
      catch (IOException)
      {
        ending = true;
      }
      catch (ObjectDisposedException)
      {
        ending = true;
      }

      if (count <= 0 || ending)
      {
        if (ProcessPacketEvent != null) ProcessPacketEvent(this, int.MaxValue, null);
        stream.Close();
        stream = null;
      }
    }

    public void Dispose()
    {
      if (serial != null)
      {
        serial.SerialData -= new AmtRedirectorWrapper.SerialDataHandler(DataReceiveSink);
        serial.StopSerialRedirect();
        serial = null;
      }
    }

    /// <summary>
    /// Always 0, so SerialHighDriver's watermark check never makes its send thread wait.
    /// </summary>
    public int BytesToWrite
    {
      get
      {
        return (0);
      }
    }

    // Main processing loop for incoming data
    private void DataReceiveSink(AmtRedirectorWrapper wrapper, byte[] data, int datalength)
    {
      if (data == null) // Handle disconnect
      {
        if (ProcessSpecialEvent != null) ProcessSpecialEvent(this, SpecialCommand.DISCONNECT);
        return;
      }

      // Raw bytes are captured before any parsing, so a capture holds exactly what arrived.
      if (g_RawCaptureStream != null) g_RawCaptureStream.Write(data, 0, datalength);

      for (int i = 0; i < datalength; i++)
      {
        // Copies as much of the payload as this buffer holds in one step. With length 50, 10 bytes
        // held and 100 bytes arriving from i = 5, it copies 40 bytes, the packet completes, and
        // parsing resumes at byte 45.
        if (termstate == 3) // Dumb packets without any sort of processing or security.
        {
          int l = Math.Min(packetLength - packetAccumulatorPtr, datalength - i);
          EnsurePacketCapacity(packetAccumulatorPtr + l);
          Array.Copy(data, i, packetAccumulator, packetAccumulatorPtr, l);
          packetAccumulatorPtr += l;
          // One less because the for loop adds one.
          i += l - 1;
          if (packetAccumulatorPtr == packetLength)
          {
            if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], packetAccumulator);
            packetAccumulator = null;
            termstate = 0;
          }
        }
        else
        {
          ProcessByte(data[i]);
        }
      }

      // REPAINT follows every buffer, even one that stopped in the middle of a sequence.
      if (ProcessSpecialEvent != null) ProcessSpecialEvent(this, SpecialCommand.REPAINT);
    }

    /// <summary>
    /// Grows the payload array to the larger of the need and double the current size, capped at
    /// packetLength, so the array handed to handlers is exactly packetLength long. With length 5000
    /// and 1024 bytes held, needing 1100 gives 2048.
    /// </summary>
    private void EnsurePacketCapacity(int needed)
    {
      if (packetAccumulator.Length >= needed) return;
      int doubled = (int)Math.Min((long)packetAccumulator.Length * 2, int.MaxValue);
      byte[] larger = new byte[Math.Min(packetLength, Math.Max(needed, doubled))];
      Array.Copy(packetAccumulator, larger, packetAccumulatorPtr);
      packetAccumulator = larger;
    }

    private void ProcessByte(byte b)
    {
      switch (termstate)
      {
        case 0: // Normal processing
          if (b == 0x1b) { termstate = 1; return; } // Start of commands
          else
          {
            if (ProcessCharEvent != null) ProcessCharEvent(this, b);
          }
          break;
        case 1: // Command start processing
          switch (b)
          {
            case 0x5b: // '['
              escNumberPtr = 0;
              Array.Clear(escNumber, 0, 32);
              termstate = 2;
              break;
            case 0x63: // 'c' Reset Device
              if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, 0x63, null);
              termstate = 0;
              break;
            default:
              termstate = 0;
              break;
          }
          break;
        case 2: // Command parameter processing
          if (b >= '0' && b <= '9')
          {
            // Abandons the sequence instead of going past int.MaxValue: digit d is accepted only
            // while the value is at most (int.MaxValue - d) / 10.
            if (escNumber[escNumberPtr] > (int.MaxValue - (b - 48)) / 10) { termstate = 0; break; }
            escNumber[escNumberPtr] = escNumber[escNumberPtr] * 10 + (b - 48);
            break;
          }
          if (b == ';')
          {
            // A 33rd parameter also abandons the sequence, keeping escNumberPtr inside the array.
            if (escNumberPtr >= escNumber.Length - 1) { termstate = 0; break; }
            escNumberPtr++;
            break;
          }
          if (b == '<') { break; } // Ignore this case
          if (b == '@') // Binary packet processing
          {
            // ESC[n@ or ESC[n;0@ is a packet with no payload, delivered at once with null data.
            // Otherwise the second parameter is the payload length; the first array holds at most
            // 1024 bytes and grows as data arrives.
            if (escNumber[1] == 0)
            {
              if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], null);
              termstate = 0;
            }
            else
            {
              packetAccumulatorPtr = 0;
              packetLength = escNumber[1];
              packetAccumulator = new byte[Math.Min(packetLength, 1024)];
              termstate = 3;
            }
            break;
          }
          else
          {
            // Any other byte ends the sequence as its code; ESC[2;5H reports 'H' with args {2, 5}.
            int[] escArgs = new int[escNumberPtr + 1];
            Array.Copy(escNumber, escArgs, escNumberPtr + 1);
            if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, b, escArgs);
            termstate = 0;
          }
          break;
        case 3: // Binary packet processing, no security
          // Byte-at-a-time form of the payload collection in DataReceiveSink, with the same
          // completion rule.
          EnsurePacketCapacity(packetAccumulatorPtr + 1);
          packetAccumulator[packetAccumulatorPtr] = b;
          packetAccumulatorPtr++;
          if (packetAccumulatorPtr == packetLength)
          {
            if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], packetAccumulator);
            packetAccumulator = null;
            termstate = 0;
          }
          break;
      }
    }

    public void Write(byte text)
    {
      if (serial != null)
      {
        lock (serial) { serial.Write(new byte[] { text }); }
      }
      else
      {
        // On the stream path an IOException from the write is ignored.
        if (stream != null) try { stream.WriteByte(text); } catch (System.IO.IOException) { }
      }
    }

    public void Write(string text)
    {
      if (serial != null) { lock (serial) { lock (serial) { serial.Write(text); } } }
      else
      {
        byte[] bytes = System.Text.UTF8Encoding.UTF8.GetBytes(text);
        if (stream != null) try { stream.Write(bytes, 0, bytes.Length); } catch (System.IO.IOException) { }
      }
    }

    public void Write(byte[] buffer)
    {
      if (serial != null) { lock (serial) { serial.Write(buffer); } }
      else if (stream != null) { try { stream.Write(buffer, 0, buffer.Length); } catch (System.IO.IOException) { } }
    }

    public void WriteEsc(byte code)
    {
      Write(new byte[] { 0x1b, 0x5b, code });
    }

    public void WriteEsc(byte code, string args)
    {
      Write("\x1b[" + args + ((char)code));
    }

    public void WriteEsc(byte code, int arg)
    {
      Write("\x1b[" + arg + ((char)code));
    }

    public void WriteEsc(byte code, int arg1, int arg2)
    {
      Write("\x1b[" + arg1 + ";" + arg2 + ((char)code));
    }

    public void WriteEsc(byte code, int arg1, int arg2, int arg3)
    {
      Write("\x1b[" + arg1 + ";" + arg2 + ";" + arg3 + ((char)code));
    }

    /// <summary>
    /// Reads data.Length, so data must not be null here.
    /// </summary>
    public void WritePacket(int command, byte[] data)
    {
      WriteEsc(0x40, command, data.Length);
      Write(data);
    }

    /// <summary>
    /// Reads the whole file into memory and feeds it through the receive path with a null wrapper;
    /// if a raw capture stream is set, the replayed bytes are written to it too.
    /// </summary>
    public void ReplayStream(FileStream stream)
    {
      byte[] contents = new byte[stream.Length];
      stream.Read(contents, 0, (int)stream.Length);
      DataReceiveSink(null, contents, contents.Length);
    }
  }
}
