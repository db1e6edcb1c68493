/*
 * Task readiness states; ScheduleStarted (3) extends the numbering TaskReadyStatus uses.
 */
using System;

namespace Octopus.Models.Task
{
    public enum TaskStatus
    {
        New = 0,
        Ready=1,
        Obsolete=2,
        ScheduleStarted=3
    }
}
