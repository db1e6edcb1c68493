/*
 * Pairs a task id with an integer size; property names are lowercase.
 */
namespace Octopus.API.SDK
{
    public class TrialData
    {
        public string taskId { get; set; }

        public int size { get; set; }
    }
}
