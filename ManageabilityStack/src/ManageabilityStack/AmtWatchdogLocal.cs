/*
 * Keeps agent-presence watchdogs alive for an AMT system. It works remotely through the
 * AMT_AgentPresenceWatchdog CIM class over WS-Management, or through the local
 * AgentWatchdogLocalService when the system has no WsMan. Watchdogs live in a Hashtable keyed by
 * agent GUID, and AddWatchdog registers each one as soon as it is added. A background thread
 * started by Start wakes every two seconds, snapshots the table under its lock, sends heartbeats
 * for those that are due, and re-registers any that lost registration. It reports each outcome
 * through the WatchdogHeartbeat and Notification events. Dispose stops the thread, waits for it,
 * shuts down registered watchdogs and disposes the local service.
 */
using System;
using System.Threading;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using Intel.Manageability.Cim.Typed;
using ManageabilityStack.Properties;

namespace ManageabilityStack
{
    public class AmtWatchdogLocal
    {
        /// <summary>
        /// Used only when system.WsMan is null. Dispose disposes it and sets it to null.
        /// </summary>
        private AgentWatchdogLocalService agentWatchdogLocalService;
        /// <summary>
        /// TimerThread loops only while this field holds that very thread, so clearing or replacing
        /// it is the stop signal.
        /// </summary>
        private Thread timerThread;
        private AmtSystem system;
        /// <summary>
        /// Seconds subtracted from the heartbeat interval when scheduling, so heartbeats go out
        /// early. Example: with an interval of 10, the next beat is due 5 seconds later.
        /// </summary>
        private const int HeartBeatLeadTime = 5;
        /// <summary>
        /// Keys are agent GUIDs and values are AmtWatchdog objects. Adds, removes and the snapshots
        /// in Dispose and TimerThread lock this table.
        /// </summary>
        private Hashtable watchdogs = new Hashtable();

        /// <summary>
        /// Fixed agent IDs for the built-in watchdogs. GetWatchdogs filters out all three, and
        /// TimerThread never sends a heartbeat for the CPU usage ID unless it has a process
        /// condition.
        /// </summary>
        private Guid OutpostAgentGuid = new Guid("C0770F68-9174-479b-87A5-A821FDFEF3C6");
        private Guid WatchdogNotificationGuid = new Guid("C0770F68-9174-479b-87A5-A821FDFEF3C7");
        private Guid CpuUsageNotificationGuid = new Guid("C0770F68-9174-479b-87A5-A821FDFEF3C8");

        public AmtWatchdogLocal(AmtSystem system, AgentWatchdogLocalService service)
        {
            this.system = system;
            agentWatchdogLocalService = service;
        }
        /// <summary>
        /// The order matters. The thread is captured before Stop clears the field, and joined so
        /// that no heartbeat runs alongside the shutdowns. Only then are registered watchdogs shut
        /// down and the local service disposed; unregistered watchdogs get no shutdown call.
        /// </summary>
        public void Dispose()
        {
            Thread thread = timerThread;
            Stop();
            if (thread != null) thread.Join();
            ArrayList watchdogSnapshot;
            lock (watchdogs)
            {
                watchdogSnapshot = new ArrayList(watchdogs.Values);
            }
            foreach (AmtWatchdog amtWatchDog in watchdogSnapshot)
            {
                if (amtWatchDog.Registered)
                {
                    AgentWatchdogShutdown(amtWatchDog.agentID, amtWatchDog.sessionSequenceNumber);
                }
            }
            watchdogs.Clear();
            agentWatchdogLocalService.Dispose();
            agentWatchdogLocalService = null;
        }

        /// <summary>
        /// The watchdog goes into the table before it registers, so it stays there even if
        /// registration fails; with Registered still false, TimerThread keeps trying to register
        /// it. An entry with the same agent ID is replaced without a shutdown call.
        /// </summary>
        public void AddWatchdog(AmtWatchdog watchDog)
        {
            ushort timer;

            lock (watchdogs)
            {
                watchdogs[watchDog.agentID] = watchDog;
            }

            // The out argument writes the session sequence number straight into the watchdog's
            // field, or 0 on failure. The device's interval is copied only on success.
            if (AgentWatchdogRegister(watchDog.agentID, out watchDog.sessionSequenceNumber, out timer) == AmtCallStatus.OK)
            {
                watchDog.agentHeartbeatTime = timer;
                watchDog.Registered = true;
            }
        }

