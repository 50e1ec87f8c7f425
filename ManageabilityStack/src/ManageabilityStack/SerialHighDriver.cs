/*
 * Wraps SerialLowDriver to give a terminal console over either a redirector port or a network
 * stream, and adds a block-transfer layer on top of its packet framing. Outgoing blocks are queued
 * by WriteDataBlock and drained by a background thread started in the constructor. That thread
 * sends each block as a name packet, a decimal size packet, data packets of up to 50 bytes and an
 * end packet. Incoming packets go the reverse way: ProcessPacketEventSink rebuilds name, size and
 * data into a block and raises ProcessDataBlockEvent, while characters, escape sequences and
 * special commands are re-raised as this class's own events. Terminal text and keys are written
 * directly under a lock on the low driver; Start begins receiving and Dispose stops the send
 * thread and detaches.
 */
using System;
using System.IO;
using System.Collections;
using System.Threading;

namespace ManageabilityStack
{

  public class SerialHighDriver
  {
    /// <summary>
    /// Milliseconds SerialLoop sleeps when the queue is empty or the low driver's pending output is
    /// at or above the watermark.
    /// </summary>
    private const int LOOP_TIMEOUT = 100;
    /// <summary>
    /// Largest payload of one outbound data packet (command 3); a 120-byte block goes out as chunks
    /// of 50, 50 and 20.
    /// </summary>
    private const int PACKET_SIZE = 50;
    /// <summary>
    /// SerialLoop only sends more packets while the low driver reports fewer than this many bytes
    /// waiting to be written.
    /// </summary>
    private const int WRITEBUFFER_WATERMARK = 1024;

    public delegate void ProcessCharHandler(SerialHighDriver sender, byte c);
    public event ProcessCharHandler ProcessCharEvent;

    public delegate void ProcessEscapeHandler(SerialHighDriver sender, EscCode code, int[] args);
    public event ProcessEscapeHandler ProcessEscapeEvent;

    /// <summary>
    /// Raised in both directions: inbound is true for blocks being received and false for blocks
    /// being sent, and current counts bytes done so far out of total.
    /// </summary>
    public delegate void ProcessDataBlockProgressHandler(SerialHighDriver sender, bool inbound, string name, int total, int current);
    public event ProcessDataBlockProgressHandler ProcessDataBlockProgressEvent;

    /// <summary>
    /// Raised when an inbound block ends, and also with the names EXIT, PING, PONG or QUIT and null
    /// data for cancel, ping, pong and lost-connection packets.
    /// </summary>
    public delegate void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data);
    public event ProcessDataBlockHandler ProcessDataBlockEvent;

    public delegate void ProcessSpecialHandler(SerialHighDriver sender, SpecialCommand command);
    public event ProcessSpecialHandler ProcessSpecialEvent;

    public enum SpecialCommand
    {
      REPAINT,
      DISCONNECT,
    }

    /// <summary>
    /// One queued outbound block: length bytes of data starting at offset, sent under name.
    /// </summary>
    private class TransferBlock
    {
      public string name;
      public byte[] data;
      public int offset;
      public int length;
    }

    /// <summary>
    /// Values are the final byte of the escape sequence as received, so the low driver's code byte
    /// is cast straight to this enum; codes not listed still pass through as their numeric value.
    /// </summary>
    public enum EscCode
    {
      ClearScreen = 74,
      MoveCursor = 72,
      ScreenAttribs = 109,
      KeyUp = 65,
      KeyDown = 66,
      KeyRight = 67,
      KeyLeft = 68,
      EraseLine = 75,
      ResetDevice = 99,
      EnableLineWrap = 104,
      DisableLineWrap = 108,
    }

    /// <summary>
    /// Set by Dispose so SerialLoop ends at its next check.
    /// </summary>
    private bool exitting = false;
    /// <summary>
    /// Static, so setting it ends the send loop of every instance.
    /// </summary>
    public static bool globalexit = false;
    private SerialLowDriver serial;
    private Thread serialThread;
    /// <summary>
    /// Blocks waiting to be sent, oldest first; shared by callers of WriteDataBlock and the send
    /// thread, so every access is under a lock on the list itself.
    /// </summary>
    private ArrayList PendingBlocks = new ArrayList();

