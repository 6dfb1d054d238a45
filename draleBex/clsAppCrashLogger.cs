using Android.Runtime;
using System;
using System.IO;
using System.Threading.Tasks;

namespace draleBex
{
    // Not an Activity, but a static class in order to be available for the whole process lifetime:
    public static class clsAppCrashLogger
    {
        #region static constants / variables
        /// <summary>
        /// File name inside _Path. Every crash is appended to this single file.
        /// </summary>
        private static string CRASH_LOG_FILE_NAME = "crash.log";
        private static string _Path { get; set; }
        #endregion

        #region static methods

        /// <summary>
        /// init the static AppCrashLogger
        /// </summary>
        /// <param name="logPath">log destination location</param>
        public static void InitAppCrashLogger(string logPath)
        {
            // Set before registering the handlers, because createCrashLog combines paths with it.
            _Path = logPath;
            registerToAllAndroidUnhandledExceptionsEvents();
        }
        
        /// <summary>
        /// register to all Android unhandled exception options
        /// </summary>
        private static void registerToAllAndroidUnhandledExceptionsEvents()
        {
            AndroidEnvironment.UnhandledExceptionRaiser      += OnAndroidEnvironmentUnhandledExceptionRaiser;
            AppDomain.CurrentDomain.UnhandledException       += OnCurrentDomainUnhandledException;
            // Unlike the other two handlers, this one stays subscribed, so every unobserved task
            // exception is logged.
            TaskScheduler.UnobservedTaskException            += OnTaskSchedulerUnobservedTaskException;
        }

        #region unhandled exception events
        // Called whenever an exception is unhandled in ANY thread, including non-Main threads!:
        private static void OnAndroidEnvironmentUnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
        {
            // Unsubscribes first, so only the first Android-level crash is logged and a failure
            // while logging cannot re-enter this handler.
            AndroidEnvironment.UnhandledExceptionRaiser -= OnAndroidEnvironmentUnhandledExceptionRaiser;

            createCrashLog(e.Exception);
        }

        private static void OnCurrentDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Logs only the first such event. An exception object that is not an Exception is
            // skipped.
            AppDomain.CurrentDomain.UnhandledException -= OnCurrentDomainUnhandledException;

            Exception exception = e.ExceptionObject as Exception;
            if (exception != null)
            {
                createCrashLog(exception);
            }
        }

        private static void OnTaskSchedulerUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            createCrashLog(e.Exception);
        }


        #endregion unhandled exception options

        /// <summary>
        /// function that creates crash log, add file and data, also create folder if needed.
        /// </summary>
        /// <param name="ex">exception to take the info from</param>
        private static void createCrashLog(Exception ex)
        {
            // Create the full path of log destination:
            string file = Path.Combine(_Path, CRASH_LOG_FILE_NAME);

            // Create content for the log file:
            string content = DateTime.Now.ToString() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;

            // Check for folder existence and create it if it isn't there:
            DirectoryInfo logDir = new DirectoryInfo(_Path);
            // The folder is created on demand, because AppendAllText fails if the directory does
            // not exist.
            if (logDir.Exists == false)
            {
                logDir.Create();
            }

            // Append to the existing file or create it if it is not there:
            File.AppendAllText(file, content);
        }
        #endregion
    }
}
