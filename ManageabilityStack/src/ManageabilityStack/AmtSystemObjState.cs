namespace ManageabilityStack
{
    /// <summary>
    /// Connection state of an AmtSystem. Disconnected is another name of Idle; Joined and Resolved are
    /// other names of Connected, so every reader sees the state that is set. The order of the names makes
    /// ToString() give the main name of each state.
    /// </summary>
    public enum AmtSystemObjState
    {
        Idle,
        Connecting,
        Joined = Connected,
        Connected = 2,
        Resolved = Connected,
        Disconnected = Idle,
    }
}