    /// <summary>
    /// Block now being sent; the pointer and size give the next byte to copy and how many remain.
    /// Only the send thread touches these.
    /// </summary>
    private TransferBlock CurrentBlock;
    private int CurrentBlockPtr, CurrentBlockSize;
    
    /// <summary>
    /// Reassembly state for the block being received: name from packet 1, declared size from packet
    /// 2, bytes from packet 3.
    /// </summary>
    private string inboundBlockName;
    private int inboundBlockSize;
    private MemoryStream inboundBlock;

    public System.IO.FileStream RawCaptureStream
    {
      set
      {
        serial.RawCaptureStream = value;
      }

      get
      {
        return (serial.RawCaptureStream);
      }
    }

    /// <summary>
    /// Hooks the low driver's events and starts the send thread at once; nothing is received until
    /// Start is called.
    /// </summary>
    public SerialHighDriver(AmtRedirectorWrapper port)
    {
      serial = new SerialLowDriver(port);
      serial.ProcessCharEvent += new SerialLowDriver.ProcessCharHandler(ProcessCharEventSink);
      serial.ProcessEscapeEvent += new SerialLowDriver.ProcessEscapeHandler(ProcessEscapeEventSink);
      serial.ProcessPacketEvent += new SerialLowDriver.ProcessPacketHandler(ProcessPacketEventSink);
      serial.ProcessSpecialEvent += new SerialLowDriver.ProcessSpecialHandler(ProcessSpecialEventSink);
      serialThread = new Thread(new ThreadStart(SerialLoop));
      serialThread.Start();
    }

    /// <summary>
    /// Same setup as the redirector constructor, over a network stream instead.
    /// </summary>
    public SerialHighDriver(System.Net.Sockets.NetworkStream NetStream)
    {
      serial = new SerialLowDriver(NetStream);
      serial.ProcessCharEvent += new SerialLowDriver.ProcessCharHandler(ProcessCharEventSink);
      serial.ProcessEscapeEvent += new SerialLowDriver.ProcessEscapeHandler(ProcessEscapeEventSink);
      serial.ProcessPacketEvent += new SerialLowDriver.ProcessPacketHandler(ProcessPacketEventSink);
      serial.ProcessSpecialEvent += new SerialLowDriver.ProcessSpecialHandler(ProcessSpecialEventSink);
      serialThread = new Thread(new ThreadStart(SerialLoop));
      serialThread.Start();
    }

    /// <summary>
    /// Polls up to 20 times at 50 ms (about one second) for the send thread to see exitting, then
    /// unhooks the sinks before disposing the low driver. A second call does nothing because serial
    /// is then null.
    /// </summary>
    public void Dispose()
    {
      if (serial != null)
      {
        exitting = true;
      
        int n = 0;
        while (serialThread.IsAlive && n++ < 20) Thread.Sleep(50);
      
        serialThread = null;
        serial.ProcessCharEvent -= new SerialLowDriver.ProcessCharHandler(ProcessCharEventSink);
        serial.ProcessEscapeEvent -= new SerialLowDriver.ProcessEscapeHandler(ProcessEscapeEventSink);
        serial.ProcessPacketEvent -= new SerialLowDriver.ProcessPacketHandler(ProcessPacketEventSink);
        serial.ProcessSpecialEvent -= new SerialLowDriver.ProcessSpecialHandler(ProcessSpecialEventSink);
        serial.Dispose();
        serial = null;
      }
    }

    /// <summary>
    /// Starts receiving on the low driver; after Dispose it returns IMR_RES_UNKNOWN.
    /// </summary>
    public AmtRedirectorWrapper.IMRResult Start()
    {
      if (serial == null) return (AmtRedirectorWrapper.IMRResult.IMR_RES_UNKNOWN);
      return (serial.Start());
    }

