/*
 * Tracks the member whose card is in use and notifies subscribers when it changes. Enter loads a
 * member by identifier through a new MemberService, Clear drops the member, and Refresh reloads it
 * by CardID. Each of them sets Current and then raises UpdateEvent with it, synchronously. Current
 * has a private setter, so only these methods change it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using iMS.AppCore;
using Data.Entity;

namespace WinApp.FormUI
{
    public class MemberCard
    {
        public delegate void UpdateEventHandler(ModelMember m);

        private static UpdateEventHandler updateHandler;
        /// <summary>
        /// 当 更新会员卡信息时发生
        /// </summary>
        public static event UpdateEventHandler UpdateEvent
        {
            // Same compare-and-swap retry loop as in LoginUser: the combined delegate is stored
            // only if no other thread changed the field since it was read.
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

        protected static void OnUpdateEvent(ModelMember e)
        {
            if (updateHandler != null)
            {
                updateHandler(e);
            }
        }

        private static void RaiseEvent()
        {
            OnUpdateEvent(Current);
        }

        public static ModelMember Current { get; private set; }
        public static int CurrentState { get; set; }

        public static void Enter(string  identifier )
        {
            // Whatever GetModel returns for the identifier is stored and passed to subscribers as
            // it is.
            Current=GetMember (identifier);
            UIUpdate();
            return;
        }
        public static void Clear()
        {
            // Subscribers receive null here, so handlers must accept a null member.
            Current = null;
            UIUpdate();
        }

        private static void UIUpdate()
        {
            RaiseEvent();
        }
        /// <summary>
        /// 刷新会员资料
        /// </summary>
        public static void Refresh()
        {
            // Without a member, or when IsFIT is set, nothing is reloaded and no event is raised
            // either.
            if (Current == null || Current.IsFIT)
                return;
            Current = GetMember(Current.CardID);
            UIUpdate();
        }
        private static  ModelMember GetMember(string identifier)
        {
            return (new MemberService()).GetModel(identifier); 
        }
    }

}
