/*
 * Reads a system's power state and sends power commands over WS-Management. GetSystemPowerStateEx
 * takes the power state from the first enumerated power management association and maps its
 * numeric value onto AmtPowerStates. SendRemoteControl maps a remote control command to a target
 * power state and requests that change for the computer system named "ManagedSystem". Exceptions
 * from either path are passed to the WS-Management exception handler when one exists.
 */
using System;
using System.Collections.ObjectModel;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack.AmtRemoteControl
{
    /// <summary>
    /// System power states as the remote control service reports them; Nostate when none could be read.
    /// </summary>
    public enum AmtPowerStates
    {
        S0,
        S1,
        S2,
        S3,
        S4,
        S5,
        S4S5,
        MechanicalOff,
        Sleeping,
        SleepingOrHibernating,
        SoftOffOverride,
        LegacyOn,
        LegacyOff,
        Unknown13,
        Unknown14,
        Unknown15,
        /// <summary>
        /// Left as the result both when nothing could be read and when the reported value has no
        /// mapping.
        /// </summary>
        Nostate,
    }

    /// <summary>
    /// Remote power control of a system over WS-Management: reads the power state and sends the
    /// remote control commands power up (0x11), power down (0x12) and reset (0x10).
    /// </summary>
    public class AmtRemote
    {
        private AmtSystem system;

        public AmtRemote(AmtSystem system)
        {
            this.system = system;
        }

        public AmtCallStatus GetSystemPowerStateEx(out AmtPowerStates state, out bool batteryPower, out bool osLockup)
        {
            state = AmtPowerStates.Nostate;
            batteryPower = false;
            osLockup = false;
            try
            {
                Collection<CIM_AssociatedPowerManagementService> services = CIM_AssociatedPowerManagementService.Enumerate(system.WsMan.Client);
                // No association, or one without a power state, gives NOT_READY with the state
                // still Nostate.
                if (services.Count == 0 || !services[0].PowerStateExist) return AmtCallStatus.NOT_READY;
                // For example 2 becomes S0 and 8 becomes S5; an unlisted value such as 5 leaves
                // Nostate while still returning SUCCESS.
                switch (services[0].PowerState)
                {
                    case 2: state = AmtPowerStates.S0; break;
                    case 3: state = AmtPowerStates.S1; break;
                    case 4: state = AmtPowerStates.S3; break;
                    case 6: state = AmtPowerStates.MechanicalOff; break;
                    case 7: state = AmtPowerStates.S4; break;
                    case 8: state = AmtPowerStates.S5; break;
                }
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception e)
            {
                // The exception is reported only if WS-Management exists; the caller just sees
                // FAILED_WEB_CALL.
                if (system.WsMan != null) system.WsMan.WsmanException(e);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        public void SendRemoteControl(int command, int ianaOemNumber, int specialCommand, int specialCommandParameter, int bootOptions, int oemParameters)
        {
            ushort powerState;
            // Reset 0x10 becomes state 10, power up 0x11 becomes 2 and power down 0x12 becomes 8;
            // any other command returns without a call.
            switch (command)
            {
                case 0x10: powerState = 10; break;
                case 0x11: powerState = 2; break;
                case 0x12: powerState = 8; break;
                default: return;
            }
            try
            {
                CIM_PowerManagementService service = new CIM_PowerManagementService(system.WsMan.Client);
                CimReference job;
                // The returned job reference is discarded, so the caller gets no result or
                // progress of the change.
                service.RequestPowerStateChange(powerState, ComputerSystemReference(), out job);
            }
            catch (Exception e)
            {
                if (system.WsMan != null) system.WsMan.WsmanException(e);
            }
        }

        /// <summary>
        /// Returns the reference of the first enumerated computer system named "ManagedSystem", or
        /// null when none has that name.
        /// </summary>
        private CimReference ComputerSystemReference()
        {
            foreach (CIM_ComputerSystem computer in CIM_ComputerSystem.Enumerate(system.WsMan.Client))
                if (computer.NameExist && computer.Name == "ManagedSystem") return computer.Reference;
            return null;
        }
    }
}
