// The library used from a caller's code: connect to a device (e.g. the device stand-in, see the README) and print
// its security settings snapshot and its audit log. Arguments: <address> <user> <password>.
using System;
using System.Threading;
using ManageabilityStack;

class Example
{
    static void Main(string[] args)
    {
        AmtSystem system = new AmtSystem(args[0], 16992, args[1], args[2], false, false);
        system.Connect();
        while (system.State == AmtSystemObjState.Connecting) Thread.Sleep(100);
        if (system.State != AmtSystemObjState.Connected) { Console.WriteLine("Not connected"); return; }

        AmtSecuritySettings settings = new AmtSecuritySettings(system.SecurityAdmin, system.Redirection);
        Console.WriteLine("Core {0}, {1} control mode, realm {2}, admin {3}", settings.CoreVersion, settings.ProvisioningMode, settings.DigestRealm, settings.AdminAclEntry);
        foreach (var root in settings.TrustedRootCertificates) Console.WriteLine("Trusted root: " + root.Subject);

        AmtGeneralInfo.AmtAuditLogRecord[] records;
        if (system.GeneralInfo.ReadAuditLog(out records) == AmtCallStatus.SUCCESS)
            foreach (var r in records) Console.WriteLine("{0:u} {1}/{2} by {3} from {4}", r.TimeStamp, r.AuditAppID, r.EventID, r.HttpDigestUsername, r.Address);
        system.Disconnect();
    }
}
