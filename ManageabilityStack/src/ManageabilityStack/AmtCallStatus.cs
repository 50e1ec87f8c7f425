namespace ManageabilityStack
{
    /// <summary>
    /// Status of a call to an AMT device: the device's own status codes, and the library's codes for calls
    /// that did not reach the device. Ok, Success and OK are other names of SUCCESS; the order of the names
    /// makes ToString() give SUCCESS.
    /// </summary>
    public enum AmtCallStatus : uint
    {
        OK = SUCCESS,
        Ok = SUCCESS,
        Success = SUCCESS,
        SUCCESS = 0,
        INTERNAL_ERROR = 1,
        NOT_READY = 2,
        INVALID_PT_MODE = 3,
        INVALID_MESSAGE_LENGTH = 4,
        NOT_PERMITTED = 0x10,
        MAX_LIMIT_REACHED = 0x17,
        INVALID_PARAMETER = 0x24,
        INVALID_HANDLE = 0x805,
        FAILED_WEB_CALL = 0x10000,
        NO_WSMAN = 0x10001,
        CALL_SKIPPED = 0x10002,
        UNSUPPORTED = 0x10003,
        NO_PROCESS = 0x10004,
    }
}
