/*
 * Runs each action on a new background STA thread, so a blocking task doesn't freeze the UI or
 * keep the process alive. Exceptions are logged with message and stack trace and are not rethrown.
 */
using System;
using System.Threading;

namespace Fx.Common
{
    /// <summary>
    /// 在后台线程执行，以免打印等硬件问题使界面假死
    /// </summary>
    public static class ThreadDelegator
    {
        public static void Execute(Action action)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    ErrorLog.Add("后台执行错误", ex.Message, ex.StackTrace);
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
    }
}
