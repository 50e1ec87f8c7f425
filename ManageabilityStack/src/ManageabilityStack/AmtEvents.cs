/*
 * Manages the events, alerts and filters of one AmtSystem through one of two backends: the typed
 * WS-Management classes when the system's WsMan is set, and otherwise calls on an
 * EventManagerService object. AmtEventManager reads the sensor list, event log, alert
 * subscriptions, event filters and community string. It keeps each result in a cache field until a
 * write or an explicit clear drops it. It returns fixed success or empty results when the system
 * has LimitedFeatures. It hooks the shared AmtTrapListener when built and unhooks it on Dispose,
 * storing traps from its own system's address without duplicates and raising OnAlert for each new
 * one; AmtEventFilter converts between WS-Man filter settings and EventFilterType bit flags and
 * renders them as text.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Management;

namespace ManageabilityStack
{
    /// <summary>
    /// Use one instance per AmtSystem. The Get methods fill the cache fields lazily, and writes
    /// clear them. Call Dispose to detach from the shared trap listener, whose event otherwise
    /// keeps a reference to this instance through the subscribed handler.
    /// </summary>
    public class AmtEventManager
    {
        public delegate void AmtNetworkEventHandler(AmtEventManager source, AmtSystem system, AmtAlert alert);
        /// <summary>
        /// AmtNetworkEventSink raises this after it puts a trap at the front of AlertList, and only
        /// when the trap came from this system's address and has a new sequence number. Handlers
        /// get this manager, the owning system and the alert.
        /// </summary>
        public event AmtNetworkEventHandler OnAlert;

        /// <summary>
        /// Orders AmtEvent objects by TimeStamp descending, so sorting with it puts the newest log
        /// record first. Only the WS-Man path of GetEventLog uses it.
        /// </summary>
        private class AmtEventComparerClass : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                AmtEvent a = (AmtEvent)x;
                AmtEvent b = (AmtEvent)y;
                return b.TimeStamp.CompareTo(a.TimeStamp);
            }
        }

        /// <summary>
        /// Orders filters by ascending AlertSubscriptionPolicyID and is used to sort the WS-Man
        /// filter list.
        /// </summary>
        private class AmtEventFilterComparerClass : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                AmtEventFilter a = (AmtEventFilter)x;
                AmtEventFilter b = (AmtEventFilter)y;
                return a.Filter.AlertSubscriptionPolicyID.CompareTo(b.Filter.AlertSubscriptionPolicyID);
            }
        }

        /// <summary>
        /// Dispose sets this to null. GetEventLog, GetAlertSubscriptions and GetEventFilters check
        /// for that and return empty or null results instead of calling it; the other methods that
        /// use it have no such check.
        /// </summary>
        private EventManagerService service;
        /// <summary>
        /// Supplies WsMan, which selects the backend, together with LimitedFeatures, CoreVersion
        /// and NetworkName.
        /// </summary>
        private AmtSystem parent;
        /// <summary>
        /// When true, sensors, subscriptions and filters are reported as empty, and IsCached only
        /// needs the event log.
        /// </summary>
        private bool local;

        /// <summary>
        /// Only the WS-Man path of GetAlertCommunityString fills this. SetAlertCommunityString
        /// clears it and ClearCache does not.
        /// </summary>
        private string AlertCommunityStringCache = null;
        /// <summary>
        /// ClearCache does not clear this, so once filled the sensor list lasts for the life of
        /// this object.
        /// </summary>
        private AmtEventSensor[] SensorsCache = null;
        private AmtEvent[] EventLogCache = null;
        private AmtAlertSubscription[] SubscriptionsCache = null;
        private AmtEventFilter[] EventFiltersCache = null;

        /// <summary>
        /// Holds received alerts newest first, unique by SequenceNumber. Every access in this class
        /// locks the list itself, so outside code reading this public field should take the same
        /// lock.
        /// </summary>
        public ArrayList AlertList = new ArrayList();
        public bool LocalAccessOnly { get { return local; } }

        public AmtEventManager(EventManagerService service, AmtSystem parent, bool local)
        {
            this.service = service;
            this.parent = parent;
            this.local = local;
            // Because every instance subscribes here, each one hears every trap the listener
            // receives; AmtNetworkEventSink filters them by address.
            AmtTrapListener.TrapListener.AmtNetworkEvent += (AmtNetworkEventSink);
        }

        public void Dispose()
        {
            // Detaching from the shared listener stops further OnAlert calls for this system.
            // Clearing service makes the null-checking reads return empty or null results.
            AmtTrapListener.TrapListener.AmtNetworkEvent -= (AmtNetworkEventSink);
            service = null;
        }

        /// <summary>
        /// Drops the log, subscription and filter caches so the next reads go back to the device.
        /// The sensor and community string caches are kept.
        /// </summary>
        public void ClearCache()
        {
            EventLogCache = null;
            SubscriptionsCache = null;
            EventFiltersCache = null;
        }

        /// <summary>
        /// Reports whether the reads FetchCache performs have cached results. With LimitedFeatures
        /// nothing needs fetching, and a local manager only needs the event log. Otherwise sensors,
        /// log and filters must all be present; subscriptions are not part of the test.
        /// </summary>
        public bool IsCached()
        {
            if (parent.LimitedFeatures == true)
                return true;
            if (local == true)
                return (EventLogCache != null);
            return ((SensorsCache != null) && (EventLogCache != null) && (EventFiltersCache != null));
        }

        public void ClearSubscriptionsCache()
        {
            SubscriptionsCache = null;
        }

        public void ClearFiltersCache()
        {
            EventFiltersCache = null;
        }

        /// <summary>
        /// Fills the caches in this order, and the first exception is swallowed and skips the
        /// remaining reads, so check IsCached afterwards. The WS-Man reads catch their own failures
        /// and return null or the old cache, which lets the next read still run.
        /// </summary>
        public void FetchCache()
        {
            try
            {
                GetSensors();
                GetEventLog();
                GetAlertSubscriptions();
                GetEventFilters();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles every trap the shared listener delivers. The sender's address is compared as
        /// text with parent.NetworkName, so traps match only when NetworkName holds the same IP
        /// address string. A linear scan drops duplicate sequence numbers, so a repeated trap
        /// neither enters the list twice nor raises OnAlert again.
        /// </summary>
        private void AmtNetworkEventSink(IPEndPoint endpoint, AmtAlert alert)
        {
            // The listener is shared by every manager; only traps sent from this system's address are its own.
            if (!endpoint.Address.ToString().Equals(parent.NetworkName)) return;
            lock (AlertList)
            {
                foreach (AmtAlert oldAlert in AlertList)
                {
                    if (oldAlert.SequenceNumber == alert.SequenceNumber)
                        return;
                }
                // Inserting at index 0 keeps AlertList in newest-first order.
                AlertList.Insert(0, alert);
            }
            // OnAlert is raised after the lock is released, so the list is not held locked while
            // handlers run.
            if (OnAlert != null) OnAlert(this, parent, alert);
        }

        public AmtAlert[] GetAlerts()
        {
            lock (AlertList)
            {
                // Returns a copy taken under the lock, newest alert first. Later traps do not
                // change the returned array.
                return ((AmtAlert[])AlertList.ToArray(typeof(AmtAlert)));
            }
        }

        public void ClearAlerts()
        {
            lock (AlertList)
            {
                // After clearing, a trap whose sequence number was seen before is accepted again,
                // because the duplicate check only looks at the list.
                AlertList.Clear();
            }
        }

        /// <summary>
        /// Both paths return the device status cast to AmtCallStatus. An exception on the WS-Man
        /// path becomes FAILED_WEB_CALL.
        /// </summary>
        public AmtCallStatus ClearLog()
        {
            if (parent.WsMan != null)
            {
                try
                {
                    // The WS-Man path drops the cached log before the call, so the log is re-read
                    // even if clearing fails. The other path drops it only on SUCCESS.
                    EventLogCache = null;
                    Intel.Manageability.Cim.Typed.AMT_MessageLog messageLog = new Intel.Manageability.Cim.Typed.AMT_MessageLog(parent.WsMan.Client);
                    return (AmtCallStatus)messageLog.ClearLog();
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                uint ret = service.ClearEventLog();
                if (ret == (uint)AmtCallStatus.SUCCESS)
                {
                    EventLogCache = null;
                }
                return (AmtCallStatus)ret;
            }
        }

        /// <summary>
        /// With LimitedFeatures nothing is sent and SUCCESS is returned. The cache is cleared
        /// before the write, so even a failed write makes the next GetAlertCommunityString read
        /// from the device.
        /// </summary>
        public AmtCallStatus SetAlertCommunityString(string str)
        {
            if (parent.LimitedFeatures == true) return AmtCallStatus.SUCCESS;
            AlertCommunityStringCache = null;
            if (parent.WsMan != null)
            {
                try
                {
                    Intel.Manageability.Cim.Typed.AMT_EventManagerService eventManager = new Intel.Manageability.Cim.Typed.AMT_EventManagerService(parent.WsMan.Client);
                    // The string is sent unshortened on this path; only the other path cuts it.
                    eventManager.DefaultCommunityString = str;
                    eventManager.Put();
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // Cuts the string to 200 characters before UTF-8 encoding, and passes the byte
                // count as a single byte. Example: a 250-character ASCII string becomes its first
                // 200 characters, which is 200 bytes with length 200.
                byte[] community = Encoding.UTF8.GetBytes(str.Length > 200 ? str.Substring(0, 200) : str);
                return (AmtCallStatus)service.SetAlertCommunityString((byte)community.Length, community);
            }
        }

        /// <summary>
        /// Serves the cache first, and under LimitedFeatures returns the fixed "public" without
        /// caching it. Only the WS-Man result is cached. On that path exceptions are rethrown to
        /// the caller rather than turned into a status.
        /// </summary>
        public string GetAlertCommunityString()
        {
            if (AlertCommunityStringCache != null) return AlertCommunityStringCache;
            if (parent.LimitedFeatures == true) return "public";
            if (parent.WsMan != null)
            {
                try
                {
                    Intel.Manageability.Cim.Typed.AMT_EventManagerService eventManager = new Intel.Manageability.Cim.Typed.AMT_EventManagerService(parent.WsMan.Client);
                    eventManager.Get();
                    AlertCommunityStringCache = eventManager.DefaultCommunityString;
                    return AlertCommunityStringCache;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                byte[] community;
                byte communityLen;
                // The returned length is not used; the whole byte array is decoded as UTF-8.
                service.GetAlertCommunityString(out communityLen, out community);
                return Encoding.UTF8.GetString(community);
            }
        }

        /// <summary>
        /// Calls the EventManagerService even when WsMan is set, and returns only the handle array,
        /// discarding the item counts.
        /// </summary>
        public byte[] GetAlertPolicieHandles()
        {
            if (parent.LimitedFeatures == true) return (new byte[0]);
            uint numberOfItems, actualCount;
            byte[] policyHandles;
            service.EnumerateAlertPolicies(0, out numberOfItems, out actualCount, out policyHandles);
            return policyHandles;
        }

        /// <summary>
        /// Like GetAlertPolicieHandles, this goes through the service on both backends and returns
        /// only the handle array.
        /// </summary>
        public uint[] GetAlertSubscriptionHandles()
        {
            if (parent.LimitedFeatures == true) return (new uint[0]);
            uint numberOfItems, actualCount;
            uint[] subscriptionHandles;
            service.EnumerateAlertSubscriptions(0, 0, false, out numberOfItems, out actualCount, out subscriptionHandles);
            return subscriptionHandles;
        }

        /// <summary>
        /// Returns an empty array for local managers or under LimitedFeatures, and otherwise the
        /// cached list or a fresh read. A WS-Man failure returns null and leaves the cache empty,
        /// so the next call retries. Errors on the other path propagate to the caller.
        /// </summary>
        public AmtEventSensor[] GetSensors()
        {
            // If this is a local scan, return an empty list right away.
            if ((local == true) || (parent.LimitedFeatures == true)) return (new AmtEventSensor[0]);

            // Return the cached value is we have it.
            if (SensorsCache != null) return (SensorsCache);
            if (parent.WsMan != null)
            {
                //Enumerate the sensors
                try
                {
                    Collection<Intel.Manageability.Cim.Typed.AMT_PETCapabilities> capabilities = Intel.Manageability.Cim.Typed.AMT_PETCapabilities.Enumerate(parent.WsMan.Client);
                    ArrayList SensorsList = new ArrayList();
                    foreach (Intel.Manageability.Cim.Typed.AMT_PETCapabilities capability in capabilities)
                    {
                        // Each AMT_PETCapabilities instance is copied field by field into a
                        // SensorAttributesType, so both backends build AmtEventSensor from the
                        // same type.
                        SensorAttributesType xsensor = new SensorAttributesType();
                        xsensor.Entity = capability.Entity;
                        xsensor.EntityInstance = capability.EntityInstance;
                        xsensor.EventOffset = capability.EventOffset;
                        xsensor.EventSensorType = capability.EventSensorType;
                        xsensor.EventSeverity = capability.EventSeverity;
                        xsensor.EventSourceType = capability.EventSourceType;
                        xsensor.EventType = capability.EventType;
                        xsensor.Index = capability.Index;
                        xsensor.SensorNumber = capability.SensorNumber;
                        xsensor.AssertionEvent = capability.AssertionEvent;
                        xsensor.DeassertionEvent = capability.DeassertionEvent;
                        xsensor.DeviceAddress = capability.DeviceAddress;
                        SensorsList.Add(new AmtEventSensor(xsensor));
                    }
                    SensorsCache = (AmtEventSensor[])SensorsList.ToArray(typeof(AmtEventSensor));
                    return SensorsCache;
                }
                catch (Exception)
                {
                    SensorsCache = null;
                    return SensorsCache;
                }
            }
            else
            {
                uint numberOfItems, actualCount;
                uint[] handles;
                // Enumerates sensor handles, then reads attributes with one service call per
                // handle. The item counts are not used, so only the handles returned by this one
                // enumeration are read.
                service.EnumerateSensors(1, out numberOfItems, out actualCount, out handles);
                SensorAttributesType[] sensorAttributes = new SensorAttributesType[handles.Length];
                for (int i = 0; i < handles.Length; i++) service.GetSensorAttributes(handles[i], out sensorAttributes[i]);
                AmtEventSensor[] sensors = new AmtEventSensor[handles.Length];
                for (int i = 0; i < sensors.Length; i++) sensors[i] = new AmtEventSensor(sensorAttributes[i]);
                SensorsCache = sensors;
                return SensorsCache;
            }
        }

        /// <summary>
        /// Under LimitedFeatures nothing is sent. Otherwise this always goes through the
        /// EventManagerService, even when WsMan is set.
        /// </summary>
        public AmtCallStatus FreezeEventLog(bool state)
        {
            if (parent.LimitedFeatures == true) return AmtCallStatus.SUCCESS;
            return (AmtCallStatus)service.FreezeEventLog(state);
        }

        /// <summary>
        /// Under LimitedFeatures this reports zero records, time 0 and not frozen, with SUCCESS.
        /// Otherwise the service is called whichever backend is set.
        /// </summary>
        public AmtCallStatus GetEventLogStatus(out uint numberOfFreeRecords, out uint numberOfRecords, out uint time, out bool isFrozen)
        {
            if (parent.LimitedFeatures == true)
            {
                numberOfFreeRecords = 0;
                numberOfRecords = 0;
                time = 0;
                isFrozen = false;
                return AmtCallStatus.SUCCESS;
            }
            return (AmtCallStatus)service.GetEventLogStatus(out numberOfFreeRecords, out numberOfRecords, out time, out isFrozen);
        }

        public AmtEvent[] GetEventLog()
        {
            return GetEventLog(false);
        }

        /// <summary>
        /// Unlike the other reads, neither local nor LimitedFeatures short-circuits this.
        /// forceupdate bypasses the cache, and every successful read replaces it.
        /// </summary>
        public AmtEvent[] GetEventLog(bool forceupdate)
        {
            if ((EventLogCache != null) && (forceupdate == false))
                return EventLogCache;

            if (parent.WsMan != null)
            {
                try
                {
                    string posSeek, posNext;
                    string[] records = new string[]{};
                    bool eof = false;
                    ArrayList eventsList = new ArrayList();
                    Intel.Manageability.Cim.Typed.AMT_MessageLog messageLog = new Intel.Manageability.Cim.Typed.AMT_MessageLog(parent.WsMan.Client);
                    messageLog.Get();
                    // The batch size passed to GetRecords is the record count the device reports,
                    // or 0 when it reports none.
                    ulong max = messageLog.CurrentNumberOfRecordsExist ? messageLog.CurrentNumberOfRecords : 0L;
                    // A null start position skips reading entirely; the empty list is still sorted
                    // and cached.
                    messageLog.PositionToFirstRecord(out posSeek);
                    if (posSeek != null)
                    {
                        while (!eof)
                        {
                            // Reads batches from posSeek until the device sets eof. Each record is
                            // a base64 string holding the raw bytes that AmtEvent parses.
                            messageLog.GetRecords(posSeek, (uint)max, out posNext, out eof, out records);
                            foreach (string record in records)
                            {
                                Byte[] rawrecord = Convert.FromBase64String(record);
                                eventsList.Add(new AmtEvent(rawrecord));
                            }
                            posSeek = posNext;
                        }
                    }
                    // This path sorts newest first; the non-WS-Man path keeps the order the
                    // service returns.
                    eventsList.Sort(new AmtEventComparerClass());
                    EventLogCache = (AmtEvent[])eventsList.ToArray(typeof(AmtEvent));
                    return EventLogCache;
                }
                catch (Exception)
                {
                    // Any failure, including a malformed base64 record, returns null and keeps the
                    // previous cache.
                    return null;
                }
            }
            else
            {
                // Positions start at 1, and each batch advances position by the number of records
                // it returned until position reaches the total. Example: 40 records returned as 30
                // then 10 are read from position 1, then from 31, and the loop stops at 41.
                uint numberOfItems, totalEntries, actualCount, position = 1;
                ArrayList eventsList = new ArrayList();
                do
                {
                    // A disposed manager returns an empty array, even on a later batch, and the
                    // records already read are discarded.
                    if (service == null) return (new AmtEvent[0]);
                    EventLogRecordType[] records;
                    // Only web and invalid-operation errors become an empty array, and that array
                    // is not cached. Other exceptions reach the caller.
                    try { service.ReadEventLogRecords(position, out numberOfItems, out actualCount, out records); }
                    catch (System.Net.WebException) { return (new AmtEvent[0]); }
                    catch (System.InvalidOperationException) { return (new AmtEvent[0]); }
                    foreach (EventLogRecordType record in records)
                        eventsList.Add(new AmtEvent(record));
                    position += actualCount;
                } while (position < numberOfItems);
                EventLogCache = (AmtEvent[])eventsList.ToArray(typeof(AmtEvent));
                return EventLogCache;
            }
        }

        /// <summary>
        /// Converts the device's event log timestamp clock with Utils.ClockToDate. There is no
        /// LimitedFeatures check, and the service is called even when WsMan is set.
        /// </summary>
        public DateTime GetClock()
        {
            uint clock;
            service.GetEventLogTimestampClock(out clock);
            return Utils.ClockToDate(clock);
        }

        /// <summary>
        /// Converts with Utils.DateToClock and writes through the service, with the same lack of
        /// LimitedFeatures and WsMan checks as GetClock.
        /// </summary>
        public AmtCallStatus SetClock(DateTime time)
        {
            return (AmtCallStatus)service.SetEventLogTimestampClock(Utils.DateToClock(time));
        }

        /// <summary>
        /// Subscribes using a prebuilt general subscription. CoreVersion 3 and above passes it
        /// straight to the service. Older cores accept only an SNMP subscription to an IPv4
        /// address, which is converted to the legacy type; anything else returns CALL_SKIPPED
        /// without a call.
        /// </summary>
        AmtCallStatus SubscribeForAlert(AlertSubscriptionGeneralType subscription, out uint subscriptionHandle)
        {
            subscriptionHandle = 0;
            if (parent.LimitedFeatures == true) return AmtCallStatus.SUCCESS;
            if (parent.CoreVersion >= 3)
            {
                return (AmtCallStatus)service.SubscribeForGeneralAlert(subscription, out subscriptionHandle);
            }
            else
            {
                AlertSubscriptionType xsubscription = new AlertSubscriptionType();
                xsubscription.AlertSubscriptionPolicyID = subscription.PolicyID;
                if (subscription.Item.GetType() != typeof(AlertSubscriptionSNMPType)) return AmtCallStatus.CALL_SKIPPED;
                AlertSubscriptionSNMPType snmp = (AlertSubscriptionSNMPType)subscription.Item;
                if (snmp.Address.ItemElementName != EventItemChoiceType.IPv4Address) return AmtCallStatus.CALL_SKIPPED;
                Byte[] ip = IPAddress.Parse(snmp.Address.Item).GetAddressBytes();
                xsubscription.DestinationAddress = ((uint)ip[0] << 24) + ((uint)ip[1] << 16) + ((uint)ip[2] << 8) + (uint)ip[3];
                SubscriptionsCache = null;
                return (AmtCallStatus)service.SubscribeForAlert(xsubscription, out subscriptionHandle);
            }
        }

        /// <summary>
        /// On the WS-Man path the handle is ignored: every subscription from GetAlertSubscriptions
        /// is deleted, each result is ignored, and true is returned unless the list could not be
        /// read. The other path cancels only the given handle and returns true whatever the service
        /// reports.
        /// </summary>
        public bool CancelAlertSubscription(uint handle)
        {
            if (parent.LimitedFeatures == true) return true;
            if (parent.WsMan != null)
            {
                AmtAlertSubscription[] subscriptions = GetAlertSubscriptions();
                if (subscriptions == null) return false;
                foreach (AmtAlertSubscription subscription in subscriptions) CancelAlertSubscription(subscription);
                return true;
            }
            else
            {
                SubscriptionsCache = null;
                service.CancelAlertSubscription(handle);
                return true;
            }
        }

        /// <summary>
        /// Creates a subscription that sends alerts for policyId to hostname and returns a
        /// description of it. It returns null on failure or under LimitedFeatures. hostname is kept
        /// as an IPAddress when it parses as one. The WS-Man and core 3+ paths accept host names,
        /// IPv4 and IPv6, while older cores accept IPv4 only.
        /// </summary>
        public AmtAlertSubscription SubscribeForAlerts(string hostname, byte policyId)
        {
            // Convert to a IP address if possible
            if (parent.LimitedFeatures == true) return null;
            IPAddress ipAddress = null;
            IPAddress.TryParse(hostname, out ipAddress);
            if (parent.WsMan != null)
            {
                try
                {
                    Intel.Manageability.Cim.Typed.AMT_SNMPEventSubscriber eventSubscriber = new Intel.Manageability.Cim.Typed.AMT_SNMPEventSubscriber(parent.WsMan.Client);
                    eventSubscriber.AccessInfo = hostname;
                    // The WS-Man path fixes the community string as "public"; the core 3+ service
                    // path below uses "Public".
                    eventSubscriber.CommunityString = "public";
                    eventSubscriber.CreationClassName = "AMT_SNMPEventSubscriber";
                    eventSubscriber.Name = "Intel(r) AMT PET Receiver";
                    eventSubscriber.PolicyID = policyId;
                    eventSubscriber.SystemCreationClassName = "CIM_ComputerSystem";
                    eventSubscriber.SystemName = "Intel(r) AMT";
                    // Only IPv6 literals set InfoFormat; IPv4 addresses and host names leave the
                    // default.
                    if (ipAddress != null && ipAddress.AddressFamily == AddressFamily.InterNetworkV6) eventSubscriber.InfoFormat = (int)Intel.Manageability.Cim.Typed.AMT_SNMPEventSubscriber.InfoFormat_Values.IPv6;
                    eventSubscriber.Create();
                    SubscriptionsCache = null;
                    // The result has handle 0 and no Wsman reference. To cancel it, use the
                    // instance from GetAlertSubscriptions, which carries the reference that
                    // CancelAlertSubscription deletes.
                    if (ipAddress != null) return new AmtAlertSubscription(0, ipAddress, policyId);
                    return new AmtAlertSubscription(0, hostname, policyId);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                if (parent.CoreVersion >= 3)
                {
                    AlertSubscriptionGeneralType subscription = new AlertSubscriptionGeneralType();
                    subscription.PolicyID = policyId;
                    AlertSubscriptionSNMPType snmp = new AlertSubscriptionSNMPType();
                    snmp.Address = new NodeAddressType();
                    // The address element kind follows the parsed family, and a string that does
                    // not parse is sent as a host name.
                    if (ipAddress != null)
                    {
                        if (ipAddress.AddressFamily == AddressFamily.InterNetwork) snmp.Address.ItemElementName = EventItemChoiceType.IPv4Address;
                        if (ipAddress.AddressFamily == AddressFamily.InterNetworkV6) snmp.Address.ItemElementName = EventItemChoiceType.IPv6Address;
                        snmp.Address.Item = ipAddress.ToString();
                    }
                    else
                    {
                        snmp.Address.ItemElementName = EventItemChoiceType.HostName;
                        snmp.Address.Item = hostname;
                    }
                    snmp.CommunityString = "Public";
                    subscription.Item = snmp;
                    uint subscriptionHandle;
                    // Any status other than SUCCESS returns null and leaves the cache untouched.
                    if (service.SubscribeForGeneralAlert(subscription, out subscriptionHandle) != (uint)AmtCallStatus.SUCCESS) return null;
                    SubscriptionsCache = null;
                    if (ipAddress != null) return new AmtAlertSubscription(subscriptionHandle, ipAddress, policyId);
                    return new AmtAlertSubscription(subscriptionHandle, hostname, policyId);
                }
                else
                {
                    AlertSubscriptionType subscription = new AlertSubscriptionType();
                    subscription.AlertSubscriptionPolicyID = policyId;
                    // These systems take an IPv4 address only, so a host name is not subscribed.
                    if (ipAddress == null) return null;
                    Byte[] ip; ip = ipAddress.GetAddressBytes();
                    // Rejects IPv6 literals, whose byte arrays have 16 entries.
                    if (ip.Length != 4) return null;
                    // Uses the same most-significant-first packing as SubscribeForAlert;
                    // GetAlertSubscriptions reverses it.
                    subscription.DestinationAddress = ((uint)ip[0] << 24) + ((uint)ip[1] << 16) + ((uint)ip[2] << 8) + (uint)ip[3];
                    uint subscriptionHandle;
                    SubscriptionsCache = null;
                    if (service.SubscribeForAlert(subscription, out subscriptionHandle) != (uint)AmtCallStatus.SUCCESS) return null;
                    SubscriptionsCache = null;
                    return new AmtAlertSubscription(subscriptionHandle, ipAddress, policyId);
                }
            }
        }

        /// <summary>
        /// The WS-Man path deletes the instance referenced by subscription.Wsman, so it needs a
        /// subscription read through GetAlertSubscriptions. One without that reference fails inside
        /// the try and returns FAILED_WEB_CALL. The other path clears the cache before cancelling
        /// by Handle, whatever the result.
        /// </summary>
        public AmtCallStatus CancelAlertSubscription(AmtAlertSubscription subscription)
        {
            if (parent.LimitedFeatures == true) return AmtCallStatus.SUCCESS;
            if (parent.WsMan != null)
            {
                try
                {
                    parent.WsMan.Client.Delete(subscription.Wsman.Reference);
                    SubscriptionsCache = null;
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                SubscriptionsCache = null;
                return (AmtCallStatus)service.CancelAlertSubscription(subscription.Handle);
            }
        }

        /// <summary>
        /// Returns an empty array for local managers or under LimitedFeatures, and null once
        /// Dispose has cleared service. Otherwise it returns the cache or a fresh read.
        /// </summary>
        public AmtAlertSubscription[] GetAlertSubscriptions()
        {
            if ((local == true) || (parent.LimitedFeatures == true)) return (new AmtAlertSubscription[0]);
            if (service == null) return null;
            if (SubscriptionsCache != null) return SubscriptionsCache;
            if (parent.WsMan != null)
            {
                try
                {
                    Collection<Intel.Manageability.Cim.Typed.AMT_SNMPEventSubscriber> subscribers = Intel.Manageability.Cim.Typed.AMT_SNMPEventSubscriber.Enumerate(parent.WsMan.Client);
                    // An empty enumeration returns a new empty array without caching it, so the
                    // device is asked again next time.
                    if (subscribers.Count == 0) return new AmtAlertSubscription[0];
                    ArrayList subslist = new ArrayList();
                    foreach (Intel.Manageability.Cim.Typed.AMT_SNMPEventSubscriber eventSubscriber in subscribers)
                    {
                        IPAddress ipAddress = null;
                        // AccessInfo that parses as an address becomes Address, and anything else
                        // becomes Hostname. Handles are always 0 on this path.
                        IPAddress.TryParse(eventSubscriber.AccessInfo, out ipAddress);
                        AmtAlertSubscription subscription;
                        if (ipAddress != null) subscription = new AmtAlertSubscription(0, ipAddress, eventSubscriber.PolicyID);
                        else subscription = new AmtAlertSubscription(0, eventSubscriber.AccessInfo, eventSubscriber.PolicyID);
                        // Keeping the WS-Man instance is what lets CancelAlertSubscription delete
                        // this entry later.
                        subscription.Wsman = eventSubscriber;
                        subslist.Add(subscription);
                    }
                    SubscriptionsCache = (AmtAlertSubscription[])subslist.ToArray(typeof(AmtAlertSubscription));
                    return SubscriptionsCache;
                }
                catch (Exception)
                {
                    // The cache must be null to reach this point, so a failure returns null.
                    return SubscriptionsCache;
                }
            }
            else
            {
                uint numberOfItems = 0, actualCount = 0;
                uint[] subscriptionHandles = null;
                // Core 3 and above enumerate general subscriptions and count the handles
                // themselves, while older cores use the legacy enumeration. A null handle array is
                // treated as empty.
                if (parent.CoreVersion >= 3)
                {
                    service.EnumerateGeneralAlertSubscriptions(0, false, out subscriptionHandles);
                    if (subscriptionHandles != null) numberOfItems = actualCount = (uint)subscriptionHandles.Length;
                }
                else
                {
                    service.EnumerateAlertSubscriptions(1, 0, false, out numberOfItems, out actualCount, out subscriptionHandles);
                }
                ArrayList subslist = new ArrayList();
                foreach (uint handle in subscriptionHandles ?? new uint[0])
                {
                    if (parent.CoreVersion >= 3)
                    {
                        AlertSubscriptionGeneralType generalsubscription;
                        service.GetGeneralAlertSubscription(handle, out generalsubscription);
                        // Only SNMP subscriptions are listed; other kinds are skipped.
                        if (generalsubscription.Item.GetType() == typeof(AlertSubscriptionSNMPType))
                        {
                            AlertSubscriptionSNMPType snmp = (AlertSubscriptionSNMPType)generalsubscription.Item;
                            // IPv4 and IPv6 entries are parsed into Address, and any other element
                            // kind is kept as a Hostname string.
                            if ((snmp.Address.ItemElementName == EventItemChoiceType.IPv4Address) || (snmp.Address.ItemElementName == EventItemChoiceType.IPv6Address))
                            {
                                subslist.Add(new AmtAlertSubscription(handle, IPAddress.Parse(snmp.Address.Item), generalsubscription.PolicyID));
                            }
                            else
                            {
                                subslist.Add(new AmtAlertSubscription(handle, snmp.Address.Item, generalsubscription.PolicyID));
                            }
                        }
                    }
                    else
                    {
                        AlertSubscriptionType subscription;
                        service.GetAlertSubscription(handle, out subscription);
                        uint ip = subscription.DestinationAddress;
                        // DestinationAddress holds the octets most significant first. On a
                        // little-endian host, NetworkToHostOrder reverses the bytes so the first
                        // octet lands in the lowest byte, where the IPAddress(long) constructor
                        // reads it. Example: 0xC0A8010A becomes 0x0A01A8C0, which reads back as
                        // 192.168.1.10.
                        ip = (uint)IPAddress.NetworkToHostOrder((int)ip);
                        subslist.Add(new AmtAlertSubscription(handle, new IPAddress((long)ip), subscription.AlertSubscriptionPolicyID));
                    }
                }
                SubscriptionsCache = (AmtAlertSubscription[])subslist.ToArray(typeof(AmtAlertSubscription));
                return SubscriptionsCache;
            }
        }

        /// <summary>
        /// Local managers get an empty array, and LimitedFeatures is not checked. The WS-Man path
        /// skips the cache check and re-enumerates on every call, sorting by policy ID and using
        /// the policy ID as each filter's handle. On failure it returns whatever was cached. The
        /// other path serves the cache, or else reads each filter by handle.
        /// </summary>
        public AmtEventFilter[] GetEventFilters()
        {
            if (local == true) return (new AmtEventFilter[0]);
            if (parent.WsMan != null)
            {
                try
                {
                    Collection<Intel.Manageability.Cim.Typed.AMT_PETFilterSetting> filterSettings = Intel.Manageability.Cim.Typed.AMT_PETFilterSetting.Enumerate(parent.WsMan.Client);
                    ArrayList eventFiltersList = new ArrayList();
                    foreach (Intel.Manageability.Cim.Typed.AMT_PETFilterSetting filterSetting in filterSettings)
                    {
                        eventFiltersList.Add(new AmtEventFilter((uint)filterSetting.PolicyID, filterSetting));
                    }
                    eventFiltersList.Sort(new AmtEventFilterComparerClass());
                    EventFiltersCache = (AmtEventFilter[])eventFiltersList.ToArray(typeof(AmtEventFilter));
                    return EventFiltersCache;
                }
                catch (Exception)
                {
                    return EventFiltersCache;
                }
            }
            else
            {
                if (EventFiltersCache != null) return EventFiltersCache;
                if (service == null) return (new AmtEventFilter[0]);
                uint numberOfItems = 0, actualCount = 0;
                uint[] filters = null;
                service.EnumerateEventFilters(1, 0, false, out numberOfItems, out actualCount, out filters);
                // The result array is sized from actualCount and filled in handle order.
                AmtEventFilter[] list = new AmtEventFilter[actualCount];
                int i = 0;
                foreach (uint handle in filters)
                {
                    // If the manager is disposed during the loop, it returns an empty array and
                    // caches nothing.
                    if (service == null) return (new AmtEventFilter[0]);
                    EventFilterType filter;
                    service.GetEventFilter(handle, out filter);
                    list[i] = new AmtEventFilter(handle, filter);
                    i++;
                }
                EventFiltersCache = list;
                return EventFiltersCache;
            }
        }

        /// <summary>
        /// Clears the filter cache before writing, so even a failed add causes a re-read. The
        /// WS-Man path turns the bit flags back into booleans, the reverse of the AmtEventFilter
        /// constructor: action 0x01 is SendAlert and 0x80 is LogOnEvent; configuration 0x80 is
        /// EnableFilter and 0x40 is OEMFilter. Other bits are not sent.
        /// </summary>
        public AmtCallStatus AddEventFilter(EventFilterType filter)
        {
            EventFiltersCache = null;
            if (parent.WsMan != null)
            {
                try
                {
                    Intel.Manageability.Cim.Typed.AMT_PETFilterSetting filterSetting = new Intel.Manageability.Cim.Typed.AMT_PETFilterSetting(parent.WsMan.Client);
                    filterSetting.PolicyID = filter.AlertSubscriptionPolicyID;
                    filterSetting.DeviceAddress = filter.DeviceAddress;
                    filterSetting.Entity = filter.Entity;
                    filterSetting.EntityInstance = filter.EntityInstance;
                    filterSetting.EventOffset = filter.EventOffset;
                    filterSetting.EventSensorType = filter.EventSensorType;
                    filterSetting.EventSeverity = filter.EventSeverity;
                    filterSetting.EventSourceType = filter.EventSourceType;
                    filterSetting.EventType = filter.EventType;
                    if ((filter.FilterAction & 0x01) != 0) filterSetting.SendAlert = true; else filterSetting.SendAlert = false;
                    if ((filter.FilterAction & 0x80) != 0) filterSetting.LogOnEvent = true; else filterSetting.LogOnEvent = false;
                    if ((filter.FilterConfiguration & 0x80) != 0) filterSetting.EnableFilter = true; else filterSetting.EnableFilter = false;
                    if ((filter.FilterConfiguration & 0x40) != 0) filterSetting.OEMFilter = true; else filterSetting.OEMFilter = false;
                    filterSetting.SensorNumber = filter.SensorNumber;
                    // Both names come from the policy ID, so policy 5 gets InstanceID "5".
                    filterSetting.ElementName = "Intel(r) AMT PET Filter " + filterSetting.PolicyID;
                    filterSetting.InstanceID = filterSetting.PolicyID.ToString();
                    filterSetting.Create();
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                uint handle;
                // The handle the service assigns is discarded, so callers find the new filter
                // through GetEventFilters.
                return (AmtCallStatus)service.AddEventFilter(filter, out handle);
            }
        }

        /// <summary>
        /// The WS-Man path deletes by filter.Wsman, which only filters built from an
        /// AMT_PETFilterSetting carry. A filter without it fails inside the try and returns
        /// FAILED_WEB_CALL. The other path removes by Handle.
        /// </summary>
        public AmtCallStatus RemoveEventFilter(AmtEventFilter filter)
        {
            EventFiltersCache = null;
            if (parent.WsMan != null)
            {
                try
                {
                    parent.WsMan.Client.Delete(filter.Wsman.Reference);
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                return (AmtCallStatus)service.RemoveEventFilter(filter.Handle);
            }
        }



    }

    /// <summary>
    /// Pairs a filter handle with its EventFilterType, and for WS-Man filters also keeps the
    /// setting instance. Wsman is not serialized, so a deserialized copy has it null and cannot be
    /// removed over WS-Man.
    /// </summary>
    [Serializable]
    public class AmtEventFilter
    {
        public uint Handle;
        public EventFilterType Filter;
        [NonSerialized]
        public Intel.Manageability.Cim.Typed.AMT_PETFilterSetting Wsman;

        public AmtEventFilter()
        {
        }

        public AmtEventFilter(uint handle, EventFilterType filter)
        {
            Handle = handle;
            Filter = filter;
            Wsman = null;
        }

        /// <summary>
        /// Rebuilds the bit fields from the WS-Man booleans. Example: SendAlert and LogOnEvent with
        /// EnableFilter and no OEMFilter give FilterAction 0x81 and FilterConfiguration 0xA0. The
        /// 0x20 bit marks a non-OEM filter, and AddEventFilter does not read it.
        /// </summary>
        public AmtEventFilter(uint handle, Intel.Manageability.Cim.Typed.AMT_PETFilterSetting filter)
        {
            Handle = handle;
            Wsman = filter;

            Filter = new EventFilterType();
            Filter.AlertSubscriptionPolicyID = filter.PolicyID;
            Filter.DeviceAddress = filter.DeviceAddress;
            Filter.Entity = filter.Entity;
            Filter.EntityInstance = filter.EntityInstance;
            Filter.EventOffset = filter.EventOffset;
            Filter.EventSensorType = filter.EventSensorType;
            Filter.EventSeverity = filter.EventSeverity;
            Filter.EventSourceType = filter.EventSourceType;
            Filter.EventType = filter.EventType;

            // Setup Filter.FilterAction
            Filter.FilterAction = 0;
            if (filter.SendAlert) { Filter.FilterAction += (0x01); }
            if (filter.LogOnEvent) { Filter.FilterAction += (0x80); }

            // Setup Filter.FilterConfiguration
            Filter.FilterConfiguration = 0;
            if (filter.EnableFilter) { Filter.FilterConfiguration += (0x80); }
            if (filter.OEMFilter) { Filter.FilterConfiguration += (0x40); } else { Filter.FilterConfiguration += (0x20); }

            // Finish by copying the sensor number
            Filter.SensorNumber = filter.SensorNumber;
        }

        /// <summary>
        /// Builds a readable summary. Entity 0, EventType 255 and EventSensorType 255 use the
        /// localized "any" strings, while specific type and sensor names are joined with ", ". An
        /// offset is shown only for a specific sensor type.
        /// </summary>
        public string GetFilterString()
        {
            String s = "";
            if (Filter.Entity == 0) s += Properties.Resources.EventManager_ANYENTITY; else s += AmtEventData.GetEntityTypeStr(Filter.Entity);
            if (Filter.EventType == 255) s += Properties.Resources.EventManager_ANYTYPE; else s += ", " + AmtEventData.GetEventTypeStr(Filter.EventType);
            if (Filter.EventSensorType == 255) s += Properties.Resources.EventManager_ANYSENSOR; else s += ", " + AmtEventData.GetEventSensorTypeStr(Filter.EventSensorType);
            if (Filter.EventSensorType != 255)
            {
                // Offsets above 127 are shown less 128 with the deassert label, so 130 shows as
                // Offset 2 with that label. Offset 15 is not shown at all.
                if (Filter.EventOffset > 127) s += string.Format(" (Offset {0}, {1})", Filter.EventOffset - 128, Properties.Resources.Deassert); else
                    if (Filter.EventOffset != 15) s += string.Format(" (Offset {0})", Filter.EventOffset);
            }
            return s;
        }

        /// <summary>
        /// A clear configuration bit 0x80 makes the filter read as disabled whatever its action.
        /// Otherwise the log bit (0x80) and alert bit (0x01) pick one of four texts, so 0x81 picks
        /// the log-and-alert text.
        /// </summary>
        public string GetActionString()
        {
            string ret = "";
            if ((Filter.FilterConfiguration & 0x80) == 0) ret = Properties.Resources.EventManager_DISABLEDFLT;
            else
            {
                if (((Filter.FilterAction & 0x80) == 0) & ((Filter.FilterAction & 0x01) == 0)) ret = Properties.Resources.EventManager_DONOTHING;
                if (((Filter.FilterAction & 0x80) != 0) & ((Filter.FilterAction & 0x01) == 0)) ret = Properties.Resources.EventManager_LOGEVT;
                if (((Filter.FilterAction & 0x80) == 0) & ((Filter.FilterAction & 0x01) != 0)) ret = Properties.Resources.EventManager_ALTEVT;
                if (((Filter.FilterAction & 0x80) != 0) & ((Filter.FilterAction & 0x01) != 0)) ret = Properties.Resources.EventManager_LOGALTEVT;
            }
            return ret;
        }

    }

    /// <summary>
    /// Exactly one of Address and Hostname is set by a constructor, and the other stays null.
    /// Handle is 0 for WS-Man subscriptions, which are identified by the Wsman instance instead.
    /// </summary>
    public class AmtAlertSubscription
    {
        public uint Handle;
        public IPAddress Address;
        public Intel.Manageability.Cim.Typed.AMT_SNMPEventSubscriber Wsman;
        public string Hostname;
        public byte FilterPolicyID;

        public AmtAlertSubscription(uint handle, IPAddress address, byte filterPolicyID)
        {
            Handle = handle;
            Address = address;
            FilterPolicyID = filterPolicyID;
        }

        public AmtAlertSubscription(uint handle, string hostname, byte filterPolicyID)
        {
            Handle = handle;
            Hostname = hostname;
            FilterPolicyID = filterPolicyID;
        }
    }
}
