/*
 * Numeric values are not in lifecycle order: Executing is 0 and Waiting is 3, so comparing by size
 * means nothing.
 */
namespace Octopus.Models.Task
{
    public enum TaskExecuteStatus
    {
        All = -1,//所有抓取状态
        Waiting = 3,//等待执行
        Executing = 0,//正在抓取
        Stopped = 1,//异常停止
        Finished = 2,//抓取完成
        Unexecuted=5,//未执行
        Stopping = 6,//正在停止
        Starting = 7//开始启动
    }
}
