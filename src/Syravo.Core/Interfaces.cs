/*
 * Contracts for view controllers: finding views, hooking and unhooking events, preparing, plus an
 * upgrade-completion callback.
 */
using Android.Animation;
using System;

namespace Syravo.Core
{
    public interface IViewController
    {
        void GetViews();
        void HookEvents();
        void UnHookEvent();
        void Prepare();
    }

    public interface IOnUpgradeListener
    {
        void OnUpgradeComplete(Boolean HasUpgraded);
    }
}
