/*
 * A trial's status code with lists of completed and stopped subtasks as strings.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class TrialStatusInfo
    {
        public int Status { get; set; }
        public List<string> CompletedSubTasks { get; set; }

        public List<string> StopedSubTasks { get; set; }
    }
}
