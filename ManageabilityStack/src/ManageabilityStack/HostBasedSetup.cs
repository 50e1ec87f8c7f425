using System;
using System.Threading;

namespace ManageabilityStack
{
    /// <summary>
    /// Host-based setup over the local ME: control mode and unprovisioning. Host-based
    /// unprovisioning is possible only in Client Control Mode.
    /// </summary>
    public static class HostBasedSetup
    {
        public delegate void IsHostBasedSetupPossibleAsyncCallback(bool isPossible);

        private const int GET_CONTROL_MODE_REQUEST = 0x0400006B;
        private const int GET_CONTROL_MODE_RESPONSE = 0x0480006B;
        private const byte CLIENT_CONTROL_MODE = 1;

        /// <summary>
        /// Opens its own connection to the ME on a worker thread and calls back there.
        /// </summary>
        public static void IsHostBasedUnprovisionPossibleAsync(IsHostBasedSetupPossibleAsyncCallback callback)
        {
            ThreadPool.QueueUserWorkItem(delegate
            {
                bool possible = false;
                using (HeciWrapper heci = new HeciWrapper())
                {
                    byte controlMode;
                    byte[] allowedControlModes;
                    possible = GetCurrentControlModes(out controlMode, out allowedControlModes, heci) == AmtCallStatus.SUCCESS && controlMode == CLIENT_CONTROL_MODE;
                }
                callback(possible);
            });
        }

        /// <summary>
        /// Reads the current control mode (0 not provisioned, 1 client, 2 admin). The ME does not
        /// report the allowed modes, so both modes host-based setup can reach are given.
        /// </summary>
        public static AmtCallStatus GetCurrentControlModes(out byte controlMode, out byte[] allowedControlModes, HeciWrapper heci)
        {
            controlMode = 0;
            allowedControlModes = null;
            byte[] request = new byte[12];
            request[0] = 1; request[1] = 1;
            BitConverter.GetBytes(GET_CONTROL_MODE_REQUEST).CopyTo(request, 4);
            byte[] reply = heci.ExecuteCommand(request, 2000);
            if (reply == null || BitConverter.ToInt32(reply, 4) != GET_CONTROL_MODE_RESPONSE) { return AmtCallStatus.NOT_READY; }
            AmtCallStatus status = (AmtCallStatus)BitConverter.ToUInt32(reply, 12);
            if (status == AmtCallStatus.SUCCESS && reply.Length < 20) { status = AmtCallStatus.INVALID_MESSAGE_LENGTH; }
            if (status != AmtCallStatus.SUCCESS) { return status; }
            controlMode = (byte)BitConverter.ToInt32(reply, 16);
            allowedControlModes = new byte[] { 1, 2 };
            return status;
        }

        public static string GetControlModeString(byte controlMode)
        {
            switch (controlMode)
            {
                case 0: return "Not provisioned";
                case CLIENT_CONTROL_MODE: return "Client Control Mode";
                case 2: return "Admin Control Mode";
            }
            return "Unknown (" + controlMode + ")";
        }

        public static string GetControlModesString(byte[] allowedControlModes)
        {
            if (allowedControlModes == null) { return ""; }
            string[] names = new string[allowedControlModes.Length];
            for (int i = 0; i < names.Length; i++) { names[i] = GetControlModeString(allowedControlModes[i]); }
            return string.Join(", ", names);
        }

        /// <summary>
        /// Asks the ME to unprovision in its current provisioning mode and returns its status.
        /// </summary>
        public static HeciWrapper.AMTSTATUS UnProvisionMEI(HeciWrapper heci)
        {
            if (heci.MeInfo == null) { return HeciWrapper.AMTSTATUS.NOT_READY; }
            MeProvisioningMode mode = heci.MeInfo.GetProvisioningMode();
            return heci.MeInfo.Unprovision((mode == null) ? MeProvisioningMode.ProvisioningModeEnum.None : mode.ProvisioningMode);
        }
    }
}
