using System;
using System.Collections;

using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
	/// <summary>
	/// A registered application as one storage session sees it.
	/// </summary>
	public class AmtStorageApplication
	{
		public uint Handle;
		public string Vendor;
		public string Application;
		public string Enterprise;
	}

	/// <summary>
	/// A block of third-party storage, named by its handle.
	/// </summary>
	public class AmtStorageBlock
	{
		public uint Handle;
	}

	/// <summary>
	/// One third-party data storage session of an application (enterprise, vendor and application
	/// names and UUID) over WS-Management: Connect registers the application, Dispose unregisters it.
	/// Device status codes are returned as they come.
	/// </summary>
	public class AmtStorageWrapper
	{
		public enum AmtStorageStatus : uint
		{
			SUCCESS        = 0,
			INTERNAL_ERROR = 1
		}

		public Guid   ApplicationGuid;
		public string AppName;
		public string VendorName;
		public string EnterpriseName;
		public uint   SessionHandle;

		private AmtSystem system;
		private AMT_ThirdPartyDataStorageService service = null;

		public AmtStorageWrapper(AmtSystem system, string enterprise, string vendor, string application, Guid uuid)
		{
			this.system     = system;
			EnterpriseName  = enterprise;
			VendorName      = vendor;
			AppName         = application;
			ApplicationGuid = uuid;
		}

		/// <summary>
		/// Opens the session; without WS-Management there is no storage service to open it on.
		/// </summary>
		public AmtStorageStatus Connect()
		{
			if (system.WsMan == null)
			{
				return AmtStorageStatus.INTERNAL_ERROR;
			}
			try
			{
				service = new AMT_ThirdPartyDataStorageService(system.WsMan.Client);
				AmtStorageStatus st = (AmtStorageStatus) service.RegisterApplication(ApplicationGuid.ToByteArray(), VendorName, AppName, EnterpriseName, out SessionHandle);
				if (st != AmtStorageStatus.SUCCESS)
				{
					service = null;
				}
				return st;
			}
			catch (Exception ex)
			{
				service = null;
				return Failed(ex);
			}
		}

		public void Dispose()
		{
			if (service == null)
			{
				return;
			}
			try
			{
				service.UnregisterApplication(SessionHandle);
			}
			catch (Exception ex)
			{
				Failed(ex);
			}
			service = null;
		}

		/// <summary>
		/// The handle of this session's own application; 0 when it cannot be read.
		/// </summary>
		public uint GetHandle()
		{
			uint handle = 0;
			try
			{
				service.GetCurrentApplicationHandle(SessionHandle, out handle);
			}
			catch (Exception ex)
			{
				Failed(ex);
			}
			return handle;
		}

		public AmtStorageStatus GetRegisteredApplications(out AmtStorageApplication[] apps)
		{
			apps = null;
			try
			{
				uint[] handles;
				AmtStorageStatus st = (AmtStorageStatus) service.GetRegisteredApplications(SessionHandle, out handles);
				if (st != AmtStorageStatus.SUCCESS)
				{
					return st;
				}
				ArrayList list = new ArrayList();
				foreach (uint handle in handles)
				{
					AmtStorageApplication app = new AmtStorageApplication();
					app.Handle = handle;
					// An application whose attributes cannot be read is left out.
					if ((AmtStorageStatus) service.GetApplicationAttributes(SessionHandle, handle, out app.Vendor, out app.Application, out app.Enterprise) == AmtStorageStatus.SUCCESS)
					{
						list.Add(app);
					}
				}
				apps = (AmtStorageApplication[]) list.ToArray(typeof(AmtStorageApplication));
				return st;
			}
			catch (Exception ex)
			{
				return Failed(ex);
			}
		}

		/// <summary>
		/// The blocks the application owns; null when they cannot be read.
		/// </summary>
		public AmtStorageBlock[] GetBlockList(uint applicationHandle)
		{
			try
			{
				uint[] handles;
				if ((AmtStorageStatus) service.GetAllocatedBlocks(SessionHandle, applicationHandle, out handles) != AmtStorageStatus.SUCCESS)
				{
					return null;
				}
				AmtStorageBlock[] blocks = new AmtStorageBlock[handles.Length];
				for (int i = 0; i < handles.Length; ++i)
				{
					blocks[i] = new AmtStorageBlock();
					blocks[i].Handle = handles[i];
				}
				return blocks;
			}
			catch (Exception ex)
			{
				Failed(ex);
				return null;
			}
		}

		/// <summary>
		/// Allocates a visible block of the given size for this session's application.
		/// </summary>
		public AmtStorageStatus AllocateBlock(string name, uint size, out AmtStorageBlock block)
		{
			block = null;
			try
			{
				uint handle;
				AmtStorageStatus st = (AmtStorageStatus) service.AllocateBlock(SessionHandle, size, false, name, out handle);
				if (st == AmtStorageStatus.SUCCESS)
				{
					block = new AmtStorageBlock();
					block.Handle = handle;
				}
				return st;
			}
			catch (Exception ex)
			{
				return Failed(ex);
			}
		}

		private AmtStorageStatus Failed(Exception ex)
		{
			if (system.WsMan != null)
			{
				system.WsMan.WsmanException(ex);
			}
			return AmtStorageStatus.INTERNAL_ERROR;
		}
	}
}
