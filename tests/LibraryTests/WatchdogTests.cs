using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ManageabilityStack;
using Tests;
using Xunit;
using Watchdog = ManageabilityStack.AmtWatchdogLocal.AmtWatchdog;

namespace LibraryTests
{
    /// <summary>
    /// One instance serves every test of the class: the server starts when xUnit builds the fixture
    /// and stops when xUnit disposes it after the last test.
    /// </summary>
    public class WatchdogDevice : IDisposable
    {
        public const string Address = "127.0.0.13";
        public readonly AmtDevice.DeviceServer Server = StandIn.Start(Address, 16992);
        public void Dispose() { Server.Stop(); }
    }

    /// <summary>Agent presence watchdogs through AmtWatchdogLocal.</summary>
    public class WatchdogTests : IClassFixture<WatchdogDevice>, IDisposable
    {
        /// <summary>
        /// Built anew for each test, since xUnit creates one test-class instance per test.
        /// </summary>
        readonly AmtSystem system = StandIn.Connect(WatchdogDevice.Address, 16992);
        readonly AmtWatchdogLocal local;

        public WatchdogTests() { local = new AmtWatchdogLocal(system, new AgentWatchdogLocalService(WatchdogDevice.Address + ":16992")); }

        /// <summary>
        /// The manager is disposed first, while the system it uses is still open.
        /// </summary>
        public void Dispose() { local.Dispose(); system.Dispose(); }

        [Fact]
        public void AgentRegistersBeatsAndShutsDown()
        {
            Watchdog agent = new Watchdog("agent", Guid.NewGuid());
            local.AddWatchdog(agent);
            Assert.True(agent.Registered);
            Assert.Equal(30, agent.agentHeartbeatTime);
            Assert.Same(agent, local.GetWatchdogs().Single());
            Assert.Equal(AmtCallStatus.SUCCESS, local.AgentWatchdogHeartbeat(agent.agentID, agent.sessionSequenceNumber));
            local.RemoveWatchdog(agent.agentID);
            Assert.Empty(local.GetWatchdogs());
            // Once the agent is removed, the device no longer knows its ID, whatever sequence
            // number is sent.
            Assert.Equal(AmtCallStatus.INVALID_HANDLE, local.AgentWatchdogHeartbeat(agent.agentID, 1));
        }

        [Fact]
        public void TimerRegistersAgainAnAgentTheDeviceLost()
        {
            Watchdog agent = new Watchdog("agent", Guid.NewGuid());
            local.AddWatchdog(agent);
            // Ending the session on the device while the manager still holds the watchdog makes
            // the timer's next heartbeat fail.
            local.AgentWatchdogShutdown(agent.agentID, agent.sessionSequenceNumber);
            List<AmtCallStatus> results = new List<AmtCallStatus>();
            ManualResetEvent registered = new ManualResetEvent(false);
            local.WatchdogHeartbeat += (s, l, w, n, r) =>
            {
                if (w != agent) return;
                lock (results) results.Add(r);
                if (r == AmtCallStatus.SUCCESS) registered.Set();
            };
            local.Start();
            // Allows up to 20 seconds for a timer pass that registers the agent again.
            Assert.True(registered.WaitOne(20000));
            local.Stop();
            // The lost session answers INVALID_HANDLE; the next due pass registers the agent again.
            Assert.Equal(new[] { AmtCallStatus.INVALID_HANDLE, AmtCallStatus.SUCCESS }, results.Take(2).ToArray());
        }

        [Fact]
        public void TimerStartedAgainKeepsRunningAndDisposeWaitsForItsPass()
        {
            AmtWatchdogLocal timer = new AmtWatchdogLocal(system, new AgentWatchdogLocalService(WatchdogDevice.Address + ":16992"));
            Watchdog idle = new Watchdog("idle", Guid.NewGuid()) { beat = false };   // reported on every pass
            int passes = 0;
            bool slow = false;
            ManualResetEvent fourth = new ManualResetEvent(false), inPass = new ManualResetEvent(false), passDone = new ManualResetEvent(false);
            timer.WatchdogHeartbeat += (s, l, w, n, r) =>
            {
                if (w != idle) return;
                if (Interlocked.Increment(ref passes) == 4) fourth.Set();
                // The handler takes 500 ms only after four passes have been counted, so the timer
                // is known to be running before Dispose is tried.
                if (!Volatile.Read(ref slow)) return;
                inPass.Set();
                System.Diagnostics.Stopwatch busy = System.Diagnostics.Stopwatch.StartNew();
                while (busy.ElapsedMilliseconds < 500) Thread.SpinWait(100);
                passDone.Set();
            };
            timer.AddWatchdog(idle);
            timer.Start();
            // A second Start on a running timer must not stop it; the four passes awaited next
            // show that it still fires.
            timer.Start();
            Assert.True(fourth.WaitOne(15000));
            Volatile.Write(ref slow, true);
            Assert.True(inPass.WaitOne(5000));
            timer.Dispose();
            // With a zero timeout this holds only if Dispose returned after the pass that was
            // already under way had finished.
            Assert.True(passDone.WaitOne(0));
        }
    }
}
