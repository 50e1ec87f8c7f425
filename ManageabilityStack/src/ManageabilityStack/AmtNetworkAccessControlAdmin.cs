/*
 * Wraps an endpoint access control admin service, caching the EAC enabled flag and the posture
 * signer settings after a successful read and dropping them when a successful write changes them.
 * Status reads and EnableEAC turn exceptions into FAILED_WEB_CALL, while the posture signer and
 * posture update calls let exceptions reach the caller. ClearCache resets only the status cache,
 * so a cached posture signer survives it and is refreshed only after a successful
 * SetPostureSigner.
 */
using System;

namespace ManageabilityStack
{
    public class AmtNetworkAccessControlAdmin
    {
        AmtSystem system = null;
        EndpointAccessControlAdminService EACA = null;

        #region cache

        /// <summary>
        /// Valid only while GetEACStatusCached is true; the flag, not this value, records whether a
        /// read has happened.
        /// </summary>
        private bool GetEACStatusCache = false;
        private bool GetEACStatusCached = false;

        /// <summary>
        /// Null until a successful GetPosture; then index 0 holds the boxed uint handle and index 1
        /// the boxed bool flag.
        /// </summary>
        private object[] GetPostureCache = null;
        #endregion cache

        public AmtNetworkAccessControlAdmin(AmtSystem system, EndpointAccessControlAdminService eaca)
        {
            this.system = system;
            this.EACA = eaca;
        }

        public void Dispose()
        {
            // The null check lets a second Dispose call pass without touching the service; the
            // field is cleared either way.
            if(EACA != null)
            {
                EACA.Dispose();
            }
            EACA = null;
        }

        #region cache methods
        public void ClearCache()
        {
            GetEACStatusCached = false;
        }

        public void FetchCache()
        {
            bool status;
            GetEACStatus(out status);

            uint signCertificateHandle;
            bool signCertificateHandleSpecified;
            GetPosture(out signCertificateHandle, out signCertificateHandleSpecified);
        }
        #endregion cache

        /*
            get the EAC status
         */
        public AmtCallStatus GetEACStatus(out bool enabled)
        {
            if(GetEACStatusCached == true)
            {
                enabled = GetEACStatusCache;
                return AmtCallStatus.SUCCESS;
            }
            enabled = false;
            // Remains FAILED_WEB_CALL when the service call throws, since the empty catch drops
            // the exception.
            AmtCallStatus returnValue = AmtCallStatus.FAILED_WEB_CALL;

            try 
            {
                returnValue = (AmtCallStatus)EACA.GetEACStatus(out enabled);
            }catch(Exception)
            {

            }

            if (returnValue == AmtCallStatus.SUCCESS)
            {
                GetEACStatusCache = enabled;
                GetEACStatusCached = true;
            }
            return returnValue;
        }

        /**
         Enable or disable Endpoint access control. set the enabled bit accordingly when done.
         */
        public AmtCallStatus EnableEAC(bool enabled)
        {
            AmtCallStatus returnValue = AmtCallStatus.FAILED_WEB_CALL;
            try
            {
                returnValue = (AmtCallStatus)EACA.EnableEAC(enabled);
            }catch(Exception)
            {

            }

            if(returnValue == AmtCallStatus.SUCCESS)
            {
                // Clearing the flag, rather than storing the requested value, makes the next
                // GetEACStatus read the state back from the device.
                GetEACStatusCached = false;
            }
            return returnValue;
        }

        public AmtCallStatus UpdatePostureState(PostureUpdateType postureUpdate)
        {
            // Exceptions propagate to the caller.
            return (AmtCallStatus)EACA.UpdatePostureState(postureUpdate);
        }

        public AmtCallStatus GetPosture(out uint signCertificateHandle, out bool signCertificateHandleSpecified)
        {
            if (GetPostureCache != null)
            {
                // Unboxing needs the exact stored types, which GetPosture itself supplies when it
                // fills the cache.
                signCertificateHandle = (uint)GetPostureCache[0];
                signCertificateHandleSpecified = (bool)GetPostureCache[1];
                return AmtCallStatus.SUCCESS;
            }

            // There is no try/catch here, so exceptions from GetPostureSigner reach the caller and
            // leave the cache unset.
            AmtCallStatus returnValue = (AmtCallStatus)EACA.GetPostureSigner(out signCertificateHandle, out signCertificateHandleSpecified);
            if (returnValue == AmtCallStatus.SUCCESS)
            {
                GetPostureCache = new object[] { signCertificateHandle, signCertificateHandleSpecified };
            }
            return returnValue;
        }

        public AmtCallStatus SetPostureSigner(uint signCertificateHandle, bool signCertificateHandleSpecified)
        {
            uint retval = EACA.SetPostureSigner(signCertificateHandle, signCertificateHandleSpecified);
            // On success the signer cache is dropped so the next GetPosture refetches it.
            if(retval == (uint)AmtCallStatus.SUCCESS)
            {
                GetPostureCache = null;
            }
            return (AmtCallStatus)retval;
        }
    }
}
