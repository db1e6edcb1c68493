/*
 * Core identity and settings of a task, inherited by TaskInfo: ids, name, author, description,
 * version, type, status and optimization codes, and boolean flags for ad blocking, images, mobile
 * agent, supplement and map-reduce.
 */
using System;

namespace Octopus.API.SDK
{
    public class TaskBasicInfo
    {
        public bool AdBlockEnable { get; set; }
        public string Author { get; set; }
        public string Description { get; set; }
        public bool DisableImage { get; set; }
        public bool DisableMapReduce { get; set; }
        public int OptimizationType { get; set; }
        public int Status { get; set; }
        public bool SupplementEnable { get; set; }
        public int TaskGroupId { get; set; }
        public string TaskId { get; set; }
        public string TaskName { get; set; }
        public int TaskType { get; set; }
        public bool UseMobileAgent { get; set; }

        public string UserId { get; set; }
        public string Version { get; set; }
        public int WorkFlowType { get; set; }
    }
}
