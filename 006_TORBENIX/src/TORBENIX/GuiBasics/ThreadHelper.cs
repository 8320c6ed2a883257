using System;
using System.Windows;

namespace TORBENIX.GuiBasics
{
    /// <summary>
    /// Runs code on the UI thread.
    /// </summary>
    public static class ThreadHelper
    {
        /// <summary>
        /// Runs the action on the application's UI thread and returns when it has finished.
        /// </summary>
        /// <param name="action">Action to run</param>
        public static void Dispatch(Action action)
        {
            Application.Current.Dispatcher.Invoke(action);
        }
    }
}
