using System;
using System.Net;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// The redirection listener of a system (SOL, IDE-R and KVM sessions are refused while it is off).
    /// A failed call is reported as a WebException, the failure its callers handle.
    /// </summary>
    public class AmtRedirect
    {
        private AmtSystem system;

        public AmtRedirect(AmtSystem system)
        {
            this.system = system;
        }

        public bool GetRedirectionListenerState()
        {
            try
            {
                AMT_RedirectionService service = new AMT_RedirectionService(system.WsMan.Client);
                service.Get();
                return service.ListenerEnabledExist && service.ListenerEnabled;
            }
            catch (WebException) { throw; }
            catch (Exception e) { throw new WebException(e.Message, e); }
        }

        public void SetRedirectionListenerState(bool enabled)
        {
            try
            {
                AMT_RedirectionService service = new AMT_RedirectionService(system.WsMan.Client);
                service.Get();
                service.ListenerEnabled = enabled;
                service.Put();
            }
            catch (WebException) { throw; }
            catch (Exception e) { throw new WebException(e.Message, e); }
        }
    }
}
