/*
 * Defines the members a panel type exposes to a MainForm parent, from setup to command handling.
 */
namespace Hi_Manager.Panels
{
    public interface PanelInterface 
    {
        void Setup(MainForm parent, object obj1, object obj2);

        void Cleanup();

        void UpdatePanel();

        void ForceUpdatePanel();

        void PerformAction(string command, object[] args);
    }
}
