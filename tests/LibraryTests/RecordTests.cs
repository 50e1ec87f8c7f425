/*
 * Builds raw event records and SNMP v1 trap messages by hand and checks what AmtEvent and AmtAlert
 * parse from them. It also checks that input which is too short, or whose declared length doesn't
 * match its content, is refused.
 */
using System;
using System.Collections.Generic;
using ManageabilityStack;
using Xunit;

namespace LibraryTests
{
    /// <summary>The rules the event jobs rest on: event records and platform event traps.</summary>
    public class RecordTests
    {
        [Fact]
        public void EventRecordIsParsed()
        {
            byte[] raw = { 0x80, 0x51, 0x01, 0x00, 0x68, 0x05, 0x6F, 0x82, 0x68, 0x10, 0xFF, 0x17, 0x01, 0x40, 0, 0, 0, 0, 0, 0, 0 };
            AmtEvent e = new AmtEvent(raw);
            // The timestamp is read as seconds after the Unix epoch, here 0x15180.
            Assert.Equal(new DateTime(1970, 1, 1).AddSeconds(0x15180), e.TimeStamp);
            Assert.Equal(0x10, e.EventSeverity);
            Assert.Equal("System chassis 1", e.EntityTypeStr);
            Assert.StartsWith("Physical security, Sensor specific (Offset 2, ", e.EventDetailStr);
            // A 20-byte record, one byte shorter than the one above, is refused with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new AmtEvent(new byte[20]));
        }

        [Fact]
        public void TrapDataIsFoundAndParsed()
        {
            byte[] pet = new byte[39];
            // The sequence number is big-endian: 0x01 × 256 + 0x02 = 258.
            pet[16] = 0x01; pet[17] = 0x02;            // sequence number 258
            pet[26] = 0x10;                            // critical
            pet[29] = 0x07;                            // system board
            // SNMP v1 trap: community "public", PDU with an enterprise OID and one binding holding the event.
            List<byte> pdu = new List<byte> { 0x06, 0x01, 0x2B, 0x40, 0x04, 127, 0, 0, 1, 0x02, 0x01, 6, 0x02, 0x01, 1, 0x43, 0x01, 0 };
            // The binding pairs an OID with an OCTET STRING (tag 0x04) of 39 bytes, which carries
            // the platform event data.
            List<byte> binding = new List<byte> { 0x06, 0x01, 0x2B, 0x04, 39 };
            binding.AddRange(pet);
            // Each length is written as a single byte (BER short form), which holds only while
            // every length stays below 128. Here the binding is 44 bytes, the PDU 66 and the
            // message 79.
            pdu.AddRange(new byte[] { 0x30, (byte)(binding.Count + 2), 0x30, (byte)binding.Count });
            pdu.AddRange(binding);
            List<byte> message = new List<byte> { 0x02, 0x01, 0x00, 0x04, 0x06 };
            message.AddRange(System.Text.Encoding.ASCII.GetBytes("public"));
            message.Add(0xA4); message.Add((byte)pdu.Count); message.AddRange(pdu);
            // The outer SEQUENCE header goes in last, once the length of its content is known.
            message.InsertRange(0, new byte[] { 0x30, (byte)message.Count });
            AmtAlert alert = new AmtAlert(message.ToArray());
            Assert.Equal(258u, alert.SequenceNumber);
            Assert.Equal(0x10, alert.Event.EventSeverity);
            Assert.Equal("System board", alert.Event.EntityTypeStr);
            // Declaring 127 content bytes where only 79 follow must make parsing fail.
            message[1] = 0x7F;
            Assert.Throws<ArgumentException>(() => new AmtAlert(message.ToArray()));
        }
    }
}