        /// <summary>
        /// Sends a shutdown even if the watchdog never registered. It then resets the sequence
        /// number and the flag so that a later AddWatchdog starts fresh.
        /// </summary>
        public void RemoveWatchdog(AmtWatchdog watchDog)
        {
            lock (watchdogs)
            {
                watchdogs.Remove(watchDog.agentID);
            }
            AgentWatchdogShutdown(watchDog.agentID, watchDog.sessionSequenceNumber);
            watchDog.sessionSequenceNumber = 0;
            watchDog.Registered = false;
        }

        /// <summary>
        /// An unknown ID gets null from the Hashtable indexer, and the call then does nothing.
        /// </summary>
        public void RemoveWatchdog(Guid watchdogId)
        {
            AmtWatchdog watchDog = (AmtWatchdog)watchdogs[watchdogId];
            if (watchDog != null)
            {
                RemoveWatchdog(watchDog);
            }
        }

        public AmtWatchdog GetWatchdog(Guid watchdogId)
        {
            return ((AmtWatchdog)watchdogs[watchdogId]);
        }

        /// <summary>
        /// Returns a new array holding only the caller-added watchdogs. The built-in IDs are found
        /// in a first pass and removed afterwards, because a list cannot change while it is being
        /// enumerated. The order follows the Hashtable's enumeration.
        /// </summary>
        public AmtWatchdog[] GetWatchdogs()
        {
            ArrayList watchdogsConvert = new ArrayList(watchdogs.Values);

            AmtWatchdog ourAgent = null;
            AmtWatchdog notificationAgent = null;
            AmtWatchdog cpuUsageAgent = null;
            foreach(AmtWatchdog wd in watchdogsConvert)
            {
                if (wd.agentID.Equals(OutpostAgentGuid))
                {
                    ourAgent = wd;
                }
                if (wd.agentID.Equals(WatchdogNotificationGuid))
                {
                    notificationAgent = wd;
                }

                if (wd.agentID.Equals(CpuUsageNotificationGuid))
                {

                    cpuUsageAgent = wd;
                }
            }

            if (ourAgent != null)
            {
                watchdogsConvert.Remove(ourAgent);
            }
            if (notificationAgent != null)
            {
                watchdogsConvert.Remove(notificationAgent);
            }
            if (cpuUsageAgent != null)
            {
                watchdogsConvert.Remove(cpuUsageAgent);
            }

            return (AmtWatchdog[])watchdogsConvert.ToArray(typeof(AmtWatchdog));
        }

        /// <summary>
        /// Works on GetWatchdogs' filtered copy, so the built-in watchdogs stay registered and the
        /// table is not changed during the loop.
        /// </summary>
        public void RemoveAllWatchdogs()
        {
            AmtWatchdog[] visibleWatchdogs = GetWatchdogs();
            foreach (AmtWatchdog watchdog in visibleWatchdogs)
            {
                RemoveWatchdog(watchdog);
            }
        }

        /// <summary>
        /// Asserts presence for one agent with the given sequence number, using the remote path
        /// when WsMan exists and the local service otherwise. Any exception becomes
        /// FAILED_WEB_CALL. The remote path also passes the exception to WsMan.WsmanException,
        /// while the local path drops it.
        /// </summary>
        public AmtCallStatus AgentWatchdogHeartbeat(Guid agentID, uint sessionSequenceNumber)
        {
            if (system.WsMan != null)
            {
                AmtCallStatus rcode;
                AMT_AgentPresenceWatchdog apw = new AMT_AgentPresenceWatchdog(system.WsMan.Client);
                // The device ID is the Base64 form of the GUID's 16 bytes in Guid.ToByteArray
                // order, which comes to 24 characters with padding. Register and Shutdown build it
                // the same way.
                apw.DeviceID = Convert.ToBase64String(agentID.ToByteArray());
                try
                {
                    rcode = (AmtCallStatus)apw.AssertPresence(sessionSequenceNumber);
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null)
                    {
                        system.WsMan.WsmanException(e);
                    }
                    rcode = AmtCallStatus.FAILED_WEB_CALL;
                }
                return rcode;
            }
            else
            {
                try
                {
                    return (AmtCallStatus)agentWatchdogLocalService.AgentWatchdogHeartbeat(agentID.ToByteArray(), sessionSequenceNumber);
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                
            }
        }

