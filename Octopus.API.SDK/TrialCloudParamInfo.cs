/*
 * Tree of task options: each node holds a TaskInfoParam and a list of child nodes.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class TrialCloudParamInfo
    {
        public TaskInfoParam TaskInfo { get; set; }
        public List<TrialCloudParamInfo> SubTaskInfos { get; set; }
    }
}
