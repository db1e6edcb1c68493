/*
 * Wraps a list of task id strings in a single object.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class TaskIdList
    {
        public List<string> TaskIds { get; set; }
    }
}
