/*
 * Ticket states and the string sent for each, which is the lowercased enum name; for example, New
 * gives "new".
 */
using System;

namespace Octopus.Models.EWei
{
    public enum WorkOrderStatus
    {
        New=0,
        Open=1,
        Solved=2,
        Closed=3,
        Pending=4,
        Suspended=5,
        Deleted =6,
    }

    public static class WorkOrderStatusExtension
    {
        public static string GetWorkOrderStatus(this WorkOrderStatus status)
        {
            return status.ToString().ToLower();
        }
    }
}
