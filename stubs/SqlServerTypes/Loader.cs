// Stands in for SqlServerTypes/Loader.cs, the content file that the NuGet package
// Microsoft.SqlServer.Types (14.x) adds to a project (not served here). The original loads the
// native SqlServerSpatial140.dll and msvcr120.dll from x86\ or x64\ under the given folder.
// Nothing in this program uses spatial types, and there is nothing native to load on this host,
// so this version does nothing.
using System;

namespace SqlServerTypes
{
    public static class Utilities
    {
        /// <summary>
        /// Does nothing: no native SQL Server spatial libraries are shipped or needed here.
        /// </summary>
        public static void LoadNativeAssemblies(string rootApplicationPath)
        {
        }
    }
}
