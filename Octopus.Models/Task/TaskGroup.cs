/*
 * Identifies a task group by its numeric Id, with a display name.
 */
namespace Octopus.Models.Task
{
    public class TaskGroup
    {
        public int Id { get; set; }

        public string Name { get; set; }        
    }
}
