/*
 * Tests third-party data storage against one test device shared by the class, and holds the
 * helpers other test classes use to build SOAP proxies and SOAP-only systems. Each test gets a
 * connected system and an AmtStorage over a digest-authenticated SOAP proxy, both disposed after
 * the test. The tests cover storage attributes, enterprise and allocation entries, registered
 * applications and their blocks, limited features, and the same operations through a system
 * connected over SOAP only. Several entries added on the device stay there, so checks look entries
 * up by the handle they got rather than counting them.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web.Services.Protocols;
using ManageabilityStack;
using Tests;
using Xunit;

namespace LibraryTests
{
    public class StorageDevice : IDisposable
    {
        public const string Address = "127.0.0.10";
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, 16992);
        public void Dispose() { Server.Stop(); }
    }

    /// <summary>Systems and SOAP proxies as a caller builds them for the library classes.</summary>
    public static class Callers
    {
        public static T Soap<T>(T service) where T : SoapHttpClientProtocol
        {
            // The credential is registered for the service's URL and the Digest scheme only, so it
            // is offered just to that address under digest authentication.
            CredentialCache credentials = new CredentialCache();
            credentials.Add(new Uri(service.Url), "Digest", new NetworkCredential(StandIn.User, StandIn.Password));
            service.Credentials = credentials;
            return service;
        }

        /// <summary>A system connected over the SOAP services only (WsMan stays null).</summary>
        public static AmtSystem ConnectSoap(string address)
        {
            // WsManSupport is turned off before Connect, so only the SOAP services are used.
            AmtSystem system = new AmtSystem(address, 16992, StandIn.User, StandIn.Password, true, false) { WsManSupport = false };
            system.Connect();
            // Connect doesn't wait. The state is polled every 50 ms, up to 200 times (ten
            // seconds), until it leaves Connecting. The asserts then fail if the system never
            // connected or if WS-Management was set up anyway.
            for (int i = 0; i < 200 && system.State == AmtSystemObjState.Connecting; i++) Thread.Sleep(50);
            Assert.Equal(AmtSystemObjState.Connected, system.State);
            Assert.Null(system.WsMan);
            return system;
        }
    }

    /// <summary>Third-party data storage through AmtStorage: attributes, enterprises, allocations, applications and blocks.</summary>
    public class StorageTests : IClassFixture<StorageDevice>, IDisposable
    {
        readonly AmtSystem system = StandIn.Connect(StorageDevice.Address, 16992);
        readonly AmtStorage storage;

        /// <summary>
        /// Only the SOAP storage administration proxy is passed; the third argument stays null.
        /// </summary>
        public StorageTests() { storage = new AmtStorage(system, Callers.Soap(new StorageAdministrationService(StorageDevice.Address + ":16992")), null); }

        public void Dispose() { storage.Dispose(); system.Dispose(); }

        [Fact]
        public void AttributesAreSetAndReadBack()
        {
            // 196608 bytes is 3 × 65536.
            Assert.Equal(196608u, storage.GetStorageAttributes().TotalStorage);
            Assert.Equal(AmtCallStatus.SUCCESS, storage.SetStorageAttributes(100000, 4096));
            Assert.Equal(100000u, storage.GetStorageAttributes().MaxPartnerStorage);
            Assert.Equal(4096u, storage.GetStorageAttributes().MaxNonPartnerTotalAllocationSize);
            // New limits are written at the end, and later tests in the class see these values.
            storage.SetStorageAttributes(131072, 8192);
        }

        [Fact]
        public void EnterpriseEntryIsAddedAndRemoved()
        {
            AmtEnterprise added = storage.AddEnterpriseEntry("Fabrikam Lab");
            Assert.Contains(storage.GetEnterpriseEntries(), e => e.Handle == added.Handle && e.Name == "Fabrikam Lab");
            Assert.Equal(AmtCallStatus.SUCCESS, storage.RemoveEnterpriseEntry(added));
            Assert.DoesNotContain(storage.GetEnterpriseEntries(), e => e.Handle == added.Handle);
        }

        [Fact]
        public void AllocationEntryIsAddedUpdatedAndRemoved()
        {
            AmtStorageAlloc added = storage.AddStorageFpaclEntry("Fabrikam", "Backup Agent", 8192);
            AmtStorageAlloc read = storage.GetStorageAllocations().Single(a => a.Handle == added.Handle);
            Assert.Equal(new object[] { "Fabrikam", "Backup Agent", 8192u, true }, new object[] { read.SnrpEntryVendorName, read.SnrpEntryApplicationName, read.TotalAllocationSize, read.IsPartner });
            storage.UpdateStorageFpaclEntry(read, 4096);
            storage.ClearCache();
            // After the update the cache is cleared, and a second AmtStorage with no SOAP proxy
            // reads the entry. So 4096 must come from the device, not from this object's cache.
            Assert.Equal(4096u, new AmtStorage(system, null, null).GetStorageAllocations().Single(a => a.Handle == added.Handle).TotalAllocationSize);
            Assert.Equal(AmtCallStatus.SUCCESS, storage.RemoveStorageFpaclEntry(read));
            Assert.DoesNotContain(storage.GetStorageAllocations(), a => a.Handle == added.Handle);
        }

        [Fact]
        public void RegisteredApplicationAllocatesBlocks()
        {
            AmtApplication app = storage.LocateApplication("Contoso Lab", "Contoso", "Asset Agent");
            // Read before allocating, so the check below sees growth by exactly the block size:
            // before + 2048.
            uint allocated = storage.GetStorageAttributes().TotalAllocatedStorage;
            AmtStorageBlock block;
            Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, storage.AllocateBlock(app, "inventory", 2048, out block));
            Assert.Contains(storage.GetStorageBlocks(app), b => b.Handle == block.Handle);
            Assert.Equal(allocated + 2048, storage.GetStorageAttributes().TotalAllocatedStorage);
        }

        [Fact]
        public void NewApplicationRegistersWithItsUuidAndIsRemoved()
        {
            // An allocation entry for the vendor and application has to exist first; a test below
            // shows allocation fails without one.
            storage.AddStorageFpaclEntry("Fabrikam", "Notes", 4096);
            Guid uuid = Guid.NewGuid();
            AmtStorageBlock block;
            // This overload registers the application under the given UUID while it allocates, so
            // LocateApplication finds it afterwards.
            Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, storage.AllocateBlock("Fabrikam Lab", "Fabrikam", "Notes", uuid, "notes", 1024, out block));
            AmtApplication app = storage.LocateApplication("Fabrikam Lab", "Fabrikam", "Notes");
            Assert.Equal(uuid, app.UUID);
            Assert.Equal(AmtCallStatus.SUCCESS, storage.RemoveApplication(app));
            Assert.Null(storage.LocateApplication("Fabrikam Lab", "Fabrikam", "Notes"));
        }

        [Fact]
        public void ApplicationWithoutAllocationEntryGetsNoSession()
        {
            AmtStorageBlock block;
            // With no allocation entry, allocation fails and the out block is left null.
            Assert.NotEqual(AmtStorageWrapper.AmtStorageStatus.SUCCESS, storage.AllocateBlock("Nobody Lab", "Nobody", "Nothing", Guid.NewGuid(), "b", 1, out block));
            Assert.Null(block);
        }

        [Fact]
        public void LimitedFeaturesSimulateAttributesAndRefuseChanges()
        {
            storage.AddStorageFpaclEntry("Intel", "Agent Foundations", 4096);
            // Limited features apply only to this test's system, which is built fresh for each
            // test.
            system.LimitedFeatures = true;
            AmtWsMan wsman = system.WsMan;
            system.WsMan = null;                                   // the storage session can't be opened: it is tried again next time
            // A missing WsMan gives null, not an exception. Once it is restored, asking again
            // succeeds, so the failure wasn't cached.
            Assert.Null(storage.GetRegisteredApplications());
            system.WsMan = wsman;
            Assert.Contains(storage.GetRegisteredApplications(), a => a.ApplicationName == "Agent Foundations");
            // Under limited features the attributes are simulated: at most one allocation entry,
            // and the allocation list holds just the entry added before the switch.
            Assert.Equal(1, storage.GetStorageAttributes().MaxFpaclEntries);
            Assert.Equal("Agent Foundations", storage.GetStorageAllocations().Single().SnrpEntryApplicationName);
            Assert.Equal(AmtCallStatus.NOT_PERMITTED, storage.SetStorageAttributes(1, 1));
            // Adding an entry is refused by returning null.
            Assert.Null(storage.AddStorageFpaclEntry("Fabrikam", "Backup Agent", 1));
        }

        [Fact]
        public void SoapServiceAddsAndReadsAnAllocationEntry()
        {
            AmtSystem soap = Callers.ConnectSoap(StorageDevice.Address);
            AmtStorage legacy = new AmtStorage(soap, Callers.Soap(new StorageAdministrationService(StorageDevice.Address + ":16992")), null);
            AmtStorageAlloc added = legacy.AddStorageFpaclEntry("Fabrikam", "Soap Agent", 2048);
            AmtStorageAlloc read = legacy.GetStorageAllocations().Single(a => a.Handle == added.Handle);
            // Read over SOAP, the entry's attribute field comes back as 1.
            Assert.Equal(new object[] { "Fabrikam", "Soap Agent", 2048u, 1u }, new object[] { read.SnrpEntryVendorName, read.SnrpEntryApplicationName, read.TotalAllocationSize, read.Attribute });
            // The application already registered on the device is found over SOAP, together with
            // its enterprise name.
            Assert.Equal("Contoso Lab", legacy.GetRegisteredApplications().Single(a => a.VendorName == "Contoso").EnterpriseName);
            legacy.RemoveStorageFpaclEntry(read);
            soap.Dispose();
        }
    }
}
