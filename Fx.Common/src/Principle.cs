/*
 * Holds the current operator as a process-wide static object that Auth replaces and User reads.
 * The nested Fx.Common.Fx.Common.Principle inherits those static members and so shares the same
 * field.
 */
namespace Fx.Common
{
    /// <summary>
    /// 当前登录的操作员
    /// </summary>
    public class Principle
    {
        private static object user;

        public static object User
        {
            get { return user; }
        }

        public static void Auth(object current)
        {
            user = current;
        }
    }
}

namespace Fx.Common.Fx.Common
{
    /// <summary>
    /// 同 Fx.Common.Principle
    /// </summary>
    public class Principle : global::Fx.Common.Principle
    {
    }
}
