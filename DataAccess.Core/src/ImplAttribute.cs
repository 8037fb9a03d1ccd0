/*
 * Marks an interface with the name of its implementing class. AttributeUsage limits it to
 * interfaces, and the name is set once in the constructor.
 */
using System;

namespace DataAccess.Core
{
    /// <summary>
    /// 实现类相对于命名空间EF.Core中相关Interface的特性
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class ImplAttribute : Attribute
    {
        /// <summary>
        /// 实现类构造
        /// </summary>
        /// <param name="className">实现类名</param>
        public ImplAttribute(string className)
        {
            ClassName = className;
        }

        /// <summary>
        /// The private setter keeps the name read-only after construction.
        /// </summary>
        public string ClassName { get; private set; }
    }
}
