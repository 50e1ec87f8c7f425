/*
 * Administers the third-party data storage of a managed system. It reads and caches the global
 * storage attributes, the registered applications, the enterprise (EACL) entries and the
 * allocation (FPACL) entries, and it adds, updates and removes them. Each public operation takes
 * one of three paths. With system.LimitedFeatures it returns fixed data or refuses changes. When
 * system.WsMan is set it calls the private WSMAN_ wrappers, which build a fresh
 * AMT_ThirdPartyDataStorageAdministrationService on each call. Otherwise it calls the
 * storageAdministrationService proxy passed to the constructor. Getters fill the array caches on
 * demand and mutators null them; the per-handle tables let a refresh reuse objects for handles
 * that are still reported. Block access goes through AmtStorageWrapper objects kept in
 * WrapperTable, which Dispose releases.
 */
using System;
using System.Collections;

using Intel.Manageability.Cim.Typed;
using Intel.Manageability.Storage;

namespace ManageabilityStack
{
#region AmtStorage Class
	/// <summary>
	/// This class implements the Intel(R) AMT Storage.
	/// </summary>
	public class AmtStorage
	{
#region Private Implementation
		#region Member Variables
		// 
		// Internal Variables
		//
		private AmtSystem system = null;
		/// <summary>
		/// Connected storage wrappers. GetStorageWrapper(AmtApplication) keys them by application
		/// handle and the name-based overload keys them by the wrapper's SessionHandle. The
		/// name-based overload searches every value, and Dispose disposes every value.
		/// </summary>
		private Hashtable WrapperTable = new Hashtable();
		/// <summary>
		/// Application objects by handle from the last full read. GetRegisteredApplications
		/// replaces this table rather than merging into it, so handles no longer reported drop out.
		/// ClearCache leaves it alone, so a known handle's attributes are not read again after a
		/// ClearCache.
		/// </summary>
		private Hashtable AmtApplicationCache = new Hashtable();
		/// <summary>
		/// Enterprise objects by handle. GetEnterpriseEntries replaces this table on each full read
		/// in the same way, and ClearCache does not touch it.
		/// </summary>
		private Hashtable enterpriseCache = new Hashtable();
		/// <summary>
		/// Per-handle allocation entries, apart from the list in StorageAllocationsCache below;
		/// this one survives ClearCache and is what keeps entries alive between refreshes.
		/// </summary>
		private Hashtable storageAllocationsByHandle = new Hashtable();
		
		//
		// WSMAN Proxies		
		//
		private StorageAdministrationService    storageAdministrationService;
		//
		// WS Proxies
		//                        
		private AmtStorageWrapper SingleWrapper = null;

