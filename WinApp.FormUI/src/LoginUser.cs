/*
 * Holds the logged-in user in static state and notifies subscribers when it changes. Enter stores
 * the user through the Current setter, which also passes that user to Principle.Auth. It then
 * raises UpdateEvent with the same user, synchronously on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Data.Entity;
using Fx.Common;

namespace WinApp.FormUI
{
    public class LoginUser
    {
        public delegate void UpdateEventHandler(ModelUser u);
        private static UpdateEventHandler updateHandler;
        /// <summary>
        /// 当 更新登录用户信息时发生
        /// </summary>
        public static event UpdateEventHandler UpdateEvent
        {
            // Lock-free subscribe: combine the new handler with the delegate last read, and swap
            // the result in only if the field still holds that delegate. If another thread changed
            // it in the meantime, retry with the newer value.
            add
            {
                UpdateEventHandler handler;
                UpdateEventHandler comparand;
                handler = updateHandler;
                do
                {
                    comparand = handler;
                    UpdateEventHandler combined = (UpdateEventHandler)Delegate.Combine(comparand, value);
                    handler = Interlocked.CompareExchange<UpdateEventHandler>(ref updateHandler, combined, comparand);
                }
                while (handler != comparand);
            }
            // Same retry loop as add, but using Delegate.Remove. Removing a handler that was never
            // added leaves the list unchanged.
            remove
            {
                UpdateEventHandler handler;
                UpdateEventHandler comparand;
                handler = updateHandler;
                do
                {
                    comparand = handler;
                    UpdateEventHandler remaining = (UpdateEventHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<UpdateEventHandler>(ref updateHandler, remaining, comparand);
                }
                while (handler != comparand);
            }
        }

        private static ModelUser current;
        public static ModelUser Current
        { get {return current ;}
            set {
                current = value;
                Principle.Auth(current);
                }
        }

        protected static void OnUpdateEvent(ModelUser e)
        {
            if (updateHandler != null)
            {
                updateHandler(e);
            }
        }

        private static void RaiseEvent()
        {
            LoginUser.OnUpdateEvent(LoginUser.Current);
        }

        public static void Enter(ModelUser u)
        {
            // Current is assigned before the event fires, so handlers that read LoginUser.Current
            // see the new user.
            LoginUser.Current = u;
            LoginUser.UIUpdate();
            return;
        }

        private static void UIUpdate()
        {
            LoginUser.RaiseEvent();
        }

    }
}
