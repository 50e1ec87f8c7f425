using System;
using System.IO;
using System.Threading;
using ManageabilityStack;

namespace Tests
{
    /// <summary>Device stand-ins hosted in the test process, and systems connected to them as the program connects them.</summary>
    public static class StandIn
    {
        public const string User = "admin";
        public const string Password = "Test-P@ss1";

        public static string DataFile(string name)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/AmtDevice/" + name))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs/AmtDevice/" + name);
        }

        public static AmtDevice.DeviceServer Start(string address, int port, string dataFile = "device1.txt")
        {
            AmtDevice.DeviceServer server = new AmtDevice.DeviceServer(address, port, User, Password, DataFile(dataFile));
            server.Start();
            return server;
        }

        /// <summary>Connects and waits until the connection is made or has failed.</summary>
        public static AmtSystem Connect(string address, int port, string password = Password)
        {
            AmtSystem system = new AmtSystem(address, port, User, password, true, false);
            system.Connect();
            for (int i = 0; i < 200 && system.State == AmtSystemObjState.Connecting; i++) Thread.Sleep(50);
            return system;
        }
    }
}
