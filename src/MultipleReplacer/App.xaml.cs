/*
 * Hooks the three .NET and WPF channels for unhandled exceptions when the application object is
 * built, and reports each one in a message box. The box text comes from a localized format string
 * filled with the failing method's name and the exception message. AppDomain exceptions end the
 * process. Dispatcher and unobserved task exceptions let the user answer Yes to keep running.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using MultipleReplacer.Properties;

namespace MultipleReplacer
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            // Subscribing in the constructor puts the handlers in place before the application
            // starts running and creates its windows.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException; 
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
        }
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object, so a thrown value that is not an Exception only
            // gets a generic notice, and the method returns without calling Exit.
            if (e.ExceptionObject is not Exception ex)
            {
                MessageBox.Show(MultipleReplacer.Properties.Resources.App_Ex_null, "null Exception", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            string name = ex.TargetSite.Name;
            string message = ex.Message;

            MessageBox.Show(string.Format(MultipleReplacer.Properties.Resources.App_Ex_CurrentDom, name, message), 
                "UnhandledException", MessageBoxButton.OK, MessageBoxImage.Hand);

            // Ends the process with exit code 0 once the user dismisses the message.
            Environment.Exit(0);
        }
        private void App_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            string name = e.Exception.TargetSite.Name;
            string message = e.Exception.Message;

            if(MessageBox.Show(string.Format(MultipleReplacer.Properties.Resources.App_Ex_Dispatcher, name, message), 
                "DispatcherUnhandledException",
                MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                // Yes sets Handled so the dispatcher keeps running. No leaves the exception
                // unhandled, and WPF then lets it escape the dispatcher loop.
                e.Handled = true;
            }
        }
        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // The task exception arrives wrapped in an AggregateException, so the name and message
            // are taken from its inner exception.
            string name = e.Exception.InnerException.TargetSite.Name;
            string message = e.Exception.InnerException.Message;

            if (MessageBox.Show(string.Format(MultipleReplacer.Properties.Resources.App_Ex_Task, name, message), 
                "UnobservedTaskException",
          MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.Yes)
            {
                // Yes marks the fault as observed. No leaves it to the runtime's default policy
                // for unobserved task exceptions.
                e.SetObserved();
            }
        }
    }
}
