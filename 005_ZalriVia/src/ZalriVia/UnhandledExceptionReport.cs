using System;
using System.Diagnostics;
using System.Reflection;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Common.Logging;

namespace ZalriVia
{
    /// <summary>
    /// The unhandled-exception path of Program: an exception nobody caught is logged to file
    /// (ExceptionLogger's exception folder), to the office's exception log (ExceptionLogs, which goes
    /// to the office with the backups) and queued for the office's error table (sent by the office
    /// sync on the next connection); then the error window is shown over the main window
    /// (ZalriViaGNSSShutDownWhileOperating when the GNSS receiver's code threw, else ZalriViaBug)
    /// and the GNSS receiver and the wired sensors are let go. Something thrown that is not an
    /// Exception (possible from other languages' code) is reported as one. No step stops the
    /// others.
    /// </summary>
    public static class UnhandledExceptionReport
    {
        /// <summary>What Report did; the tests read it.</summary>
        public sealed class Result
        {
            public Exception Exception;
            public ZalriVia.ErrorState ErrorState;
            public bool LoggedToFile;
            public bool LoggedForOffice;
            public bool QueuedForOffice;
            public GeneralErrorForm ErrorForm;
        }

        /// <summary>Turns what was thrown into an Exception (a non-Exception object is wrapped).</summary>
        public static Exception AsException(object thrown)
        {
            var exception = thrown as Exception;
            if (exception != null)
            {
                return exception;
            }
            return new InvalidOperationException("Unhandled object that is not an exception: " + (thrown == null ? "null" : thrown.GetType() + ": " + thrown));
        }

        /// <summary>The error shown for an exception: the GNSS receiver's code stopped, or a bug of the program.</summary>
        public static ZalriVia.ErrorState ErrorStateFor(Exception exception)
        {
            string stackTrace = exception?.StackTrace ?? string.Empty;
            return UsefulStringMethods.Contains(stackTrace, "ZalriVia.GnssPositioning")
                ? ZalriVia.ErrorState.ZalriViaGNSSShutDownWhileOperating
                : ZalriVia.ErrorState.ZalriViaBug;
        }

        private static string ProgramVersion()
        {
            try
            {
                Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                return FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion ?? assembly.GetName().Version.ToString();
            }
            catch (Exception)
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Logs the exception, shows the error window over the main window (when there is one and
        /// showErrorForm is set) and lets the GNSS receiver and the wired sensors go.
        /// </summary>
        public static Result Report(object thrown, MainMenuForm mainMenuForm, bool showErrorForm = true)
        {
            var result = new Result { Exception = AsException(thrown) };
            result.ErrorState = ErrorStateFor(result.Exception);
            string version = ProgramVersion();
            string coordinatorSerial = mainMenuForm?.CoordinatorId ?? string.Empty;

            try
            {
                ExceptionLogger.LogToFile(result.Exception);
                result.LoggedToFile = true;
            }
            catch (Exception)
            {
            }
            try
            {
                ExceptionLogger.LogExceptionToZalriViaOffice(result.Exception, version, coordinatorSerial);
                result.LoggedForOffice = true;
            }
            catch (Exception)
            {
            }
            try
            {
                UseFulIOMethods.WriteExceptionLogToDisk(result.Exception, version, coordinatorSerial);
                result.QueuedForOffice = true;
            }
            catch (Exception)
            {
            }

            if (mainMenuForm != null && showErrorForm)
            {
                try
                {
                    Action show = () =>
                    {
                        result.ErrorForm = new GeneralErrorForm(mainMenuForm, result.ErrorState) { Visible = true };
                        result.ErrorForm.Activate();
                    };
                    if (mainMenuForm.IsHandleCreated && mainMenuForm.InvokeRequired)
                    {
                        mainMenuForm.Invoke(show);
                    }
                    else
                    {
                        show();
                    }
                }
                catch (Exception)
                {
                    // no window can be shown (the main window is gone): the logs stand
                }
            }

            if (mainMenuForm != null)
            {
                try
                {
                    mainMenuForm.GnssController?.Dispose();
                }
                catch (Exception)
                {
                }
                try
                {
                    mainMenuForm.serialPortSupervisor?.WiredSensorLogic?.Dispose();
                }
                catch (Exception)
                {
                }
            }
            return result;
        }
    }
}
