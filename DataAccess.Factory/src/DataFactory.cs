/*
 * Builds a data-access implementation for T by reading the ImplAttribute on T, prefixing its class
 * name with a configured namespace, and loading that class from a configured assembly through
 * reflection. Instances are cached by full class name, so later calls share one object.
 */
using System;
using DataAccess.Core;
using Fx.Common;
using System.Reflection;

namespace DataAccess.Factory
{
    /// <summary>
    /// 数据接口工厂类，通过反射对生成实体创建
    /// </summary>
    public sealed class DataFactory
    {
        /// <summary>
        /// Read once, from the "connect" section of the ini file, when the type is first used.
        /// </summary>
        private static readonly String dalNamespace = new IniFile().ReadValue("connect", "CNamespace");
        private static readonly String dalAssembly = new IniFile().ReadValue("connect", "CAssembly");
        public static T CreateObject<T>() where T : class
        {
            Object[] objs = typeof(T).GetCustomAttributes(typeof(ImplAttribute), false);
            if (objs.Length == 0)
            {
                return null;
            }
            else
            {
                ImplAttribute impl = objs[0] as ImplAttribute;
                String fullClassName = dalNamespace + "." + impl.ClassName;
                // With namespace "A.B" and ClassName "UserDal", the cache key is "A.B.UserDal".
                Object classInstance = Cache.Instance[fullClassName];
                if (classInstance == null)
                {
                    // Any exception from loading or adding is swallowed, and the method returns
                    // null.
                    try
                    {
                        classInstance = Assembly.Load(dalAssembly).CreateInstance(fullClassName);
                        Cache.Instance.Add(fullClassName, classInstance);
                    }
                    catch (Exception) { }
                }
                // Yields null if the created object is not a T.
                return classInstance as T;
            }
        }
    }
}
