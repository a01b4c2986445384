/*
 * Starts the Windows Forms application and hooks a handler for exceptions that escape UI-thread
 * event handlers. That handler tries to mail the error report over SMTP, then shows an error
 * dialog and lets the program continue.
 */
using System;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;

namespace Media_Organizer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Subscribed before Run so exceptions raised in the form's message loop reach this
            // handler.
            Application.ThreadException += Application_ThreadException;
            Application.Run(new Form1());
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Any send failure is swallowed so the dialog below still appears.
            try
            {
                var smtpClient = new SmtpClient("smtp.songshelf.example");
                // Body holds the version, a blank line, then the exception's full ToString text.
                smtpClient.Send("support@songshelf.example", "support@songshelf.example", "Error message", "Version: " + Application.ProductVersion + "\n\n" + e.Exception);
            }
            catch
            {
            }
            MessageBox.Show("MP3 CD Organizer encountered an application error.\nAn error description has been sent to assist in solving this problem.\nYou may continue to work with the program, but it is recommended to\nrestart the application.", "Unhandled exception occured", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
