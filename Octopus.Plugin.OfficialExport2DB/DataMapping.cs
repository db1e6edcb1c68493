/*
 * Describes how one column of a query result maps to a database field, with the field's type and a
 * key flag. The class is marked serializable and has only settable properties with no checks.
 */
using System;
using System.Xml.Serialization;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// 设置每一列的属性，用于和数据库进行一一映射
    /// </summary>
    [Serializable]
    public class DataMapping
    {
        /// <summary>
        /// 此列的名称，对应查询结果数据集的列名
        /// </summary>
        public string SourceField
        {
            get;
            set;
        }

        /// <summary>
        /// 此列要导入到数据库的字段名
        /// </summary>
        public string TargetField
        {
            get;
            set;
        }

        /// <summary>
        /// 数据库字段类型
        /// </summary>
        public string TargetFieldType
        {
            get;
            set;
        }

        /// <summary>
        /// Unlike the string properties, this defaults to false when it is not set.
        /// </summary>
        public bool IsKey
        {
            get;
            set;
        }
    }
}
