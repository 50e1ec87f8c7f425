using System;
using System.Reflection;

namespace Hi_Manager
{
    public static class AboutForm
    {
        /// <summary>
        /// The program's assembly version, e.g. "1.0.0.0"; callers add any "v" themselves.
        /// </summary>
        public static string VersionString
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
    }
}
