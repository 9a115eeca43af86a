/*
 * Installs global handlers that turn unhandled exceptions into a report shown in BugForm. The
 * constructor switches Windows Forms to catch UI thread exceptions and subscribes to both
 * Application.ThreadException and AppDomain.CurrentDomain.UnhandledException. Each handler logs
 * the exception and has PrepareErrorMessage write product and platform sections into a
 * StringBuilder. It then appends its own exception sections and shows BugForm with ShowDialog.
 */
using System;
using System.Windows.Forms;
using System.Text;
using CommonLibrary.Forms;
using CommonLibrary.Classes;

namespace CommonLibrary.GlobalException
{
    /// <summary>
    /// ErrorsCather class implementation
    /// </summary>
    public class ErrorsCather
    {
        #region Private Field

        /// <summary>
        /// Programm name
        /// </summary>
        private string ProgrammName = String.Empty;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public ErrorsCather()
        {
            // CatchException routes exceptions from Windows Forms message loops to
            // Application.ThreadException. Windows Forms throws InvalidOperationException if this
            // is set after the first window is created, so this class must be constructed early.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            this.Init();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Initialize global exceptions handler
        /// </summary>
        void Init()
        {
            ProgrammName = Application.ProductName;

            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(this.Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.CurrentDomain_UnhandledException);
        }

        /// <summary>
        /// Prepare error message for sending
        /// </summary>
        /// <param name="error">Error message</param>
        private void PrepareErrorMessage(StringBuilder error)
        {
            OperatingSystem os = Environment.OSVersion;

            error.AppendLine("---------- Product");
            error.AppendLine("Product Name: " + Application.ProductName);
            error.AppendLine("Product Version: " + Application.ProductVersion);
            // The time is converted to UTC and then formatted with the current culture's date
            // format.
            error.AppendLine("Date: " + DateTime.Now.ToUniversalTime().ToString());
            error.AppendLine("");
            error.AppendLine("---------- Platform");
            error.AppendLine("Platform: " + os.Platform);
            error.AppendLine("ServicePack: " + os.ServicePack);
            error.AppendLine("Version: " + os.Version);
            error.AppendLine("");
            // The report ends with this heading; each caller appends the exception details under
            // it.
            error.AppendLine("---------- Exception");
        }
        #endregion

        #region Events

        /// <summary>
        /// Domain unhandled exception event
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.Write(e.ExceptionObject.ToString());

            StringBuilder error = new StringBuilder();
            PrepareErrorMessage(error);
            error.AppendLine("Type: UnhandledException");
            error.AppendLine("");
            error.AppendLine("---------- Message");
            // ExceptionObject is typed as object, so its ToString text is used; for an Exception
            // this includes type, message and stack trace.
            error.AppendLine(e.ExceptionObject.ToString());
            // IsTerminating is passed on; it is true when the runtime will end the process after
            // this handler returns.
            BugForm form = new BugForm(error.ToString(), e.IsTerminating);
            form.ShowDialog();
        }

        /// <summary>
        /// Application unhndled exception event
        /// </summary>
        void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Log.Write(e.Exception);

            StringBuilder error = new StringBuilder();
            PrepareErrorMessage(error);
            error.AppendLine("Type: ThreadException");
            error.AppendLine("");
            error.AppendLine("---------- Message");
            error.AppendLine(e.Exception.Message);
            error.AppendLine("");
            error.AppendLine("---------- StackTrace");
            error.AppendLine(e.Exception.StackTrace);
            error.AppendLine("");
            error.AppendLine("---------- Target");
            // TargetSite can be null when the throwing method is unknown, so an empty line is
            // written instead.
            error.AppendLine(e.Exception.TargetSite != null ? e.Exception.TargetSite.Name : string.Empty);
            // Unlike the domain handler, this one always passes true as the second BugForm
            // argument.
            BugForm form = new BugForm(error.ToString(), true);
            form.ShowDialog();
        }
        #endregion
    }
}
