namespace Intel.Manageability.Cim
{
    /// <summary>A CIM datetime value, as the device sends it (cim:Datetime, e.g. "2009-03-09T16:00:00Z").</summary>
    public class CimDateTime
    {
        private string value;

        internal CimDateTime(string value)
        {
            this.value = value;
        }

        public string StringValue()
        {
            return this.value;
        }
    }
}
