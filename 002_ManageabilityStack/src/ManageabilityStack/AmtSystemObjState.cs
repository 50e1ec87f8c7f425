namespace ManageabilityStack
{
    /// <summary>
    /// Connection state of an AmtSystem. Disconnected is another name of Idle; Joined and Resolved are
    /// other names of Connected, so every reader sees the state that is set.
    /// </summary>
    public enum AmtSystemObjState
    {
        Idle,
        Connecting,
        Connected,
        Disconnected = Idle,
        Joined = Connected,
        Resolved = Connected,
    }
}
