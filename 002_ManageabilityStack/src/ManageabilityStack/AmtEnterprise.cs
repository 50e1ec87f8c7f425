using System.Xml.Serialization;
using System.Net.Sockets;

using Intel.Manageability.Cim.Typed;
using Intel.Manageability.Storage;

namespace ManageabilityStack
{
	/// <summary>
	/// An enterprise access entry as seen by the storage classes: its name and the handle used to
	/// remove it.
	/// </summary>
	public class AmtEnterprise
	{
		public string Name;
		public uint Handle;

		public override string ToString()
		{
			return Name;
		}
	}
}
