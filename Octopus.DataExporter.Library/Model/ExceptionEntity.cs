using System;

namespace Octopus.DataExporter.Library.Model
{
    /// <summary>
    /// 异常信息
    /// </summary>

    [Serializable]
    public class ExceptionEntity
    {
        /// <summary>
        /// 客户端版本号
        /// </summary>
        public string AppVersion
        {
            // Marked Serializable so instances can cross process or remoting boundaries by value.
            // All four properties are plain strings and default to null.
            get;
            set;
        }

        /// <summary>
        /// 异常消息
        /// </summary>
        public string ExceptionMessage
        {
            get;
            set;
        }

        /// <summary>
        /// 异常堆栈
        /// </summary>
        public string ExceptionStack
        {
            get;
            set;
        }

        /// <summary>
        /// 异常类型
        /// </summary>
        public string ExceptionType
        {
            get;
            set;
        }
    }

}
