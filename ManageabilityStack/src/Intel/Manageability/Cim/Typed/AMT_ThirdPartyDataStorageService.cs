/*
 * Wraps the device's third-party data storage methods as typed calls. Each method passes its
 * inputs to Call as alternating name and value pairs. It reads any out-parameters from the reply
 * element by name with Out<T>, and returns the uint that Result gives for that same reply.
 * RegisterApplication yields the SessionHandle that every other method here takes as its first
 * argument, so it must run first. UnregisterApplication gives that handle back. Application
 * handles from GetRegisteredApplications or GetCurrentApplicationHandle are what
 * GetApplicationAttributes and GetAllocatedBlocks take.
 */
using System.Xml;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>Third-party data storage sessions: an application registers, then lists and allocates blocks.</summary>
    public class AMT_ThirdPartyDataStorageService : CimBase
    {
        public AMT_ThirdPartyDataStorageService(WsManClient client) : base(client, AMT) { }

        public uint RegisterApplication(byte[] CallerUUID, string VendorName, string ApplicationName, string EnterpriseName, out uint SessionHandle)
        {
            XmlElement o = Call("RegisterApplication", "CallerUUID", CallerUUID, "VendorName", VendorName, "ApplicationName", ApplicationName, "EnterpriseName", EnterpriseName);
            // The out-value is taken from the reply before the status is read, so it is assigned
            // whatever the status says; check the returned status before using the handle.
            SessionHandle = Out<uint>(o, "SessionHandle");
            return Result(o);
        }

        public uint UnregisterApplication(uint SessionHandle)
        {
            return Result(Call("UnregisterApplication", "SessionHandle", SessionHandle));
        }

        public uint GetCurrentApplicationHandle(uint SessionHandle, out uint ApplicationHandle)
        {
            XmlElement o = Call("GetCurrentApplicationHandle", "SessionHandle", SessionHandle);
            ApplicationHandle = Out<uint>(o, "ApplicationHandle");
            return Result(o);
        }

        public uint GetRegisteredApplications(uint SessionHandle, out uint[] ApplicationHandles)
        {
            XmlElement o = Call("GetRegisteredApplications", "SessionHandle", SessionHandle);
            ApplicationHandles = Out<uint[]>(o, "ApplicationHandles");
            return Result(o);
        }

        public uint GetApplicationAttributes(uint SessionHandle, uint Handle, out string VendorName, out string ApplicationName, out string EnterpriseName)
        {
            XmlElement o = Call("GetApplicationAttributes", "SessionHandle", SessionHandle, "Handle", Handle);
            VendorName = Out<string>(o, "VendorName");
            ApplicationName = Out<string>(o, "ApplicationName");
            EnterpriseName = Out<string>(o, "EnterpriseName");
            return Result(o);
        }

        /// <summary>
        /// BlockOwnerApplication picks whose blocks are listed, by application handle, and the
        /// handles of those blocks come back as an array.
        /// </summary>
        public uint GetAllocatedBlocks(uint SessionHandle, uint BlockOwnerApplication, out uint[] BlockHandles)
        {
            XmlElement o = Call("GetAllocatedBlocks", "SessionHandle", SessionHandle, "BlockOwnerApplication", BlockOwnerApplication);
            BlockHandles = Out<uint[]>(o, "BlockHandles");
            return Result(o);
        }

        public uint AllocateBlock(uint SessionHandle, uint BytesRequested, bool BlockHidden, string BlockName, out uint BlockHandle)
        {
            XmlElement o = Call("AllocateBlock", "SessionHandle", SessionHandle, "BytesRequested", BytesRequested, "BlockHidden", BlockHidden, "BlockName", BlockName);
            BlockHandle = Out<uint>(o, "BlockHandle");
            return Result(o);
        }
    }
}
