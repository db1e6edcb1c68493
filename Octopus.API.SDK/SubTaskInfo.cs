/*
 * One subtask: its id, parent task id, user id, status code and Xoml as raw bytes, unlike
 * TaskInfo, whose Xoml is a string.
 */
namespace Octopus.API.SDK
{
    public class SubTaskInfo
    {
        public string SubTaskId { get; set; }
        public string TaskId { get; set; }

        public string UserId { get; set; }
        public byte[] Xoml { get; set; }

        public int Status { get; set; }
    }
}
