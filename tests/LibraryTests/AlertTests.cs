using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ManageabilityStack;
using Tests;
using Xunit;

namespace LibraryTests
{
    public class AlertDevice : IDisposable
    {
        public const string Address = "127.0.0.21";
        public const int Port = 16992;
        /// <summary>
        /// The server starts when xUnit builds the fixture and runs for every test of the class
        /// until Dispose.
        /// </summary>
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, Port);

        public void Dispose() { Server.Stop(); }
    }

    /// <summary>The alert side of the event manager: community string, filters, subscriptions and the traps they bring.</summary>
    public class AlertTests : IClassFixture<AlertDevice>, IDisposable
    {
        readonly AlertDevice device;
        readonly AmtSystem system;

        public AlertTests(AlertDevice device)
        {
            this.device = device;
            // If the connection fails, this assertion fails the test before it starts.
            system = StandIn.Connect(AlertDevice.Address, AlertDevice.Port);
            Assert.Equal(AmtSystemObjState.Connected, system.State);
        }

        public void Dispose() { system.Dispose(); }

        static int FreeUdpPort()
        {
            // Binding to port 0 lets the system pick a free port. The socket is closed on leaving
            // the using block, which frees the port for the trap listener to bind.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        [Fact]
        public void CommunityStringIsSetAndRead()
        {
            Assert.Equal(AmtCallStatus.SUCCESS, system.Events.SetAlertCommunityString("hilab"));
            Assert.Equal("hilab", system.Events.GetAlertCommunityString());
            Assert.Equal("hilab", device.Server.Device.One("AMT_EventManagerService")["DefaultCommunityString"]);
        }

        [Fact]
        public void SubscribedFilteredEventArrivesAsAnAlert()
        {
            AmtEventManager events = system.Events;
            // Of the matching fields, only EventSensorType has a specific value, 0x22. The event
            // logged later with sensor type 0x05 must not raise a trap, and the one with 0x22
            // must.
            EventFilterType filter = new EventFilterType
            {
                AlertSubscriptionPolicyID = 2, DeviceAddress = 255, Entity = 255, EntityInstance = 255, EventOffset = 255,
                EventSensorType = 0x22, EventSeverity = 255, EventSourceType = 255, EventType = 255, SensorNumber = 255,
                FilterAction = 0x01, FilterConfiguration = 0x80,
            };
            Assert.Equal(AmtCallStatus.SUCCESS, events.AddEventFilter(filter));
            // Single throws unless exactly one filter with policy 2 is on the device.
            AmtEventFilter added = events.GetEventFilters().Single(f => f.Filter.AlertSubscriptionPolicyID == 2);
            Assert.Equal(0x22, added.Filter.EventSensorType);

            int port = FreeUdpPort();
            // The listener is set up before the subscription, so a trap that follows the logged
            // event cannot come before anyone is listening.
            AmtTrapListener listener = new AmtTrapListener(port);
            AmtAlert received = null;
            ManualResetEvent arrived = new ManualResetEvent(false);
            // The handler stores the alert before it sets the event, so once WaitOne returns true
            // the test thread can read received.
            listener.AmtNetworkEvent += (from, alert) => { received = alert; arrived.Set(); };
            // The destination takes the form host:port, and the subscription read back must report
            // the same string as its Hostname.
            string to = "127.0.0.1:" + port;
            Assert.NotNull(events.SubscribeForAlerts(to, 2));
            AmtAlertSubscription subscription = events.GetAlertSubscriptions().Single();
            Assert.Equal(to, subscription.Hostname);
            Assert.Equal(2, subscription.FilterPolicyID);

            device.Server.Device.LogEvent(0x05, 0x6F, 0, 0x17, 0x10);   // no filter of policy 2 matches: no trap
            // This waits half a second and requires that no trap came from the event that did not
            // match.
            Assert.False(arrived.WaitOne(500));
            device.Server.Device.LogEvent(0x22, 0x6F, 5, 7, 2);          // the power state changed
            Assert.True(arrived.WaitOne(5000));
            Assert.Equal(new Guid(device.Server.Device.Settings["Uuid"]), received.SystemGuid);
            Assert.Equal("System board", received.Event.EntityTypeStr);
            Assert.Equal(0x22, received.Event.EventSensorType);
            Assert.Equal(5, received.Event.EventOffset);
            Assert.Equal(Utils.ClockToDate(BitConverter.ToUInt32(device.Server.Device.Events.Last(), 0)), received.Event.TimeStamp);

            // The subscription and the filter are removed, and both lists are checked, so the
            // shared device keeps none of them.
            Assert.Equal(AmtCallStatus.SUCCESS, events.CancelAlertSubscription(subscription));
            Assert.Empty(events.GetAlertSubscriptions());
            Assert.Equal(AmtCallStatus.SUCCESS, events.RemoveEventFilter(added));
            Assert.DoesNotContain(events.GetEventFilters(), f => f.Filter.AlertSubscriptionPolicyID == 2);
        }

        [Fact]
        public void SharedListenerGivesEachSystemItsOwnAlerts()
        {
            // The process-wide listener is saved and replaced by one on a free port. The finally
            // block puts it back for the other tests.
            AmtTrapListener shared = AmtTrapListener.TrapListener;
            int port = FreeUdpPort();
            AmtTrapListener.TrapListener = new AmtTrapListener(port);
            AmtDevice.DeviceServer otherDevice = StandIn.Start("127.0.0.24", AlertDevice.Port);
            AmtSystem sender = StandIn.Connect(AlertDevice.Address, AlertDevice.Port);
            AmtSystem other = StandIn.Connect("127.0.0.24", AlertDevice.Port);
            try
            {
                ManualResetEvent arrived = new ManualResetEvent(false);
                sender.Events.OnAlert += (source, from, alert) => arrived.Set();
                EventFilterType filter = new EventFilterType
                {
                    AlertSubscriptionPolicyID = 3, DeviceAddress = 255, Entity = 255, EntityInstance = 255, EventOffset = 255,
                    EventSensorType = 0x23, EventSeverity = 255, EventSourceType = 255, EventType = 255, SensorNumber = 255,
                    FilterAction = 0x01, FilterConfiguration = 0x80,
                };
                Assert.Equal(AmtCallStatus.SUCCESS, sender.Events.AddEventFilter(filter));
                Assert.NotNull(sender.Events.SubscribeForAlerts("127.0.0.1:" + port, 3));
                // The event goes into the first device, which is the one sender is connected to
                // and subscribed on.
                device.Server.Device.LogEvent(0x23, 0x6F, 1, 7, 2);
                Assert.True(arrived.WaitOne(5000));
                // Exactly one alert reached sender, and none reached the other system, which
                // shares the same listener.
                Assert.Single(sender.Events.GetAlerts());
                Assert.Empty(other.Events.GetAlerts());
                sender.Events.CancelAlertSubscription(sender.Events.GetAlertSubscriptions().Single());
                sender.Events.RemoveEventFilter(sender.Events.GetEventFilters().Single(f => f.Filter.AlertSubscriptionPolicyID == 3));
            }
            finally
            {
                // These steps run even when an assertion fails. They restore the shared listener,
                // close both connections and stop the second server.
                AmtTrapListener.TrapListener = shared;
                sender.Dispose();
                other.Dispose();
                otherDevice.Stop();
            }
        }
    }
}