        /// <summary>
        /// Returns the starting session sequence number and the heartbeat interval, which
        /// TimerThread treats as seconds. Both outs are set to 0 whenever an exception occurs.
        /// </summary>
        public AmtCallStatus AgentWatchdogRegister(Guid agentID, out uint sessionSequenceNumber, out ushort agentHeartbeatTime)
        {
            if (system.WsMan != null)
            {
                AmtCallStatus rcode;
                AMT_AgentPresenceWatchdog apw = new AMT_AgentPresenceWatchdog(system.WsMan.Client);
                apw.DeviceID = Convert.ToBase64String(agentID.ToByteArray());
                try
                {
                    rcode = (AmtCallStatus)apw.RegisterAgent(out sessionSequenceNumber, out agentHeartbeatTime);
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null)
                    {
                        system.WsMan.WsmanException(e);
                    }
                    sessionSequenceNumber = 0;
                    agentHeartbeatTime = 0;
                    rcode = AmtCallStatus.FAILED_WEB_CALL;
                }
                return rcode;
            }
            else
            {
                try
                {
                    return (AmtCallStatus)agentWatchdogLocalService.AgentWatchdogRegister(agentID.ToByteArray(), out sessionSequenceNumber, out agentHeartbeatTime);
                }
                catch (Exception)
                {
                    sessionSequenceNumber = 0;
                    agentHeartbeatTime = 0;
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                
            }
        }

        /// <summary>
        /// Used by Dispose and RemoveWatchdog with the watchdog's current sequence number.
        /// Exceptions map to FAILED_WEB_CALL, as in the heartbeat call.
        /// </summary>
        public AmtCallStatus AgentWatchdogShutdown(Guid agentID, uint sessionSequenceNumber)
        {
            if (system.WsMan != null)
            {
                AmtCallStatus rcode;
                AMT_AgentPresenceWatchdog apw = new AMT_AgentPresenceWatchdog(system.WsMan.Client);
                apw.DeviceID = Convert.ToBase64String(agentID.ToByteArray());
                try
                {
                    rcode = (AmtCallStatus)apw.AssertShutdown(sessionSequenceNumber);
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null)
                    {
                        system.WsMan.WsmanException(e);
                    }
                    rcode = AmtCallStatus.FAILED_WEB_CALL;
                }
                return rcode;
            }
            else
            {
                try
                {
                    return (AmtCallStatus)agentWatchdogLocalService.AgentWatchdogShutdown(agentID.ToByteArray(), sessionSequenceNumber);
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                
            }
        }

        /// <summary>
        /// Calls Stop first so that only one loop keeps running; the old thread exits when
        /// interrupted or when it sees the field change. The two built-in watchdogs are added and
        /// registered on the caller's thread before the new thread starts.
        /// </summary>
        public void Start()
        {
            Stop();
            AddWatchdog(new AmtWatchdog(Resources.ManageabilityOutpostToolWatchdogName, OutpostAgentGuid));
            AddWatchdog(new AmtWatchdog(Resources.NotificationWatchdogName, WatchdogNotificationGuid));
            timerThread = new Thread(TimerThread);
            timerThread.Start();
        }

        /// <summary>
        /// Interrupt ends the thread the next time it sleeps. Clearing (or replacing) the field also
        /// ends the while loop on its next check.
        /// </summary>
        public void Stop()
        {
            if (timerThread != null)
            {
                timerThread.Interrupt();
                timerThread = null;
            }
        }

