using System;

using ManageabilityStack;

namespace Hi_Manager
{
    public static class AutoUpdate
    {
        /// <summary>
        /// There is no update server to send the report to: it is kept in the library's debug log
        /// as an error event, with the product as header and the exception text as body.
        /// </summary>
        public static void ReportCrash(string productName, string exceptionText)
        {
            AmtDebugForm.LogEvent(null, AmtDebugForm.EventType.Error, productName + " crash report", exceptionText);
        }
    }
}
