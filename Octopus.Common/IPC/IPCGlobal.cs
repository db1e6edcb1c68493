/*
 * Shared IPC constants: the channel URL pattern, the published object name, and the wait timeout
 * in minutes (30, which is 1,800,000 ms).
 */
namespace Octopus.Common.IPC
{
    public class IPCGlobal
    {
        public const string IPC_CH_URL_FORMAT = "ipc://{0}/{1}";
        public const string IPC_SHARED_MEM_NAME = "SharedMemoryStructure";
        public const int IPC_WAIT_TIMEOUT_MIN = 30;
        public const string IPC_KEY_PREFIX_DATA_EXPORTER = "OctopusDataExporter";
        public const string IPC_KEY_PREFIX_DATA_SCHEDULED_EXPORTER = "OctopusScheduledDataExporter";
    }
}
