/*
 * Fixes where the shared local database file lives and what it is opened with.
 */
using System;
using System.IO;

namespace Octopus.LocalStorage
{
    /// <summary>
    /// The one local database that the storages share.
    /// </summary>
    public static class SqlLiteSetting
    {
        public static string DatabaseFile
        {
            get
            {
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Octopus");
                // Runs on every read, so callers get a path whose folder exists.
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "octopus.data");
            }
        }

        public static string DatabasePassword = "YOUR_DB_PASSWORD";
    }
}
