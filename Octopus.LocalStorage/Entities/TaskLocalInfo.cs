/*
 * Extends the SDK TaskInfo with local-only flags and timestamps.
 */
using System;
using Octopus.API.SDK;

namespace Octopus.LocalStorage.Entities
{
    public class TaskLocalInfo : TaskInfo
    {
        public bool IsSampleTask { get; set; }
        public bool IsNewTask { get; set; }
        public DateTime LocalLastUpdate { get; set; }
        /// <summary>
        /// Nullable, so null means no server sync time is stored.
        /// </summary>
        public DateTime? LastSyncedToServer { get; set; }
    }
}
