/*
 * A task group's id, name and default flag; ToString returns only the name, which may be null.
 */
namespace Octopus.API.SDK
{
    public class TaskGroupInfo
    {
        public int TaskGroupId { get; set; }
        public string TaskGroupName { get; set; }

        public bool IsDefaultGroup { get; set; }

        public override string ToString()
        {
            return TaskGroupName;
        }
    }
}
