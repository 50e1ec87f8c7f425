/*
 * Reads and changes the user-consent (opt-in) settings of an Intel AMT system over WS-Management,
 * using the typed CIM classes IPS_OptInService, IPS_HostBasedSetupService and IPS_SecIOService.
 * Every read-only property getter calls FetchCache first. FetchCache loads the opt-in and
 * control-mode values in one pass and keeps them until ClearCache resets its flag. SendUserCode,
 * StartOptIn, CancelOptIn and the OptInRequired setter call ClearCache once their remote call
 * returns, so the next read goes back to the device. Each remote call sits in a catch that logs to
 * AmtDebugForm and turns the failure into false or into fallback values.
 */
using System;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// Wraps one AmtSystem. The cached fields are nullable, so "not fetched yet" can be told apart
    /// from a value the device returned.
    /// </summary>
    public class AmtUserConsent
    {
        /// <summary>
        /// Cast straight from the service's uint OptInRequired, so a number outside these members
        /// still comes through as a plain value. None is 0, KVM is the lowest bit and All sets all
        /// 32 bits.
        /// </summary>
        public enum OptInRequiredValues : uint
        {
            None    = 0,
            KVM     = 0x000001,
            All     = 0xFFFFFFFF
        }

        /// <summary>
        /// Cast from the service's OptInState with no range check.
        /// </summary>
        public enum OptInStates : uint
        {
            NotStarted  = 0,
            Requested   = 1,
            Displayed   = 2,
            Received    = 3,
            InSession   = 4
        }

        /// <summary>
        /// FetchCache sets UNKNOWN itself when any step of the fetch fails. The other members come
        /// from casting the setup service's CurrentControlMode.
        /// </summary>
        public enum ControlModes : int
        {
            NOT_PROVISIONED     = 0,
            CLIENT_CONTROL_MODE = 1,
            ADMIN_CONTROL_MODE  = 2,
            UNKNOWN             = 255
        }

        /// <summary>
        /// Never read from the device as a number. FetchCache picks a member from the length of the
        /// AllowedControlModes byte array, so 1 and 2 equal the array lengths they stand for.
        /// </summary>
        public enum AllowedModes : int
        {
            ADMIN_ONLY          = 1,
            CLIENT_AND_ADMIN    = 2,
            UNKNOWN             = 255
        }

        private AmtSystem _system;
        /// <summary>
        /// Created on first use by getOptInService and reused after that.
        /// </summary>
        private IPS_OptInService _service;

        /// <summary>
        /// Set by FetchCache's finally block, whether the fetch succeeded or failed, so a failing
        /// device is not queried again on every property read.
        /// </summary>
        private bool _cached;
        /// <summary>
        /// Null until the first fetch. The try block sets it to true once the opt-in Get succeeds,
        /// and the catch sets it to false.
        /// </summary>
        private bool? _optInSupported;
        private OptInRequiredValues? _optInRequired;
        private bool _canModifyOptInPolicy;
        private OptInStates? _optInState;
        private ControlModes? _CurrentControlMode;
        private AllowedModes? _SupportedControlModes;

        public AmtUserConsent(AmtSystem system)
        {
            _system = system;
        }

        /// <summary>
        /// Reset after every write so that the next getter reloads from the device instead of
        /// returning values from before the change.
        /// </summary>
        public void ClearCache()
        {
            _cached = false;
            _optInRequired = null;
            _optInState = null;
            _canModifyOptInPolicy = false;
            _CurrentControlMode = null;
            _SupportedControlModes = null;
        }

        /// <summary>
        /// Loads all cached values in one pass: the opt-in service first, then the host-based setup
        /// service. A throw skips the remaining steps, so fields set before it keep their new
        /// values. Example: if the setup service's Get throws, _optInRequired and _optInState are
        /// already filled, but the catch then reports opt-in as unsupported and the control mode as
        /// UNKNOWN.
        /// </summary>
        public void FetchCache()
        {
            if (!_cached)
            {
                // If the AmtSystem has no WsMan, this returns null and the Get below throws, which
                // the catch handles like any other failure.
                IPS_OptInService optInService = getOptInService();
                try
                {
                    // Get fills the object from the device, so it must run before any property is
                    // read.
                    optInService.Get();
                    _optInSupported = true;
                    _optInRequired = (OptInRequiredValues)optInService.OptInRequired;
                    _optInState = (OptInStates)optInService.OptInState;
                    // The service reports this as a number, and only 1 counts as true.
                    _canModifyOptInPolicy = (optInService.CanModifyOptInPolicy == 1);

                    // Built fresh on every fetch, unlike the opt-in service, which is reused.
                    IPS_HostBasedSetupService setupService = new IPS_HostBasedSetupService(this._system.WsMan.Client);
                    setupService.Get();
                    _CurrentControlMode = (ControlModes)setupService.CurrentControlMode;
                    byte[] allowedControlModes = setupService.AllowedControlModes;
                    // Chosen by count only. Two entries give CLIENT_AND_ADMIN, one gives
                    // ADMIN_ONLY, and zero or three or more give UNKNOWN. The byte values
                    // themselves are not looked at.
                    if (allowedControlModes.Length == 2)
                        _SupportedControlModes = AllowedModes.CLIENT_AND_ADMIN;
                    else if (allowedControlModes.Length == 1)
                        _SupportedControlModes = AllowedModes.ADMIN_ONLY;
                    else
                        _SupportedControlModes = AllowedModes.UNKNOWN;

                }
                catch (Exception e)
                {
                    // A WSManException gets an extra entry with its fault code, subcode, detail
                    // and reason. The general entry below is written for every exception, so this
                    // kind of failure appears twice in the log.
                    if (e as Intel.Manageability.WSManagement.WSManException != null)
                    {
                        AmtDebugForm.LogEvent(this,
                            AmtDebugForm.EventType.CallFailed,
                            "AmtUserConsent.fetchCache WSMAN error",
                            string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
							{
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Value,
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Subcode.Value,
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Detail.Text,
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Reason.Text
							}));
                    }
                    // Same extra entry for a CimException, built from its CimFault.
                    if (e as Intel.Manageability.Exceptions.CimException != null)
                    {
                        AmtDebugForm.LogEvent(this,
                            AmtDebugForm.EventType.CallFailed,
                            "AmtUserConsent.fetchCache CIM error",
                            string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
							{
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Value,
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Subcode.Value,
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Detail.Text,
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Reason.Text
							}));
                    }

                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.fetchCache",
                        string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                    // Only these two fields get fallbacks. The others keep whatever the try block
                    // reached, or what they held before.
                    _optInSupported = false;
                    _CurrentControlMode = ControlModes.UNKNOWN;
                }
                finally
                {
                    // Runs on success and on failure, so later reads return the cached values
                    // until ClearCache is called.
                    _cached = true;
                }
            }
        }

        /// <summary>
        /// Passes the code to SendOptInCode and returns true only when the service returns 0. An
        /// exception is logged and gives false.
        /// </summary>
        public bool SendUserCode(uint code)
        {
            try
            {
                uint result = this.getOptInService().SendOptInCode(code);
                // Runs whatever the return code is, so the next OptInState read goes back to the
                // device.
                this.ClearCache();
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Submitted code for user consent.", string.Format("Code = {0}", code));
                return result == 0u;
            }
            catch (Exception e)
            {
                if (e as Intel.Manageability.WSManagement.WSManException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.SendUserCode WSMAN error",
                        string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Subcode.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Detail.Text,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Reason.Text
						}));
                }
                if (e as Intel.Manageability.Exceptions.CimException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.SendUserCode CIM error",
                        string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Subcode.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Detail.Text,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Reason.Text
						}));
                }

                AmtDebugForm.LogEvent(this,
                    AmtDebugForm.EventType.CallFailed,
                    "AmtUserConsent.SendUserCode",
                    string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                // Callers cannot tell an exception from a non-zero service result, since both give
                // false.
                return false;
            }
        }

        /// <summary>
        /// Starts a consent request. Same contract as SendUserCode: the cache is cleared after the
        /// call, the result is true only for 0, and a logged exception gives false.
        /// </summary>
        public bool StartOptIn()
        {
            try
            {
                uint result = this.getOptInService().StartOptIn();
                this.ClearCache();
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Requested user consent.", string.Empty);
                return result == 0u;
            }
            catch (Exception e)
            {
                if (e as Intel.Manageability.WSManagement.WSManException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.StartOptIn WSMAN error",
                        string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Subcode.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Detail.Text,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Reason.Text
						}));
                }
                if (e as Intel.Manageability.Exceptions.CimException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.StartOptIn CIM error",
                        string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Subcode.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Detail.Text,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Reason.Text
						}));
                }

                AmtDebugForm.LogEvent(this,
                    AmtDebugForm.EventType.CallFailed,
                    "AmtUserConsent.StartOptIn",
                    string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                return false;
            }
        }

        /// <summary>
        /// Cancels the consent or the pending request, with the same contract as StartOptIn.
        /// </summary>
        public bool CancelOptIn()
        {
            try
            {
                uint result = this.getOptInService().CancelOptIn();
                this.ClearCache();
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "User consent (or request) cancelled.", string.Empty);
                return result == 0u;
            }
            catch (Exception e)
            {
                if (e as Intel.Manageability.WSManagement.WSManException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.CancelOptIn WSMAN error",
                        string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Subcode.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Detail.Text,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Reason.Text
						}));
                }
                if (e as Intel.Manageability.Exceptions.CimException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.CancelOptIn CIM error",
                        string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Subcode.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Detail.Text,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Reason.Text
						}));
                }

                AmtDebugForm.LogEvent(this,
                    AmtDebugForm.EventType.CallFailed,
                    "AmtUserConsent.CancelOptIn",
                    string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                return false;
            }
        }

        /// <summary>
        /// Toggles DefaultScreen on the remote IPS_SecIOService with a Get, change, Put sequence.
        /// Returns true once Put returns without throwing; the new value is neither checked nor
        /// cached.
        /// </summary>
        public bool SwitchSpriteMonitor()
        {
            if (_system.WsMan == null)
                return false; // can only set on AMT, not local system


            try
            {
                IPS_SecIOService secIoService = new IPS_SecIOService(this._system.WsMan.Client);
                secIoService.Get();

                // Example: 0 becomes 1, while 1 or any other non-zero value becomes 0.
                byte newVal = secIoService.DefaultScreen == (byte)0 ? (byte)1 : (byte)0;
                secIoService.DefaultScreen = newVal;
                secIoService.Put();
                return true;
            }
            catch (Exception e)
            {
                if (e as Intel.Manageability.WSManagement.WSManException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.SwitchSpriteMonitor WSMAN error",
                        string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Subcode.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Detail.Text,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Reason.Text
						}));
                }
                if (e as Intel.Manageability.Exceptions.CimException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.SwitchSpriteMonitor CIM error",
                        string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Subcode.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Detail.Text,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Reason.Text
						}));
                }

                AmtDebugForm.LogEvent(this,
                    AmtDebugForm.EventType.CallFailed,
                    "AmtUserConsent.SwitchSpriteMonitor",
                    string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                return false;
            }
        }

        /// <summary>
        /// The getter fetches first, and both the try and the catch of FetchCache set this field.
        /// </summary>
        public bool? OptInSupported
        {
            get
            {
                FetchCache();
                return _optInSupported;
            }
        }

        public OptInRequiredValues? OptInRequired
        {
            get
            {
                FetchCache();
                return _optInRequired;
            }
            // Writes the new policy with Get, change, Put, then clears the cache so the next get
            // reads back what the device stored. Failures are only logged, so a caller learns of
            // one only by reading the property again. A null value makes the uint cast throw, and
            // that throw lands in the same catch.
            set
            {
                try
                {
                    IPS_OptInService service = getOptInService();
                    service.Get();
                    service.OptInRequired = (uint)value;
                    service.Put();
                    ClearCache();
                }
                catch (Exception e)
                {
                    if (e as Intel.Manageability.WSManagement.WSManException != null)
                    {
                        AmtDebugForm.LogEvent(this,
                            AmtDebugForm.EventType.CallFailed,
                            "AmtUserConsent.OptInRequired WSMAN error",
                            string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
							{
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Value,
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Subcode.Value,
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Detail.Text,
								((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Reason.Text
							}));
                    }
                    if (e as Intel.Manageability.Exceptions.CimException != null)
                    {
                        AmtDebugForm.LogEvent(this,
                            AmtDebugForm.EventType.CallFailed,
                            "AmtUserConsent.OptInRequired CIM error",
                            string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
							{
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Value,
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Subcode.Value,
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Detail.Text,
								((Intel.Manageability.Exceptions.CimException)e).CimFault.Reason.Text
							}));
                    }

                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.OptInRequired",
                        string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                }
            }
        }

        /// <summary>
        /// A plain bool. If a fetch fails before the opt-in service is read, this stays false,
        /// which looks the same as the device answering no.
        /// </summary>
        public bool CanModifyOptInPolicy
        {
            get
            {
                FetchCache();
                return _canModifyOptInPolicy;
            }
        }

        public OptInStates? OptInState
        {
            get
            {
                FetchCache();
                return _optInState;
            }
        }

        /// <summary>
        /// UNKNOWN after a failed fetch.
        /// </summary>
        public ControlModes? CurrentControlMode
        {
            get
            {
                FetchCache();
                return _CurrentControlMode;
            }
        }

        /// <summary>
        /// Can be null after a fetch that failed before the setup service was read. Set to UNKNOWN
        /// when the array length is not 1 or 2.
        /// </summary>
        public AllowedModes? SupportedControlModes
        {
            get
            {
                FetchCache();
                return _SupportedControlModes;
            }
        }

        /// <summary>
        /// Returns false at once when there is no WsMan. Otherwise it calls
        /// DisableClientControlMode on a fresh setup service and returns true only for result 0. It
        /// leaves the cache alone, so CurrentControlMode keeps its earlier value until ClearCache
        /// runs.
        /// </summary>
        public bool DisableClientControlMode()
        {
            if (this._system.WsMan == null)
                return false;
            try
            {
                IPS_HostBasedSetupService setupService = new IPS_HostBasedSetupService(this._system.WsMan.Client);
                setupService.Get();
                bool disabled = setupService.DisableClientControlMode() == 0u;
                if (disabled)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Client control mode disabled.", string.Empty);
                else
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Client control mode failed to disable.", string.Empty);
                return disabled;
            }
            catch (Exception e)
            {
                if (e as Intel.Manageability.WSManagement.WSManException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.DisableClientControlMode WSMAN error",
                        string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Code.Subcode.Value,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Detail.Text,
							((Intel.Manageability.WSManagement.WSManException)e).WSManFault.Reason.Text
						}));
                }
                if (e as Intel.Manageability.Exceptions.CimException != null)
                {
                    AmtDebugForm.LogEvent(this,
                        AmtDebugForm.EventType.CallFailed,
                        "AmtUserConsent.DisableClientControlMode CIM error",
                        string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", new object[]
						{
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Code.Subcode.Value,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Detail.Text,
							((Intel.Manageability.Exceptions.CimException)e).CimFault.Reason.Text
						}));
                }

                AmtDebugForm.LogEvent(this,
                    AmtDebugForm.EventType.CallFailed,
                    "AmtUserConsent.DisableClientControlMode",
                    string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                return false;
            }
        }

        /// <summary>
        /// Returns null while the system has no WsMan. A later call tries creation again once WsMan
        /// is set, because the field is still null.
        /// </summary>
        private IPS_OptInService getOptInService()
        {
            if ((this._service == null) && (this._system.WsMan != null))
            {
                this._service = new IPS_OptInService(this._system.WsMan.Client);
            }
            return this._service;
        }
    }
}