		/// <summary>
		/// In each of these array caches, null means not fetched yet and an empty array means
		/// fetched with nothing found. Every mutating method resets the cache it affects to null.
		/// </summary>
		private AmtApplication []             RegisteredApplicationsCache = null;
		private GlobalStorageAttributesType   StorageAttributesCache      = null;
		private AmtEnterprise []              EnterpriseEntriesCache      = null;
		private AmtStorageAlloc []            StorageAllocationsCache     = null;
		#endregion
		#region WSMAN
			#region GetGlobalStorageAttributes
			/// <summary>
			/// Every WSMAN_ wrapper follows one pattern. It sets each out value to zero or null
			/// first, so callers get defined values when there is no WSMAN client. It returns
			/// NO_WSMAN when system or its WsMan is missing. It calls the service and casts the
			/// service's numeric status to AmtCallStatus. Any exception becomes FAILED_WEB_CALL.
			/// </summary>
			AmtCallStatus WSMAN_GetGlobalStorageAttributes(
				out
				uint                          TotalStorage,
				out
				uint                          TotalAllocatedStorage,
				out
				uint                          MaxPartnerStorage,
				out
				uint                          TotalPartnerAllocatedStorage,
				out
				uint                          MaxNonPartnerStorage,
				out
				UInt16                        MaxFpaclEntries,
				out
				UInt16                        MaxAslEntries,
				out
				UInt16                        MaxEaclEntries,
				out
				UInt16                        MaxGroupsPerBlock,
				out
				UInt16                        MaxMembersPerGroup,
				out
				uint                          MaxNonPartnerTotalAllocationSize
				)
			{
				// These defaults are what GetStorageAttributes would see on NO_WSMAN, although it
				// discards them on any status other than SUCCESS.
				TotalStorage                     = 0;
				TotalAllocatedStorage            = 0;
				MaxPartnerStorage                = 0;
				TotalPartnerAllocatedStorage     = 0;
				MaxNonPartnerStorage             = 0;
				MaxFpaclEntries                  = 0;
				MaxAslEntries                    = 0;
				MaxEaclEntries                   = 0;
				MaxGroupsPerBlock                = 0;
				MaxMembersPerGroup               = 0;
				MaxNonPartnerTotalAllocationSize = 0;				
				

				// This check lets callers reach the wrapper without checking WsMan themselves. The
				// public methods check it anyway to choose their path.
				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					// A new service object is built on the shared WsMan client for each call, so
					// no per-call state is kept between requests.
					return (AmtCallStatus) service.GetGlobalStorageAttributes(out TotalStorage,
																			  out TotalAllocatedStorage, 
																			  out MaxPartnerStorage, 
																			  out TotalPartnerAllocatedStorage, 
																			  out MaxNonPartnerStorage, 
																			  out MaxFpaclEntries, 
																			  out MaxAslEntries, 
																			  out MaxEaclEntries, 
																			  out MaxGroupsPerBlock, 
																			  out MaxMembersPerGroup, 
																			  out MaxNonPartnerTotalAllocationSize);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						// The exception is passed to the WsMan object for reporting and then
						// swallowed; callers see only the status code.
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_GetGlobalStorageAttributes --

			#region SetGlobalStorageAttributes
			/// <summary>
			/// MaxNonPartnerTotalAllocationSize is a UInt16 here, matching SetStorageAttributes,
			/// although the getter reads it back as a uint.
			/// </summary>
			AmtCallStatus WSMAN_SetGlobalStorageAttributes(
				uint            MaxPartnerStorage,
				UInt16          MaxNonPartnerTotalAllocationSize
				)
			{
				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.SetGlobalStorageAttributes(MaxPartnerStorage, 
																			  MaxNonPartnerTotalAllocationSize);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_SetGlobalStorageAttributes --

			#region AdminGetRegisteredApplications
			AmtCallStatus WSMAN_AdminGetRegisteredApplications(
				out UInt32 []    ApplicationHandles
				)
			{
				// Null handles on failure are treated by GetRegisteredApplications as zero
				// applications.
				ApplicationHandles = null;

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.AdminGetRegisteredApplications(out ApplicationHandles);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_AdminGetRegisteredApplications --
		
			#region WSMAN_AdminGetApplicationAttributes
			/// <summary>
			/// On failure every out value stays null, zero or false. GetRegisteredApplications
			/// ignores the status, so it still builds an application from these values: the names
			/// are null and the UUID becomes Guid.Empty because a null array fails the length-16
			/// test.
			/// </summary>
			AmtCallStatus WSMAN_AdminGetApplicationAttributes(
				uint                Handle,
				out
				UInt32              AttrType,
				out
				byte[]              UUID,
				out
				string              VendorName,
				out
				string              ApplicationName,
				out
				string              EnterpriseName,
				out
				uint                CurrentAllocationSize,
				out
				bool                ActiveSession,
				out
				bool                Partner
				)
			{
				// These defaults are what a failed read hands back to GetRegisteredApplications,
				// which does not look at the returned status.
				UUID = null;
				AttrType = 0;
				VendorName = null;
				ApplicationName= null;
				EnterpriseName = null;
				CurrentAllocationSize = 0;
				ActiveSession = false;
				Partner = false;			

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.AdminGetApplicationAttributes(
							Handle, 
							out AttrType,
							out UUID,
							out VendorName, 
							out ApplicationName, 
							out EnterpriseName,
							out CurrentAllocationSize, 
							out ActiveSession, 
							out Partner);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_AdminGetApplicationAttributes --

			#region WSMAN_AdminRemoveApplication
			/// <summary>
			/// Removes the registration for one application handle. Its caller clears the affected
			/// caches before calling.
			/// </summary>
			AmtCallStatus WSMAN_AdminRemoveApplication(
				uint       Handle
				)
			{
				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService             service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.AdminRemoveApplication(Handle);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_AdminRemoveApplication --

			#region WSMAN_AddStorageEaclEntry
			AmtCallStatus WSMAN_AddStorageEaclEntry(
				string             EnterpriseName,
				out
				UInt32             Handle
				)
			{
				// Handle stays 0 on any failure. AddEnterpriseEntry ignores the status, so a
				// failed add returns an enterprise object with handle 0.
				Handle = 0;

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService             service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.AddStorageEaclEntry(EnterpriseName, out Handle);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_AddStorageEaclEntry --


			#region WSMAN_EnumerateStorageEaclEntries				
			/// <summary>
			/// Handles stay null on failure, which GetEnterpriseEntries counts as zero entries.
			/// </summary>
			AmtCallStatus WSMAN_EnumerateStorageEaclEntries(
				out UInt32 []             Handles
				)
			{
				Handles = null;

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService             service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.EnumerateStorageEaclEntries(out Handles);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_EnumerateStorageEaclEntries --


			#region WSMAN_GetStorageEaclEntry
			AmtCallStatus WSMAN_GetStorageEaclEntry(
				uint             Handle,
				out              string EnterpriseName
				)
			{			
				// A failed read leaves the name null. The caller still creates and caches an
				// enterprise with that null name.
				EnterpriseName = null;

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.GetStorageEaclEntry(Handle, out EnterpriseName);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_GetStorageEaclEntry --

			#region WSMAN_RemoveStorageEaclEntry
			/// <summary>
			/// Removes one enterprise entry by handle. The status is passed straight back through
			/// RemoveEnterpriseEntry.
			/// </summary>
			AmtCallStatus WSMAN_RemoveStorageEaclEntry(
				uint             Handle
				)
			{				
				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.RemoveStorageEaclEntry(Handle);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_RemoveStorageEaclEntry --

			#region WSMAN_AddStorageFpaclEntry
			/// <summary>
			/// The argument order is attribute type, application name, vendor name, partner flag,
			/// size. AddStorageFpaclEntry passes the matching AmtStorageAlloc fields in this order.
			/// </summary>
			AmtCallStatus WSMAN_AddStorageFpaclEntry(
				uint               AttrType,
				string             ApplicationName,
				string             VendorName,
				bool               IsPartner,
				uint               TotalAllocationSize,
				out
				uint               Handle
				)
			{
				// Handle stays 0 on failure, and AddStorageFpaclEntry stores it in the returned
				// entry without checking the status.
				Handle = 0;

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.AddStorageFpaclEntry(AttrType, ApplicationName, VendorName, IsPartner, TotalAllocationSize, out Handle);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_AddStorageFpaclEntry --

			#region WSMAN_EnumerateStorageAllocEntries
			/// <summary>
			/// Handles stay null on failure, which GetStorageAllocations counts as zero entries.
			/// </summary>
			AmtCallStatus WSMAN_EnumerateStorageAllocEntries(
				out UInt32 []            Handles
				)
			{
				Handles = null;

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.EnumerateStorageAllocEntries(out Handles);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_EnumerateStorageAllocEntries --


			#region WSMAN_GetStorageAllocEntry
			AmtCallStatus WSMAN_GetStorageAllocEntry(
				uint               Handle,
				out
				UInt32             AttrType,
				out
				string             ApplicationName,
				out
				string             VendorName,
				out
				bool               IsPartner,
				out
				uint               TotalAllocationSize
				)
			{
				// On failure the caller builds an allocation entry from these null and zero values
				// and caches it by handle.
				AttrType = 0;
				ApplicationName = null;
				VendorName = null;
				IsPartner = false;
				TotalAllocationSize = 0;	

				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.GetStorageAllocEntry(Handle, 
																		out AttrType, 
																		out ApplicationName, 
																		out VendorName,  
																		out IsPartner, 
																		out TotalAllocationSize);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_GetStorageAllocEntry --
		
			#region WSMAN_UpdateStorageFpaclEntry
			/// <summary>
			/// Only the handle and the new size go to the service. UpdateStorageFpaclEntry changes
			/// the local object only after SUCCESS.
			/// </summary>
			AmtCallStatus WSMAN_UpdateStorageFpaclEntry(
				uint               Handle,
				uint               NewAllocationSize
				)
			{			
				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.UpdateStorageFpaclEntry(Handle, NewAllocationSize);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_UpdateStorageFpaclEntry --

			#region WSMAN_RemoveStorageFpaclEntry
			/// <summary>
			/// Removes one allocation entry by handle. RemoveStorageFpaclEntry has already nulled
			/// the allocation cache before this call.
			/// </summary>
			AmtCallStatus WSMAN_RemoveStorageFpaclEntry(
				uint             Handle
				)
			{				
				if(system == null || system.WsMan == null)
				{
					return AmtCallStatus.NO_WSMAN;
				}

				try
				{
					AMT_ThirdPartyDataStorageAdministrationService service = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
					return (AmtCallStatus) service.RemoveStorageFpaclEntry(Handle);
				}
				catch(Exception ex)
				{
					// Raise WSMAN Exception on Debug
					if(system != null && system.WsMan != null)
					{
						system.WsMan.WsmanException(ex);			
					}
					return AmtCallStatus.FAILED_WEB_CALL;
				}
			}
			#endregion -- WSMAN_RemoveStorageFpaclEntry --

		#endregion

#endregion // AmtStorage Internal Varibles
	
#region Public AmtStorage
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="system">Refrence to Amt System.</param>
		public AmtStorage(AmtSystem system, StorageAdministrationService storageAdministrationService, StorageService storageService)
		{
#region Internal Data Structures Setup
			//
			//
			this.system = system;

			//
			// WSMAN Proxies		
			//
			this.storageAdministrationService    = storageAdministrationService;
#endregion
		}

		/// <summary>
		/// Disposes each wrapper created by the GetStorageWrapper overloads, then drops the
		/// reference to the administration proxy used by the non-WSMAN paths.
		/// </summary>
		public void Dispose()
		{
			foreach(AmtStorageWrapper wrapper in WrapperTable.Values)
			{
				wrapper.Dispose();
			}

			storageAdministrationService    = null;
		}

		/// <summary>
		/// Only the four array caches are reset. The per-handle tables survive, so the next getters
		/// enumerate handles again but reuse the stored objects for handles they have already seen.
		/// </summary>
		public void ClearCache()
		{
			StorageAttributesCache = null;
			RegisteredApplicationsCache = null;
			EnterpriseEntriesCache = null;
			StorageAllocationsCache = null;
		}
		/// <summary>
		/// Resets only the global attributes, so the next GetStorageAttributes reads them again
		/// while the other lists stay cached.
		/// </summary>
		public void ClearAttributesCache()
		{
			StorageAttributesCache = null;
		}

		/// <summary>
		/// Fills all four caches in this order. An exception stops the remaining fetches without a
		/// report, and the caches not yet filled stay null until their getters are called.
		/// </summary>
		public void FetchCache()
		{
			try
			{
				GetStorageAttributes();
				GetRegisteredApplications();
				GetEnterpriseEntries();
				GetStorageAllocations();
			}
			catch(Exception)
			{
			}

		}

		/// <summary>
		/// Returns the cached array if there is one. Otherwise it builds the list from the single
		/// wrapper in limited mode, or from enumerated handles plus a per-handle attribute read,
		/// reusing AmtApplicationCache entries for handles it has seen before.
		/// </summary>
		public AmtApplication[] GetRegisteredApplications()
		{			
			if(RegisteredApplicationsCache != null)
			{
				return RegisteredApplicationsCache;
			}
	
			// In limited mode the application list comes from one wrapper opened with fixed names
			// and a fixed GUID, not from the administration service.
			if (system.LimitedFeatures)
			{
				if(SingleWrapper == null)
				{
					// A failed connect returns null without caching anything, so the next call
					// tries to connect again.
					if(GetStorageWrapper("Intel", "Intel", "Agent Foundations", new Guid("31313131-3131-3131-3131-313131313131"), out SingleWrapper) != AmtStorageWrapper.AmtStorageStatus.SUCCESS)
					{
						return null;    // no app
					}
				}
				
				AmtStorageApplication [] foundApps;
				if(SingleWrapper.GetRegisteredApplications(out foundApps) == AmtStorageWrapper.AmtStorageStatus.SUCCESS)
				{
					ArrayList foundList = new ArrayList();
					foreach(AmtStorageApplication tmpApp in foundApps)
					{
						// Attribute objects are built here only so the AmtApplication constructor
						// can be reused for the wrapper's results.
						StorageApplicationAttributesType tmpAppAttr = new StorageApplicationAttributesType();
						tmpAppAttr.ApplicationAttr = new Intel.Manageability.Storage.StorageSnrpApplicationAttributeType();

						tmpAppAttr.AttrType = 0;
						// The application whose handle matches the wrapper's own session gets the
						// same fixed GUID the wrapper was opened with. Every other application
						// gets a second fixed GUID.
						if(SingleWrapper.GetHandle() == tmpApp.Handle)
						{
							tmpAppAttr.ApplicationAttr.UUID = new Guid("31313131-3131-3131-3131-313131313131").ToByteArray();
						}
						else
						{
							tmpAppAttr.ApplicationAttr.UUID = new Guid("00000000-0000-0000-3131-313131313131").ToByteArray();
						}
						tmpAppAttr.ApplicationAttr.VendorName = tmpApp.Vendor;
						tmpAppAttr.ApplicationAttr.ApplicationName = tmpApp.Application;
						tmpAppAttr.ApplicationAttr.EnterpriseName  = tmpApp.Enterprise;
						// AmtApplication keeps only the handle, the UUID and the three names. The
						// attribute type, size, session and partner values set here do not reach
						// the result.
						tmpAppAttr.CurrentAllocationSize = 196608;
						tmpAppAttr.ActiveSession = false;
						tmpAppAttr.Partner = true;

						foundList.Add(new AmtApplication(tmpApp.Handle, tmpAppAttr));
					}

					RegisteredApplicationsCache = (AmtApplication[]) foundList.ToArray(typeof(AmtApplication));
				}
				else
				{
					// A failed listing caches an empty array, so there is no retry until a cache
					// clear.
					RegisteredApplicationsCache = new AmtApplication[]{};
				}

				return RegisteredApplicationsCache;
			}

			
			// offset is filled only by the non-WSMAN call and is not used afterwards.
			uint         offset = 0;
			uint         numApplications = 0; 
			UInt32 []    applicationHandles;
			if(system.WsMan != null)
			{
				WSMAN_AdminGetRegisteredApplications(out applicationHandles);
				if(applicationHandles == null)
				{
					numApplications = 0;
				}
				else 
				{
					numApplications = (uint) applicationHandles.Length;
				}
			}
			else
			{
				// The proxy call passes 1 as its first argument and reports the count separately
				// from the handle array. Only this single call is made.
				storageAdministrationService.AdminGetRegisteredApplications(1, out offset, out numApplications, out applicationHandles);
			}
			
      		// With no handles the cache becomes an empty array while this call returns null. A
      		// later call gets the cached empty array; LocateApplication returns null either way.
      		if(numApplications == 0)
      		{
      			RegisteredApplicationsCache = new AmtApplication[]{};
				return null;	// no app
      		}

      		// A fresh table is built on each full read. Only handles reported this time end up in
      		// it.
      		Hashtable newAmtApplicationCache = new Hashtable();

		    AmtApplication [] appList = new AmtApplication[applicationHandles.Length];
		    for (int i = 0; i < applicationHandles.Length; ++i)
		    {
				AmtApplication tmpApp;
				// Keys are boxed UInt32 values. A lookup must also use a uint key, because a boxed
				// int with the same value is a different key.
				tmpApp = (AmtApplication) AmtApplicationCache[applicationHandles[i]];

				if(tmpApp != null)
				{
					appList[i] = tmpApp;
					// Hashtable.Add throws if one handle appears twice in the list. The caches are
					// assigned only at the end, so such an exception leaves them unchanged.
					newAmtApplicationCache.Add(applicationHandles[i], tmpApp);
				}
				else
				{                
					StorageApplicationAttributesType appAttribute;
					if(system.WsMan != null)
					{
						uint					AttrType;				
						byte[]					uuid;
						string					vendorName;
						string					appName;
						string					enterpriseName;
						uint					currentAllocationSize;
						bool					activeSession;					
						bool					partner;

						// The status is not checked. A failed read still produces an application
						// with null names and Guid.Empty, and that application is cached by handle
						// until the handle stops being reported.
						WSMAN_AdminGetApplicationAttributes(applicationHandles[i],
															out AttrType,
															out uuid,
															out vendorName,
															out appName, 
															out enterpriseName, 
															out currentAllocationSize,
															out activeSession,
															out partner
															);

						appAttribute = new StorageApplicationAttributesType();
						appAttribute.ApplicationAttr = new Intel.Manageability.Storage.StorageSnrpApplicationAttributeType();
						appAttribute.AttrType = AttrType;
						appAttribute.ApplicationAttr.UUID = uuid;
						appAttribute.ApplicationAttr.VendorName = vendorName;
						appAttribute.ApplicationAttr.ApplicationName = appName;
						appAttribute.ApplicationAttr.EnterpriseName = enterpriseName; 
						appAttribute.CurrentAllocationSize = currentAllocationSize;
						appAttribute.ActiveSession = activeSession;
						appAttribute.Partner = partner;
					}	
					else
					{
						storageAdministrationService.AdminGetApplicationAttributes(applicationHandles[i], out appAttribute);
					}
					// The constructor turns the UUID bytes into a Guid only when exactly 16 bytes
					// arrived. For example, a 12-byte array gives Guid.Empty.
					appList[i] = new AmtApplication(applicationHandles[i], appAttribute);
					newAmtApplicationCache.Add(applicationHandles[i], appList[i]);
				}
			}

			// Replacing the table drops the objects for applications that were not in this
			// enumeration.
			AmtApplicationCache    = newAmtApplicationCache;
			RegisteredApplicationsCache = appList;			
			
			return RegisteredApplicationsCache;
		}

		
		/// <summary>
		/// Refused in limited mode. Otherwise it clears the application and attribute caches before
		/// the call, whatever the outcome, so both are read again next time.
		/// </summary>
		public AmtCallStatus RemoveApplication(AmtApplication application)
		{
			if (system.LimitedFeatures)
				return AmtCallStatus.NOT_PERMITTED;

			RegisteredApplicationsCache = null;
			StorageAttributesCache = null;
			if(system.WsMan != null)
			{
				return WSMAN_AdminRemoveApplication(application.Handle);
			}
			else
			{
				return (AmtCallStatus) storageAdministrationService.AdminRemoveApplication(application.Handle);
			}
		}
		/// <summary>
		/// Exact comparison on all three names; the first match wins. A name left null by a failed
		/// attribute read compares as below any text.
		/// </summary>
		public AmtApplication LocateApplication(string enterprise, string vendor, string application)
		{
			// This may trigger a full remote read if the application cache is empty.
			AmtApplication [] apps = GetRegisteredApplications();
			if(apps == null)
			{
				return null;
			}

			foreach(AmtApplication app in apps)
			{
				// The comparison is case-sensitive and culture-sensitive, and two nulls compare
				// equal. So a null argument matches an application whose name came back null.
				if(string.Compare(app.EnterpriseName, enterprise) == 0 &&
				   string.Compare(app.VendorName, vendor)         == 0 &&
				   string.Compare(app.ApplicationName, application) == 0)
				{
					return app;
				}
			}

			return null;
		}


		/// <summary>
		/// Refused in limited mode. The attribute cache is cleared before the call even if the set
		/// fails.
		/// </summary>
		public AmtCallStatus SetStorageAttributes(uint MaxPartnerStorage, UInt16 MaxNonPartnerTotalAllocationSize)
		{
			if (system.LimitedFeatures)
				return AmtCallStatus.NOT_PERMITTED;

			StorageAttributesCache = null;
			if(system.WsMan != null)
			{
				return WSMAN_SetGlobalStorageAttributes(MaxPartnerStorage, MaxNonPartnerTotalAllocationSize);
			}
			else
			{
				// The proxy takes a flag after each value, computed as value != 0. For example,
				// MaxPartnerStorage 0 is sent with its flag false, while 5 is sent with true.
				return (AmtCallStatus) storageAdministrationService.SetGlobalStorageAttributes(
					MaxPartnerStorage, MaxPartnerStorage!=0, MaxNonPartnerTotalAllocationSize, MaxNonPartnerTotalAllocationSize!=0 );
			}
		}


		/// <summary>
		/// Served from the cache when it is filled. Limited mode stores fixed values. The WSMAN
		/// path caches only after a SUCCESS read, and the proxy path writes the cache directly.
		/// </summary>
		public GlobalStorageAttributesType GetStorageAttributes()
		{
			
			if (StorageAttributesCache != null)
			{
				return StorageAttributesCache;
			}

			// Limited mode stores fixed capacity and entry limits and caches them like a real
			// read, so ClearAttributesCache simply rebuilds the same values.
			if (system.LimitedFeatures)
			{
				GlobalStorageAttributesType newGlobalStorageAttributesType = new GlobalStorageAttributesType();
				newGlobalStorageAttributesType.TotalStorage = 196608;
				newGlobalStorageAttributesType.TotalAllocatedStorage = 0;
				newGlobalStorageAttributesType.MaxPartnerStorage = 196608;
				newGlobalStorageAttributesType.TotalPartnerAllocatedStorage = 196608;
				newGlobalStorageAttributesType.MaxNonPartnerStorage = 0;
				newGlobalStorageAttributesType.MaxFpaclEntries = 1;
				newGlobalStorageAttributesType.MaxAslEntries = 1;
				newGlobalStorageAttributesType.MaxEaclEntries = 1;
				newGlobalStorageAttributesType.MaxGroupsPerBlock = 2;
				newGlobalStorageAttributesType.MaxMembersPerGroup = 2;
				newGlobalStorageAttributesType.MaxNonPartnerTotalAllocationSize = 0;

				StorageAttributesCache = newGlobalStorageAttributesType;
				return StorageAttributesCache;
			}

			// The local copies let the service fill plain variables before anything touches the
			// cache.
			if(system.WsMan != null)
			{
				uint 						TotalStorage                     = 0;
				uint 						TotalAllocatedStorage            = 0;
				uint						MaxPartnerStorage                = 0;
				uint						TotalPartnerAllocatedStorage     = 0;
				uint						MaxNonPartnerStorage             = 0;
				UInt16          			MaxFpaclEntries                  = 0;
				UInt16          			MaxAslEntries                    = 0;
				UInt16          			MaxEaclEntries                   = 0;
				UInt16          			MaxGroupsPerBlock                = 0;
				UInt16          			MaxMembersPerGroup               = 0;
				uint	        			MaxNonPartnerTotalAllocationSize = 0;

				// A failed read returns null and caches nothing.
				if (WSMAN_GetGlobalStorageAttributes(
						out TotalStorage,
						out TotalAllocatedStorage,
						out MaxPartnerStorage,
						out TotalPartnerAllocatedStorage,
						out MaxNonPartnerStorage,
						out MaxFpaclEntries,
						out MaxAslEntries,
						out MaxEaclEntries,
						out MaxGroupsPerBlock,
						out MaxMembersPerGroup,
						out MaxNonPartnerTotalAllocationSize) != AmtCallStatus.SUCCESS) return null;
					

				// The cache is assigned only after every field is copied, so a failed read never
				// leaves a partly filled object cached.
				GlobalStorageAttributesType newGlobalStorageAttributesType = new GlobalStorageAttributesType();
				newGlobalStorageAttributesType.TotalStorage = TotalStorage;
				newGlobalStorageAttributesType.TotalAllocatedStorage = TotalAllocatedStorage;
				newGlobalStorageAttributesType.MaxPartnerStorage = MaxPartnerStorage;
				newGlobalStorageAttributesType.TotalPartnerAllocatedStorage = TotalPartnerAllocatedStorage;
				newGlobalStorageAttributesType.MaxNonPartnerStorage = MaxNonPartnerStorage;
				newGlobalStorageAttributesType.MaxFpaclEntries = MaxFpaclEntries;
				newGlobalStorageAttributesType.MaxAslEntries = MaxAslEntries;
				newGlobalStorageAttributesType.MaxEaclEntries = MaxEaclEntries;
				newGlobalStorageAttributesType.MaxGroupsPerBlock = MaxGroupsPerBlock;
				newGlobalStorageAttributesType.MaxMembersPerGroup = MaxMembersPerGroup;
				newGlobalStorageAttributesType.MaxNonPartnerTotalAllocationSize = MaxNonPartnerTotalAllocationSize;

				StorageAttributesCache = newGlobalStorageAttributesType;

			}
			else
			{
            	// The proxy writes straight into the cache field, and its status is not checked.
            	storageAdministrationService.GetGlobalStorageAttributes(out StorageAttributesCache);
			}
			return StorageAttributesCache;
		}

		/// <summary>
		/// Returns null in limited mode. Otherwise it clears the enterprise cache and adds the
		/// entry. The add status is ignored, so the returned object's Handle is whatever the call
		/// left; on the WSMAN path a failure leaves 0.
		/// </summary>
		public AmtEnterprise AddEnterpriseEntry(string EnterpriseName)
		{		
			if (system.LimitedFeatures)
				return null;

			EnterpriseEntriesCache = null;

			// This entry object is used only by the proxy path. The WSMAN path sends the name
			// directly.
			StorageEaclEntryType eaclEntry = new StorageEaclEntryType();
			eaclEntry.EnterpriseName = EnterpriseName;

			uint Handle;
			if(system.WsMan != null)
			{
				WSMAN_AddStorageEaclEntry(EnterpriseName, out Handle);
			}
			else
			{
				storageAdministrationService.AddStorageEaclEntry(eaclEntry,
																 out Handle);
			}
			

			AmtEnterprise enterprise     = new AmtEnterprise();
            enterprise.Handle            = Handle;
            enterprise.Name              = EnterpriseName;

            return enterprise;
		}

		/// <summary>
		/// Refused in limited mode. Otherwise it clears the enterprise array cache and passes the
		/// remote status back. The per-handle table drops the entry at the next refresh.
		/// </summary>
		public AmtCallStatus RemoveEnterpriseEntry(AmtEnterprise enterprise)
		{		
			if (system.LimitedFeatures)
				return AmtCallStatus.NOT_PERMITTED;

			EnterpriseEntriesCache = null;
			if(system.WsMan != null)
			{
				return WSMAN_RemoveStorageEaclEntry(enterprise.Handle);
			}
			else
			{
				return (AmtCallStatus) storageAdministrationService.RemoveStorageEaclEntry(enterprise.Handle);
			}
		}

		/// <summary>
		/// Works like GetRegisteredApplications: it serves the cache, then fixed data in limited
		/// mode, then enumerates handles and reads the names of handles it has not seen, reusing
		/// enterpriseCache objects for known ones.
		/// </summary>
		public AmtEnterprise[] GetEnterpriseEntries()
		{
			if(EnterpriseEntriesCache != null)
			{
				return EnterpriseEntriesCache;
			}

			// The fixed single entry uses handle 0 and is not stored in enterpriseCache.
			if (system.LimitedFeatures)
			{
				AmtEnterprise entry = new AmtEnterprise();
				entry.Name = "Intel";
				entry.Handle = 0;

				EnterpriseEntriesCache = new AmtEnterprise[1];
				EnterpriseEntriesCache[0] = entry;
				return EnterpriseEntriesCache;
			}
			
			UInt16         offset        = 0;
			UInt16         numEnterprises  = 0;            
			UInt32 []      enterprisesHandles = null;
			if(system.WsMan != null)
			{
				WSMAN_EnumerateStorageEaclEntries(out enterprisesHandles);
				if(enterprisesHandles == null)
				{
					numEnterprises = 0;
				}
				else 
				{
					// The cast keeps only the low 16 bits. For example, 65536 handles would count
					// as 0, and 65537 would count as 1.
					numEnterprises = (UInt16) enterprisesHandles.Length;
				}
			}
			else
			{
				storageAdministrationService.EnumerateStorageEaclEntries(1, out offset, out numEnterprises, out enterprisesHandles);

			}

			if(numEnterprises == 0)
			{
				EnterpriseEntriesCache = new AmtEnterprise[]{};
				return EnterpriseEntriesCache;
			}

			// The array is sized from the count, while the loop below walks the handle array and
			// fills consecutive slots.
			AmtEnterprise [] enterpriseList = new AmtEnterprise[numEnterprises];
			Hashtable newEnterpriseCache = new Hashtable();
			
			int i = 0;
			foreach(uint handle in enterprisesHandles)
			{
				AmtEnterprise enterprise;
				enterprise = (AmtEnterprise) enterpriseCache[handle];		// check cache first
				if(enterprise != null)
				{
					enterpriseList[i] = enterprise;
					newEnterpriseCache.Add(handle, enterprise);
				}
				else
				{
					StorageEaclEntryType tmpEntry;
					if(system.WsMan != null)
					{
						string enterpriseName = null;
						// The status is ignored. A failed read gives a null name, which is then
						// cached under this handle.
						WSMAN_GetStorageEaclEntry(handle, out enterpriseName);

						tmpEntry = new StorageEaclEntryType();
						tmpEntry.EnterpriseName = enterpriseName; 			
					}
					else
					{
						storageAdministrationService.GetStorageEaclEntry(handle, out tmpEntry);
					}
					enterpriseList[i] = new AmtEnterprise();
					enterpriseList[i].Name = tmpEntry.EnterpriseName;
					enterpriseList[i].Handle = handle;
					newEnterpriseCache.Add(handle, enterpriseList[i]);
				}
				++i;
			}
			
			// Replacing the table drops the enterprises whose handles were not reported this time.
			enterpriseCache = newEnterpriseCache;
			EnterpriseEntriesCache = enterpriseList;
			return EnterpriseEntriesCache;
		}

		/// <summary>
		/// Follows the same steps as GetEnterpriseEntries, but reuses objects from
		/// storageAllocationsByHandle. That table also holds entries stored by
		/// UpdateStorageFpaclEntry.
		/// </summary>
		public AmtStorageAlloc[] GetStorageAllocations()
		{
			if(StorageAllocationsCache != null)
			{
				return StorageAllocationsCache;
			}

			// The fixed single entry keeps the default Handle 0 and is not placed in the
			// per-handle table.
			if (system.LimitedFeatures)
			{
				StorageAllocationsCache = new AmtStorageAlloc[1];
				StorageAllocationsCache[0] = new AmtStorageAlloc();
				StorageAllocationsCache[0].Attribute = 0;
				StorageAllocationsCache[0].SnrpEntryApplicationName = "Agent Foundations";
				StorageAllocationsCache[0].SnrpEntryVendorName = "Intel";
				StorageAllocationsCache[0].TotalAllocationSize = 196608;
				StorageAllocationsCache[0].IsPartner = true;
				return StorageAllocationsCache;
			}
	
			UInt16 offset              = 0;
			UInt16 numStorageEntries   = 0;
			UInt32 [] storageHandles;
			if(system.WsMan != null)
			{
				WSMAN_EnumerateStorageAllocEntries(out storageHandles);
				if(storageHandles == null)
				{
					numStorageEntries = 0;
				}
				else 
				{
					// The same 16-bit truncation applies here as in the enterprise count.
					numStorageEntries = (ushort) storageHandles.Length;
				}
			}
			else
			{
				storageAdministrationService.EnumerateStorageAllocEntries(1, out offset, out numStorageEntries, out storageHandles);
			}

			if(numStorageEntries == 0)
			{
				StorageAllocationsCache = new AmtStorageAlloc[]{};
				return StorageAllocationsCache;
			}

			AmtStorageAlloc [] storageList = new AmtStorageAlloc[numStorageEntries];
			Hashtable newStorageAllocCache = new Hashtable();

			int i=0;
			foreach(uint handle in storageHandles)
			{

				AmtStorageAlloc tmpStorage;
				// A hit returns the stored object as it is, without any remote read. This includes
				// a size set locally by UpdateStorageFpaclEntry.
				tmpStorage = (AmtStorageAlloc) storageAllocationsByHandle[handle];	// check cache first
				if(tmpStorage != null)
				{
					storageList[i] = tmpStorage;
					// The indexer is used here instead of Add, so a handle listed twice overwrites
					// its entry instead of throwing.
					newStorageAllocCache[handle] = tmpStorage;
				}
				else
				{
					StorageAllocEntryType storageEntry;
					if(system.WsMan != null)
					{								
						uint AttrType;
						string ApplicationName;
						string VendorName; 			
						bool IsPartner;
						uint TotalAllocationSize;
						
						// The status is ignored. On failure the entry is built from zero and null
						// values and is cached under this handle.
						WSMAN_GetStorageAllocEntry(handle,
												   out AttrType,
												   out ApplicationName,
												   out VendorName, 			
												   out IsPartner,
												   out TotalAllocationSize);

						storageEntry = new StorageAllocEntryType();
						storageEntry.StorageAllocSnrpEntry = new Intel.Manageability.Storage.StorageAllocSnrpEntryType();
						storageEntry.AttrType = AttrType;
						storageEntry.StorageAllocSnrpEntry.ApplicationName = ApplicationName;	
						storageEntry.StorageAllocSnrpEntry.VendorName      = VendorName;	
						storageEntry.IsPartner = IsPartner;	
						storageEntry.TotalAllocationSize = TotalAllocationSize;
					}
					else
					{
						storageAdministrationService.GetStorageAllocEntry(handle, out storageEntry);
					}
					storageList[i] = new AmtStorageAlloc(handle, storageEntry);
					newStorageAllocCache[handle] = storageList[i];
				}
				++i;
			}

			// Objects kept by UpdateStorageFpaclEntry survive this replacement only if their
			// handle is still enumerated.
			storageAllocationsByHandle = newStorageAllocCache;
			StorageAllocationsCache      = storageList;
			return StorageAllocationsCache;
		}


		/// <summary>
		/// Returns null in limited mode. The new entry is always a partner entry with attribute 1.
		/// It is not placed in the per-handle table, so the next GetStorageAllocations reads it
		/// from the remote side.
		/// </summary>
		public AmtStorageAlloc AddStorageFpaclEntry(string VendorName, string AppName, uint AllocSize)
		{
			if (system.LimitedFeatures)
				return null;

			StorageAllocationsCache = null;

			
			AmtStorageAlloc allocEntry = new AmtStorageAlloc();
			allocEntry.IsPartner = true;
			allocEntry.SnrpEntryVendorName = VendorName;
			allocEntry.SnrpEntryApplicationName = AppName;
			allocEntry.TotalAllocationSize = AllocSize;
			allocEntry.Attribute = 1;
			

			uint newHandle;
			if(system.WsMan != null)
			{
				// The add status is ignored. On the WSMAN path a failure leaves newHandle at 0,
				// and the entry is returned with that handle.
				WSMAN_AddStorageFpaclEntry(
						allocEntry.Attribute,
						allocEntry.SnrpEntryApplicationName,
						allocEntry.SnrpEntryVendorName, 			
						allocEntry.IsPartner,
						allocEntry.TotalAllocationSize,
						out newHandle);

			}
			else
			{
				// storageEntryType builds a new StorageAllocEntryType from the fields set just
				// above.
				storageAdministrationService.AddStorageFpaclEntry(allocEntry.storageEntryType, out newHandle);			
			}
			allocEntry.Handle = newHandle;
			return allocEntry;
		}

		/// <summary>
		/// The caller's object is updated and stored in the per-handle table only when the remote
		/// update succeeded; otherwise null is returned.
		/// </summary>
		public AmtStorageAlloc UpdateStorageFpaclEntry(AmtStorageAlloc entry, uint newSize)
		{
			if (system.LimitedFeatures)
				return null;

			// The allocation list is cleared before the call, so it is read again even when the
			// update fails.
			StorageAllocationsCache = null;
			AmtCallStatus status;
			if(system.WsMan != null)
			{
				status = WSMAN_UpdateStorageFpaclEntry(entry.Handle, newSize);
			}
			else
			{
				status = (AmtCallStatus)storageAdministrationService.UpdateStorageFpaclEntry(entry.Handle,
																	 newSize);
			}
			if (status != AmtCallStatus.SUCCESS) return null;
			entry.TotalAllocationSize = newSize;
			// The caller's object becomes the per-handle entry. For example, updating handle 7
			// from 100 to 200 makes the next GetStorageAllocations list this same object with size
			// 200, without reading handle 7 again.
			storageAllocationsByHandle[entry.Handle] = entry;
			return entry;
		}

		/// <summary>
		/// Refused in limited mode. Otherwise it clears the allocation list and passes the remote
		/// status back. The per-handle entry goes away only at the next refresh.
		/// </summary>
		public AmtCallStatus RemoveStorageFpaclEntry(AmtStorageAlloc entry)
		{
			if (system.LimitedFeatures)
				return AmtCallStatus.NOT_PERMITTED;

			StorageAllocationsCache = null;
			if(system.WsMan != null)
			{
				return WSMAN_RemoveStorageFpaclEntry(entry.Handle);
			}
			else
			{
				return (AmtCallStatus) storageAdministrationService.RemoveStorageFpaclEntry(entry.Handle);
			}
		}

		/// <summary>
		/// Reuses a wrapper stored under the application's handle, or creates and connects a new
		/// one. Only limited mode passes the application's UUID; otherwise Guid.Empty is used.
		/// </summary>
		private AmtStorageWrapper GetStorageWrapper(AmtApplication app)
		{
			AmtStorageWrapper wrapper = (AmtStorageWrapper)WrapperTable[app.Handle];
			if(wrapper != null)
			{
				return wrapper;
			}

			storageAdministrationService.Url.Replace("/StorageAdministrationService", "/StorageService");
			
			if (system.LimitedFeatures)
				wrapper = new AmtStorageWrapper(system, app.EnterpriseName, app.VendorName, app.ApplicationName, app.UUID);
			else
				wrapper = new AmtStorageWrapper(system, app.EnterpriseName, app.VendorName, app.ApplicationName, System.Guid.Empty);

			// On a failed connect the failure is logged and null is returned. Nothing is stored,
			// so the next call tries again.
			AmtStorageWrapper.AmtStorageStatus st = wrapper.Connect();
			if (st != AmtStorageWrapper.AmtStorageStatus.SUCCESS)
			{
				AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Event, "Failed to connect to 3PDS: " + st.ToString() );
				return null;
			}

			// The wrapper is stored under the application handle that the lookup above uses.
			WrapperTable.Add(app.Handle, wrapper);
			return wrapper;
		}

		/// <summary>
		/// Searches every stored wrapper for one matching all four values and returns SUCCESS for
		/// the first match. Otherwise it connects a new wrapper and returns the connect status,
		/// with wrapper null on failure.
		/// </summary>
		private AmtStorageWrapper.AmtStorageStatus GetStorageWrapper( string enterprise, string vendor, string application, Guid UUID, out AmtStorageWrapper wrapper )
		{
			AmtStorageWrapper.AmtStorageStatus st;

			foreach ( AmtStorageWrapper existingWrapper in WrapperTable.Values )
			{
				// Equals is called on the stored wrapper's values, so the arguments may be null
				// but the stored names must not be.
				if ( existingWrapper.ApplicationGuid.Equals( UUID ) &&
					existingWrapper.AppName.Equals( application ) &&
					existingWrapper.VendorName.Equals( vendor ) &&
					existingWrapper.EnterpriseName.Equals( enterprise ) )
				{
					wrapper = existingWrapper;
					return AmtStorageWrapper.AmtStorageStatus.SUCCESS;
				}
			}

			storageAdministrationService.Url.Replace("/StorageAdministrationService", "/StorageService");

			wrapper = new AmtStorageWrapper(system, enterprise, vendor, application, UUID );

			st = wrapper.Connect();
			if ( st != AmtStorageWrapper.AmtStorageStatus.SUCCESS )
			{
				AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Event, "Failed to connect to 3PDS: " + st.ToString() );
				wrapper = null;
				return st;
			}

			// This stores the wrapper under its session handle, unlike the other overload, which
			// keys by application handle.
			WrapperTable.Add( wrapper.SessionHandle, wrapper );

			return st;
		}


		/// <summary>
		/// SingleWrapper, which is set only on the limited-mode path, takes priority. Otherwise a
		/// wrapper is found or connected for this application. Returns null when no wrapper is
		/// available.
		/// </summary>
		public AmtStorageBlock[] GetStorageBlocks(AmtApplication app)
		{
			AmtStorageWrapper wrapper;

			if ( SingleWrapper != null )
			{
				wrapper = SingleWrapper;
			}
			else
			{
				wrapper = GetStorageWrapper(app);
			}

			if ( wrapper == null )
			{
				return null;
			}

			return wrapper.GetBlockList(app.Handle);
		}

		/// <summary>
		/// Maps a missing wrapper to INTERNAL_ERROR. Otherwise it clears the application and
		/// attribute caches before allocating, whatever the outcome, so the next reads fetch fresh
		/// values.
		/// </summary>
		public AmtStorageWrapper.AmtStorageStatus AllocateBlock(AmtApplication app, string name, uint size, out AmtStorageBlock block )
		{	
			block = null;

			AmtStorageWrapper wrapper = GetStorageWrapper(app);
			if ( wrapper == null )
			{
				// failed and already logged
				return AmtStorageWrapper.AmtStorageStatus.INTERNAL_ERROR;
			}

			RegisteredApplicationsCache = null;
			StorageAttributesCache = null;

			return wrapper.AllocateBlock( name, size, out block );
		}

		/// <summary>
		/// Prefers a registered application that matches the three names, which may trigger a
		/// remote read of the application list. Only when none matches does it open a wrapper by
		/// names and UUID; in that case UUID is used and block stays null on failure.
		/// </summary>
		public AmtStorageWrapper.AmtStorageStatus AllocateBlock(string enterprise, string vendor, string application, Guid UUID, string name, uint size, out AmtStorageBlock block )
		{	
			AmtApplication app = LocateApplication( enterprise, vendor, application );
			block = null;

			if ( app != null )
			{
				return AllocateBlock( app, name, size, out block );
			}

			AmtStorageWrapper wrapper;
			AmtStorageWrapper.AmtStorageStatus st = GetStorageWrapper( enterprise, vendor, application, UUID, out wrapper );
			if ( st != AmtStorageWrapper.AmtStorageStatus.SUCCESS )
			{
				// failed and already logged
				return st;
			}

			RegisteredApplicationsCache = null;
			StorageAttributesCache = null;

			return wrapper.AllocateBlock( name, size, out block );
		}

#endregion // AmtStorage
	}
#endregion // AmtStorage
}
