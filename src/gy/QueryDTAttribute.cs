/*
 * Attribute for properties that carries a string key, stored by the constructor and exposed
 * read-only through Key.
 */
using System;

namespace gy
{
    /// <summary>
    /// 标记需要在两次运行之间保留的查询属性（DataQuery 按键名保存和恢复）
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class QueryDTAttribute : Attribute
    {
        private string _key;

        public QueryDTAttribute(string key)
        {
            _key = key;
        }

        /// <summary>
        /// 保存用的键名
        /// </summary>
        public string Key
        {
            get { return _key; }
        }
    }
}
