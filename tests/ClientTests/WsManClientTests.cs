using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Intel.Manageability;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using Intel.Manageability.WSManagement;
using Tests;
using Xunit;

namespace ClientTests
{
    /// <summary>The device stand-in, hosted in this process on 127.0.0.2, for the tests of the WS-Management client.</summary>
    public class DeviceFixture : IDisposable
    {
        public const string Address = "127.0.0.2";
        public const int Port = 16996;
        /// <summary>
        /// This is the file whose HostName= line GetReadsTheInstance compares with the value that
        /// the client fetched.
        /// </summary>
        public readonly string DataFile = StandIn.DataFile("device1.txt");
        /// <summary>
        /// The server starts when xUnit builds the fixture, once for all tests of the class, and
        /// runs until Dispose.
        /// </summary>
        readonly AmtDevice.DeviceServer server = StandIn.Start(Address, Port);

        /// <summary>
        /// Each call gives a separate client that uses digest authentication with StandIn's user
        /// and password.
        /// </summary>
        public WsManClient Client()
        {
            return new WsManClient(new ConnectionInfo(Address, Port, StandIn.User, StandIn.Password, false, null, ConnectionInfo.AuthMethod.Digest, null, null));
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    public class WsManClientTests : IClassFixture<DeviceFixture>
    {
        readonly DeviceFixture device;

        public WsManClientTests(DeviceFixture device)
        {
            this.device = device;
        }

        [Fact]
        public void GetReadsTheInstance()
        {
            AMT_GeneralSettings settings = new AMT_GeneralSettings(device.Client());
            settings.Get();
            // The first line starting with HostName= must read exactly HostName= followed by the
            // value that Get returned. First throws if the file has no such line.
            Assert.Equal("HostName=" + settings.HostName, File.ReadLines(device.DataFile).First(l => l.StartsWith("HostName=")));
            Assert.True(settings.NetworkInterfaceEnabledExist);
        }

        [Fact]
        public void EnumeratePullsPastOnePull()
        {
            WsManClient client = device.Client();
            // More filters than one Pull asks for, created here so the count is known.
            for (int i = 0; i < 25; i++)
            {
                AMT_PETFilterSetting filter = new AMT_PETFilterSetting(client);
                filter.InstanceID = "ClientTest " + i;
                filter.PolicyID = 200;
                filter.Create();
            }
            // The InstanceID prefix keeps instances already on the device out of the count. A
            // count of 25 shows that the enumeration went on past its first pull.
            List<AMT_PETFilterSetting> created = AMT_PETFilterSetting.Enumerate(client).Where(f => f.InstanceID.StartsWith("ClientTest ")).ToList();
            Assert.Equal(25, created.Count);
            Assert.All(created, f => Assert.Equal(200, f.PolicyID));

            // The test deletes what it created so that later tests on the shared device see its
            // earlier set of filters, and the next line checks that none of them remain.
            foreach (AMT_PETFilterSetting filter in created) client.Delete(filter.Reference);
            Assert.DoesNotContain(AMT_PETFilterSetting.Enumerate(client), f => f.InstanceID.StartsWith("ClientTest "));
        }

        [Fact]
        public void MethodGivesItsOutParameters()
        {
            AMT_MessageLog log = new AMT_MessageLog(device.Client());
            log.Get();
            string position;
            // A return of 0 counts as success. The position handed back is where the paging loop
            // starts.
            Assert.Equal(0u, log.PositionToFirstRecord(out position));
            List<string> records = new List<string>();
            bool end = false;
            // Each call asks for at most 2 records and returns the next position and an end flag.
            // With 5 records in the log, the pages would hold 2, 2 and 1 records.
            while (!end)
            {
                string[] page;
                Assert.Equal(0u, log.GetRecords(position, 2, out position, out end, out page));
                records.AddRange(page);
            }
            // The collected total must equal the log's own record count, so a lost or repeated
            // page fails the test. Every record must also decode from base64 to 21 bytes.
            Assert.Equal(log.CurrentNumberOfRecords, (ulong)records.Count);
            Assert.All(records, r => Assert.Equal(21, Convert.FromBase64String(r).Length));
        }

        [Fact]
        public void FaultIsRaisedAsWSManException()
        {
            // This is a hand-built reference to a certificate InstanceID that the device does not
            // have, so that Get draws a fault.
            CimReference missing = new CimReference();
            missing.referenceParameters.ResourceURI = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_PublicKeyCertificate";
            missing.referenceParameters.keys.Add(new Key("InstanceID", "no such certificate"));

            WSManException e = Assert.Throws<WSManException>(() => new AMT_PublicKeyCertificate(device.Client()).Get(missing));
            // The fault must carry a Sender code, an InvalidSelectors subcode and a reason that is
            // not empty.
            Assert.EndsWith("Sender", e.WSManFault.Code.Value);
            Assert.EndsWith("InvalidSelectors", e.WSManFault.Code.Subcode.Value);
            Assert.False(string.IsNullOrEmpty(e.WSManFault.Reason.Text));
        }

    }
}
