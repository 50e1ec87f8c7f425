/*
 * Wraps an endpoint access control service so that the EAC enabled flag, the full signed posture
 * and the posture change hash are each read from the device once and then served from fields on
 * this object. Each getter returns its cached value when present. Otherwise it calls the service,
 * turns any exception into UNSUPPORTED, and stores the result only on SUCCESS. ClearCache forgets
 * all three values. FetchCache fills the status and full posture caches but not the separate hash
 * cache.
 */
using System;

namespace ManageabilityStack
{
    public class AmtNetworkAccessControl
    {
        AmtSystem system = null;
        EndpointAccessControlService EAC = null;


        #region cache
        /// <summary>
        /// Holds the last successful status and means something only while GetEACStatusCached is
        /// true, because false is also a valid enabled value.
        /// </summary>
        private bool GetEACStatusCache = false;
        private bool GetEACStatusCached = false;

        /// <summary>
        /// Null means not fetched yet; once filled, index 0 is the signed posture and index 1 is
        /// the change hash, both as byte arrays.
        /// </summary>
        private object[] GetPostureCache = null;
        /// <summary>
        /// Filled only by GetPostureHash, separately from the hash stored inside GetPostureCache.
        /// </summary>
        private byte[] GetPostureHashCache = null;
        #endregion cache

        public AmtNetworkAccessControl(AmtSystem system, EndpointAccessControlService service)
        {
            this.EAC = service;
            this.system = system;
        }

        public void Dispose()
        {
            EAC.Dispose();
            EAC = null;
        }

        #region cache methods
        public void ClearCache()
        {
            GetEACStatusCached = false;
            GetPostureCache = null;
            GetPostureHashCache = null;
        }

        public void FetchCache()
        {
            bool status;
            GetEACStatus(out status);

            byte[] signedPosture;
            byte[] postureChangeHash;
            GetPosture(out signedPosture, out postureChangeHash);
        }
        #endregion cache

        /*
        Set the EAC status to whether EAC is enabled or not.
        */
        public AmtCallStatus GetEACStatus(out bool enabled)
        {
            // Assigned before any return so the out value is false whenever the call fails or
            // throws.
            enabled = false;
            if(GetEACStatusCached == true)
            {
                enabled = GetEACStatusCache;
                return AmtCallStatus.SUCCESS;
            }

            // Stays UNSUPPORTED if the service call throws, because the empty catch discards the
            // exception.
            AmtCallStatus returnValue = AmtCallStatus.UNSUPPORTED;
            try
            {
                returnValue = (AmtCallStatus)EAC.GetEACStatus(out enabled);
            }catch(Exception)
            {

            }

            // Only a successful result is cached, so a failure is retried on the next call.
            if(returnValue == AmtCallStatus.SUCCESS)
            { 
                GetEACStatusCache = enabled;
                GetEACStatusCached = true;
            }
            return returnValue;
        }

        /**
        Set the byte array of the posture state signed to the supplied arrays. The first byte array is the posture signed and the second byte
        array is the hash of the change.
        */
        public AmtCallStatus GetPosture(out byte[] signedPosture, out byte[] postureChangeHash)
        {
            signedPosture = null;
            postureChangeHash = null;
            if (GetPostureCache != null)
            {
                // The cached arrays themselves are returned, so every caller gets the same
                // instances.
                signedPosture = (byte[])GetPostureCache[0];
                postureChangeHash = (byte[])GetPostureCache[1];
                return AmtCallStatus.SUCCESS;
            }

            AmtCallStatus returnValue = AmtCallStatus.UNSUPPORTED;

            try
            {
                returnValue = (AmtCallStatus)EAC.GetPosture(PostureTypeType.PostureAvpTypeFull, out signedPosture, out postureChangeHash);
            }catch(Exception)
            {

            }

            if(returnValue == AmtCallStatus.SUCCESS)
            {
                GetPostureCache = new object[] { signedPosture, postureChangeHash };
            }
            return returnValue;
        }

        /**
         Set the byte array to the hash of the posture change.
         */
        public AmtCallStatus GetPostureHash(out byte[] postureChangeHash)
        {
            postureChangeHash = null;
            if(GetPostureHashCache != null)
            {
                postureChangeHash = GetPostureHashCache;
                return AmtCallStatus.SUCCESS;
            }

            AmtCallStatus returnValue = AmtCallStatus.UNSUPPORTED;

            try
            {
                returnValue = (AmtCallStatus)EAC.GetPostureHash(PostureTypeType.PostureAvpTypeFull, out postureChangeHash);
            }catch(Exception)
            {

            }
            if(returnValue == AmtCallStatus.SUCCESS)
            {
                GetPostureHashCache = postureChangeHash;
            }
            return returnValue;
        }
    }
}