    /// <summary>
    /// Send thread body. Each pass with room in the output, it takes the next queued block if none
    /// is in progress, sends at most one data packet of the current block, and closes the block
    /// with an end packet once nothing remains.
    /// </summary>
    private void SerialLoop()
    {
      while (!(exitting || globalexit))
      {
        if (serial.BytesToWrite < WRITEBUFFER_WATERMARK) // Fill up the write buffer
        {
          if (CurrentBlock == null)
          {
            lock (PendingBlocks)
            {
              if (PendingBlocks.Count > 0)
              {
                CurrentBlock = (TransferBlock)PendingBlocks[0];
                PendingBlocks.RemoveAt(0);
                CurrentBlockPtr = CurrentBlock.offset;
                CurrentBlockSize = CurrentBlock.length;

                // Each block is announced by its name (command 1) and then its length as decimal
                // text (command 2), which the receiver reads back with int.Parse.
                byte[] payload = System.Text.UTF8Encoding.UTF8.GetBytes(CurrentBlock.name);
                WritePacket(1, payload);
                payload = System.Text.UTF8Encoding.UTF8.GetBytes("" + CurrentBlockSize);
                WritePacket(2, payload);
                // An empty block is closed at once with command 4, so the data step below is
                // skipped for it.
                if (CurrentBlockSize == 0)
                {
                  WritePacket(4, null);
                  CurrentBlock = null;
                  CurrentBlockPtr = 0;
                }
              }
              else
              {
                if (exitting || globalexit) break; // No more data to send, exit
                // This sleep runs while the queue lock is held, so a WriteDataBlock call made
                // meanwhile waits until it ends.
                Thread.Sleep(LOOP_TIMEOUT);
              }
            }
          }

          if (CurrentBlock != null)
          {
            // Copies the next chunk from CurrentBlockPtr; with offset 10 and length 120 the chunks
            // are bytes 10-59, 60-109 and 110-129.
            int size = Math.Min(PACKET_SIZE, CurrentBlockSize);
            byte[] chunk = new byte[size];
            Array.Copy(CurrentBlock.data, CurrentBlockPtr, chunk, 0, size);
            WritePacket(3, chunk);

            CurrentBlockPtr += size;
            CurrentBlockSize -= size;
            // Reports bytes sent so far, for example 50, 100 and then 120 for a 120-byte block.
            if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, false, CurrentBlock.name, CurrentBlock.length, CurrentBlock.length - CurrentBlockSize);

            if (CurrentBlockSize == 0)
            {
              WritePacket(4, null);
              CurrentBlock = null;
              CurrentBlockPtr = 0;
            }
          }
        }
        else //Buffer is full, sleep waiting for it to empty out
        {
          if (exitting || globalexit) break; // No more data to send, exit
          Thread.Sleep(LOOP_TIMEOUT);
        }
      }
    }

    private void ProcessCharEventSink(SerialLowDriver sender, byte c)
    {
      if (ProcessCharEvent != null) ProcessCharEvent(this, c);
    }

    /// <summary>
    /// Passes the raw final byte on as an EscCode; args is null for the ESC c reset and otherwise
    /// holds one entry per parameter.
    /// </summary>
    private void ProcessEscapeEventSink(SerialLowDriver sender, byte code, int[] args)
    {
      if (code == 'f') code = (byte)'H'; // Esc[H = Esc[f cursor positioning, remap.
      if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, (EscCode)code, args);
    }

    /// <summary>
    /// Reassembles inbound blocks from the low driver's packets, where command is the first escape
    /// parameter and data is the payload, or null when the declared length was 0.
    /// </summary>
    private void ProcessPacketEventSink(SerialLowDriver sender, int command, byte[] data)
    {
      switch (command)
      {
        case 1: // BLOCK NAME
          inboundBlockName = System.Text.UTF8Encoding.UTF8.GetString(data);
          break;
        case 2: // BLOCK SIZE
          // The size text must be a decimal integer or int.Parse throws on this receive path; a
          // fresh stream is started here, dropping any partly received block.
          inboundBlockSize = int.Parse(System.Text.UTF8Encoding.UTF8.GetString(data));
          inboundBlock = new MemoryStream();
          if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, true, inboundBlockName, inboundBlockSize, (int)(inboundBlock.Length));
          break;
        case 3: // BLOCK DATA
          // Data that arrives without a size packet still gets a stream to collect into.
          if (inboundBlock == null) { inboundBlock = new MemoryStream(); }
          inboundBlock.Write(data, 0, data.Length);
          if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, true, inboundBlockName, inboundBlockSize, (int)(inboundBlock.Length));
          break;
        case 4: // BLOCK END
          // Delivered only when a name has arrived; the stream and size are cleared afterwards but
          // the name is kept.
          if (inboundBlockName != null && ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, inboundBlockName, inboundBlock.ToArray());
          inboundBlock = null;
          inboundBlockSize = 0;
          break;
        case 5: // BLOCK CANCEL
          if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "EXIT", null);
          inboundBlock = null;
          inboundBlockSize = 0;
          break;
        case 6: // PING
          if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "PING", null);
          // Answers a ping with a pong (command 7) that has no payload.
          WritePacket(7, null);
          break;
        case 7: // PONG
          if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "PONG", null);
          break;
        // The low driver raises int.MaxValue when its network stream ends or a read fails.
        case int.MaxValue: // CONNECTION LOST
          if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "QUIT", null);
          inboundBlock = null;
          inboundBlockSize = 0;
          break;
      }
    }

    private void ProcessSpecialEventSink(SerialLowDriver sender, SerialLowDriver.SpecialCommand command)
    {
      if (ProcessSpecialEvent != null) ProcessSpecialEvent(this, (SpecialCommand)command);
    }

    /// <summary>
    /// Sends command 6; the reply comes back as a PONG data-block event.
    /// </summary>
    public void Ping()
    {
      WritePacket(6, null);
    }
    
    /// <summary>
    /// Frames a packet as ESC[command;length@ followed by the payload; with no payload the length
    /// is 0 and the receiver delivers the command at once. The lock keeps header and payload
    /// together against writes from other threads, and since Monitor locks are re-entrant the
    /// nested Write call does not block.
    /// </summary>
    private void WritePacket(int command, byte[] data)
    {
      lock (serial)
      {
        if (data == null || data.Length == 0)
        {
          WriteEsc(0x40, command, 0);
        }
        else
        {
          WriteEsc(0x40, command, data.Length);
          Write(data);
        }
      }
    }

    public void Write(byte text)
    {
      lock (serial) { serial.Write(text); }
    }

    public void Write(string text)
    {
      lock (serial) { serial.Write(text); }
    }

    public void Write(byte[] buffer)
    {
      lock (serial) { serial.Write(buffer); }
    }

    public void WriteEsc(byte code)
    {
      lock (serial) { serial.Write(new byte[] {0x1b, 0x5b, code}); }
    }
    
    public void WriteEsc(byte code, string args)
    {
      // For example code 'H' with args "5;10" writes ESC[5;10H.
      lock (serial) { serial.Write("\x1b[" + args + ((char)code)); }
    }

    public void WriteEsc(byte code, int arg)
    {
      lock (serial) { serial.Write("\x1b[" + arg + ((char)code)); }
    }
    
    public void WriteEsc(byte code, int arg1, int arg2)
    {
      lock (serial) { serial.Write("\x1b[" + arg1 + ";" + arg2 + ((char)code)); }
    }
    
    public void WriteEsc(byte code, int arg1, int arg2, int arg3)
    {
      lock (serial) { serial.Write("\x1b[" + arg1 + ";" + arg2 + ";" + arg3 + ((char)code)); }
    }
    
    public void WriteClearScreen()
    {
      // Writes ESC[2J.
      WriteEsc((byte)'J', 2);
    }

    public void WriteKeyUp()
    {
      Write(new byte[] {0x1b, 0x5b, 0x41}); // UP ARROW
    }

    public void WriteKeyDown()
    {
      Write(new byte[] {0x1b, 0x5b, 0x42}); // DOWN ARROW
    }

    public void WriteKeyRight()
    {
      Write(new byte[] {0x1b, 0x5b, 0x43}); // RIGHT ARROW
    }

    public void WriteKeyLeft()
    {
      Write(new byte[] {0x1b, 0x5b, 0x44}); // LEFT ARROW
    }

    public void WriteKeyHome()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x48 }); // HOME
    }

    public void WriteKeyEnd()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4B }); // END
    }

    public void WriteKeyInsert()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x40 }); // INSERT
    }

    public void WriteKeyDelete()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x50 }); // DELETE
    }

    public void WriteKeyPageUp()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x3f }); // PAGE UP
    }

    public void WriteKeyPageDown()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x2f }); // PAGE DOWN
    }

    public void WriteKeyF1()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x50 });
    }

    public void WriteKeyF2()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x51 });
    }

    public void WriteKeyF3()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x77 });
    }

    public void WriteKeyF4()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x78 });
    }

    public void WriteKeyF5()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x74 });
    }

    public void WriteKeyF6()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x75 });
    }

    public void WriteKeyF7()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x71 });
    }

    public void WriteKeyF8()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x72 });
    }

    public void WriteKeyF9()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x70 });
    }

    public void WriteKeyF10()
    {
      Write(new byte[] { 0x1b, 0x5b, 0x4f, 0x4d });
    }

    /// <summary>
    /// Packs the key event into 7 bytes: the press flag, then control, key and scan as big-endian
    /// 16-bit values, so scan 18 becomes 0x00, 0x12. It is queued as an SKEY block, so the send
    /// thread sends it after any blocks already queued.
    /// </summary>
    public void WriteSpecialKey(bool press, UInt16 control, UInt16 key, UInt16 scan)
    {
      byte[] data = new byte[7];
      if (press) data[0] = 0x01; else data[0] = 0x00;
      data[1] = (byte)(control >> 8); data[2] = (byte)(control & 0xFF);
      data[3] = (byte)(key >> 8); data[4] = (byte)(key & 0xFF);
      data[5] = (byte)(scan >> 8); data[6] = (byte)(scan & 0xFF);
      WriteDataBlock("SKEY", data);
    }

    public void WriteAltDown()
    {
      WriteSpecialKey(true, 0, 0, 18); // Alt Down
    }

    public void WriteAltUp()
    {
      WriteSpecialKey(false, 2, 0, 18); // Alt up
    }

    public void WriteCtrlDown()
    {
      WriteSpecialKey(true, 0, 0, 17); // Control Down
    }

    public void WriteCtrlUp()
    {
      WriteSpecialKey(false, 8, 0, 17); // Control up
    }

    /// <summary>
    /// Queues the whole array; a null array gets length 0 and goes out as name, size 0 and end
    /// packets only.
    /// </summary>
    public void WriteDataBlock(string name, byte[] data)
    {
      TransferBlock tb = new TransferBlock();
      tb.name = name;
      tb.data = data;
      tb.offset = 0;
      if (data != null) tb.length = data.Length; else tb.length = 0;
      lock (PendingBlocks) { PendingBlocks.Add(tb); }
    }

    /// <summary>
    /// Queues length bytes starting at offset; the array itself is stored, and the send thread
    /// reads it later, so its contents matter until the block has gone out.
    /// </summary>
    public void WriteDataBlock(string name, byte[] data, int offset, int length)
    {
      TransferBlock tb = new TransferBlock();
      tb.name = name;
      tb.data = data;
      tb.offset = offset;
      tb.length = length;
      lock (PendingBlocks) { PendingBlocks.Add(tb); }
    }
    
    /// <summary>
    /// Runs a saved capture through the low driver's parser as if it had just been received.
    /// </summary>
    public void ReplayStream(FileStream stream)
    {
      if (serial != null) serial.ReplayStream(stream);
    }
  }
}