        /// <summary>
        /// Raised on the timer thread when the notification watchdog registers again after a
        /// failure. The int passed is the heartbeat interval it then holds.
        /// </summary>
        public delegate void NotificationHandler(AmtSystem system, int notificationCode);
        public event NotificationHandler Notification;
        /// <summary>
        /// Raised on the timer thread, so Windows Forms handlers must marshal to the UI thread
        /// themselves. It fires after each heartbeat, after each registration attempt by a watchdog
        /// other than the notification one, for each missing process and for each skipped watchdog.
        /// </summary>
        public delegate void WatchdogHeartbeatHandler(AmtSystem system, AmtWatchdogLocal localAgent, AmtWatchdog watchdog, uint sequenceNumber, AmtCallStatus result);
        public event WatchdogHeartbeatHandler WatchdogHeartbeat;
        /// <summary>
        /// Each pass takes one process list and a locked snapshot of the table, so watchdogs added
        /// or removed mid-pass only count from the next pass. The 2-second sleep sets how precisely
        /// scheduled beats are kept.
        /// </summary>
        private void TimerThread()
        {
            try
            {
                while (timerThread == Thread.CurrentThread)
                {
                    Process[] processes = Process.GetProcesses();
                    ArrayList watchdogSnapshot;
                    lock (watchdogs)
                    {
                        watchdogSnapshot = new ArrayList(watchdogs.Values);
                    }
                    foreach (AmtWatchdog watchDog in watchdogSnapshot)
                    {
                        // When beat is false, the watchdog is reported as CALL_SKIPPED on every
                        // pass and is never registered or sent a heartbeat here.
                        if (watchDog.beat)
                        {
                            // nextBeat starts at DateTime.MinValue, so a new watchdog is due on
                            // its first pass.
                            if (watchDog.nextBeat.CompareTo(DateTime.Now) <= 0)
                            {
                                bool found = false;
                                if (watchDog.processCondition != null)
                                {
                                    foreach (Process procInfo in processes)
                                    {
                                        // A process matches only if its name compares equal under
                                        // String.CompareTo, which is case-sensitive. ProcessName
                                        // carries no file extension.
                                        if (procInfo.ProcessName.CompareTo(watchDog.processCondition) == 0)
                                        {
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                                // A due watchdog goes ahead when it has no process condition
                                // (except the CPU usage ID, which needs one) or when its process
                                // was found. Example: a condition naming a process that is not
                                // running skips this block and takes the NO_PROCESS branch below.
                                if ((watchDog.processCondition == null && watchDog.agentID != CpuUsageNotificationGuid) || found)
                                {
                                    if (watchDog.Registered)
                                    {
                                        AmtCallStatus ret = AgentWatchdogHeartbeat(watchDog.agentID, watchDog.sessionSequenceNumber);
                                        watchDog.lastState = ret;
                                        if (WatchdogHeartbeat != null)
                                        {
                                            WatchdogHeartbeat(system, this, watchDog, watchDog.sessionSequenceNumber, ret);
                                        }
                                        // On INVALID_HANDLE the watchdog is marked unregistered
                                        // and given the default 10-second interval, so a later due
                                        // pass registers it again.
                                        if (ret == AmtCallStatus.INVALID_HANDLE)
                                        {
                                            watchDog.Registered = false;
                                            watchDog.agentHeartbeatTime = 10;
                                        }
                                        // The sequence number goes up after every heartbeat,
                                        // whether it failed or not. The next beat is due at the
                                        // interval minus 5 seconds from now, so an interval of 5
                                        // or less makes it due on the next pass.
                                        watchDog.sessionSequenceNumber++;
                                        watchDog.nextBeat = DateTime.Now.AddSeconds(watchDog.agentHeartbeatTime - HeartBeatLeadTime);
                                    }
                                    else
                                    {
                                        ushort agentHeartbeatTime;
                                        // The out argument overwrites the sequence number on
                                        // success and sets it to zero on failure. The interval is
                                        // taken only when registration returns OK; otherwise the
                                        // old one stays.
                                        AmtCallStatus ret = AgentWatchdogRegister(watchDog.agentID, out watchDog.sessionSequenceNumber, out agentHeartbeatTime);
                                        if (ret == AmtCallStatus.OK)
                                        {
                                            watchDog.agentHeartbeatTime = agentHeartbeatTime;
                                        }
                                        // The notification watchdog raises no WatchdogHeartbeat.
                                        // It fires Notification only when it registers again after
                                        // a heartbeat or registration that ended in INVALID_HANDLE
                                        // or FAILED_WEB_CALL. Example: last state FAILED_WEB_CALL,
                                        // this call OK, so Notification receives the interval.
                                        if (watchDog.agentID.Equals(WatchdogNotificationGuid))
                                        {
                                            if ( (watchDog.lastState == AmtCallStatus.INVALID_HANDLE) 
                                                || (watchDog.lastState == AmtCallStatus.FAILED_WEB_CALL) )
                                            {
                                                if (ret == AmtCallStatus.OK && Notification != null)
                                                {
                                                    Notification(system, watchDog.agentHeartbeatTime);
                                                }
                                            }
                                            watchDog.lastState = ret;
                                            if (ret == AmtCallStatus.OK)
                                            {
                                                watchDog.Registered = true;
                                            }
                                        }
                                        else 
                                        {
                                            watchDog.lastState = ret;
                                            if (WatchdogHeartbeat != null)
                                            {
                                                WatchdogHeartbeat(system, this, watchDog, watchDog.sessionSequenceNumber, ret);
                                            }
                                            if (ret == AmtCallStatus.OK)
                                            {
                                                watchDog.Registered = true;
                                            }
                                        }
                                        // Scheduled whether registration worked or not, so a
                                        // failing registration is retried after the interval minus
                                        // 5 seconds rather than on every pass.
                                        watchDog.nextBeat = DateTime.Now.AddSeconds(watchDog.agentHeartbeatTime - HeartBeatLeadTime);
                                    }
                                }
                                // There is no reschedule here, so a watchdog whose process is
                                // missing stays due and reports NO_PROCESS on every 2-second pass
                                // until the process appears.
                                if (watchDog.processCondition != null && !found)
                                {
                                    watchDog.lastState = AmtCallStatus.NO_PROCESS;
                                    if (WatchdogHeartbeat != null)
                                    {
                                        WatchdogHeartbeat(system, this, watchDog, watchDog.sessionSequenceNumber, AmtCallStatus.NO_PROCESS);
                                    }
                                }
                            }
                        }
                        else
                        {
                            watchDog.lastState = AmtCallStatus.CALL_SKIPPED;
                            if (WatchdogHeartbeat != null)
                            {
                                WatchdogHeartbeat(system, this, watchDog, watchDog.sessionSequenceNumber, AmtCallStatus.CALL_SKIPPED);
                            }
                        }
                    }
                    Thread.Sleep(2000);
                }
            }
            catch (ThreadInterruptedException)
            {
            }
            // Clears the field on exit, unless a later Start has already put a new thread in it.
            if (timerThread == Thread.CurrentThread) timerThread = null;
        }

        /// <summary>
        /// Mutable state for one agent, shared between callers and the timer thread. The table lock
        /// covers only membership in the table, not these fields.
        /// </summary>
        public class AmtWatchdog
        {
            public Guid agentID;
            /// <summary>
            /// The next sequence number to send. Registration sets it, and each heartbeat
            /// increments it.
            /// </summary>
            public uint sessionSequenceNumber = 0;
            public string name = null;
            /// <summary>
            /// When set, heartbeats go out only while a process with this name is running.
            /// </summary>
            public string processCondition = null;
            /// <summary>
            /// The constructor sets this to true. If it is false, TimerThread reports CALL_SKIPPED
            /// instead of sending a heartbeat.
            /// </summary>
            public bool beat = false;
            public bool Registered = false;
            public AmtCallStatus lastState = AmtCallStatus.OK;
            public DateTime nextBeat = DateTime.MinValue;
            /// <summary>
            /// Seconds between heartbeats. It stays 10 until a registration returns OK with the
            /// device's value.
            /// </summary>
            public ushort agentHeartbeatTime = 10;

            public AmtWatchdog(string agentname, Guid agentID)
            {
                this.agentID = agentID;
                name = agentname;
                beat = true;
                Registered = false;
                nextBeat = DateTime.MinValue;
                agentHeartbeatTime = 10;
            }

            public override string ToString()
            {
                return name;
            }
        }
    }
}
