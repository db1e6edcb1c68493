/*
 * Shares one export job between processes. Static fields hold the target path, file type, rows and
 * result, because a remote call can reach a different instance each time. A reader takes the
 * schema, drains the rows one by one through GetData, then calls Notify, which wakes the thread
 * blocked in WaitOne.
 */
using System;
using System.Threading;
using System.Data;

namespace Octopus.DataExporter.Library.Tools
{
    public class FileSource : MarshalByRefObject
    {
        private static AutoResetEvent signal = new AutoResetEvent(false);

        public static string Target { get; set; }

        public static Octopus.DataExporter.Library.Enum.FileType FileType { get; set; }

        public static DataTable Data { get; set; }

        public static bool Status { get; set; }

        /// <summary>
        /// 获取数据文件路径
        /// </summary>
        /// <returns></returns>
        public string GetTarget()
        {
            return Target;
        }

        /// <summary>
        /// 获取数据文件类型
        /// </summary>
        /// <returns></returns>
        public Octopus.DataExporter.Library.Enum.FileType GetFileType()
        {
            return FileType;
        }

        /// <summary>
        /// 获取数据记录
        /// </summary>
        /// <param name="finished"></param>
        /// <returns></returns>
        public object[] GetData(ref bool finished)
        {
            // Data must be set before the first call; an empty table sets finished and returns
            // null.
            if (FileSource.Data.Rows.Count == 0)
            {
                finished = true;
                return null;
            }

            object[] result ;

            result = FileSource.Data.Rows[0].ItemArray;

            // Removing row 0 after copying its values makes the table a queue; the call that takes
            // the last row also sets finished.
            FileSource.Data.Rows.RemoveAt(0);

            if (FileSource.Data.Rows.Count == 0)
            {
                finished = true;
            }

            return result;
        }

        /// <summary>
        /// 获取结构表
        /// </summary>
        /// <returns></returns>
        public DataTable GetSchema()
        {
            // Clone copies the columns and constraints but no rows.
            return Data.Clone();
        }

        public static void WaitOne()
        {
            int wait = 1800000;

            // Blocks for at most 1,800,000 ms; after a timeout, Status keeps whatever value it
            // already held.
            signal.WaitOne(wait);
        }

        public void Notify(bool status)
        {
            Status = status;

            // AutoResetEvent frees one waiter and then resets, so each WaitOne needs its own
            // Notify.
            signal.Set();
        }

        
    }

}
