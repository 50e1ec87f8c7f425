using System;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Exceptions
{
    /// <summary>A SOAP fault whose detail carries a CIM_Error: the CIM operation itself failed on the device.</summary>
    public class CimException : Exception
    {
        public Fault CimFault;

        public CimException(Fault fault) : base(fault.Reason.Text)
        {
            this.CimFault = fault;
        }
    }
}
