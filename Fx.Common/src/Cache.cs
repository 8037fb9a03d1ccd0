/*
 * Holds objects in memory for the whole process. The single instance, reached through Instance,
 * wraps a synchronized Hashtable so several threads can read and write it.
 */
using System;
using System.Collections;

namespace Fx.Common
{
    /// <summary>
    /// 进程内缓存
    /// </summary>
    public class Cache
    {
        private static readonly Cache instance = new Cache();
        private readonly Hashtable table = Hashtable.Synchronized(new Hashtable());

        /// <summary>
        /// Private so that instance stays the only Cache.
        /// </summary>
        private Cache()
        {
        }

        public static Cache Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 取缓存，不存在时返回null
        /// </summary>
        public object this[string key]
        {
            // A missing key gives null, so a stored null and an absent key look the same.
            get { return table[key]; }
        }

        /// <summary>
        /// 添加缓存，已存在时覆盖
        /// </summary>
        public void Add(string key, object value)
        {
            table[key] = value;
        }

        public void Remove(string key)
        {
            table.Remove(key);
        }
    }
}
