/*
 * Sets up the WPF application: the static constructor initializes MVVM Light's dispatcher helper
 * before any App instance exists, and unhandled dispatcher exceptions are shown in a dialog.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight.Threading;
using System.Windows.Threading;

namespace ValraLor
{
    public partial class App : Application
    {
        static App()
        {
            DispatcherHelper.Initialize();
        }

        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            DisplayException(e.Exception);
            // Marking the exception as handled keeps WPF from ending the application once the
            // dialog closes.
            e.Handled = true;
        }

        public void DisplayException(Exception ex)
        {
            ExceptionBox.Show(ex.ToString());
        }

    }
}
