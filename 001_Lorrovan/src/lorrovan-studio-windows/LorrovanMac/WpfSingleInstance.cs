using System;
using System.Threading;
using System.Windows;

namespace Lorrovan
{
    /// <summary>
    /// Keeps one running instance per user session: a second start brings the first one to the front and ends.
    /// </summary>
    internal static class WpfSingleInstance
    {
        private const string InstanceName = "Lorrovan.RenveniaStudio";

        private static Mutex instanceMutex;
        private static EventWaitHandle activateEvent;

        internal static void Make()
        {
            instanceMutex = new Mutex(true, InstanceName + ".Instance", out bool firstInstance);
            activateEvent = new EventWaitHandle(false, EventResetMode.AutoReset, InstanceName + ".Activate");
            if (!firstInstance)
            {
                activateEvent.Set();
                // A restart starts this instance while the previous one is still ending: it goes on once that one has ended.
                try { firstInstance = instanceMutex.WaitOne(3000); } catch (AbandonedMutexException) { firstInstance = true; }
                if (!firstInstance) System.Environment.Exit(0);
            }

            System.Windows.Threading.Dispatcher dispatcher = System.Windows.Application.Current.Dispatcher;
            ThreadPool.RegisterWaitForSingleObject(activateEvent, (state, timedOut) => dispatcher.BeginInvoke(new Action(ActivateWindows)), null, Timeout.Infinite, false);
        }

        private static void ActivateWindows()
        {
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (!window.IsVisible)
                {
                    continue;
                }
                if (window.WindowState == WindowState.Minimized)
                {
                    window.WindowState = WindowState.Normal;
                }
                window.Activate();
            }
        }
    }
}
