/*
 * Generic page of results for any item type T. TaskDataInfo pairs the same Total and CurrentTotal
 * counts with a DataTable instead of a list.
 */
using System.Collections.Generic;
using Octopus.Models.Task;
namespace Octopus.Models.Task
{
    public class TaskPage<T>
    {
        /// <summary>
        /// 当前页数
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// 当前页数总数
        /// </summary>
        public int CurrentTotal { get; set; }

        /// <summary>
        /// 任务列表
        /// </summary>
        public List<T> Tasks { get; set; }
    }
}
