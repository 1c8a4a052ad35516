// Example start: does the U8 host's part. It fills U8's login from App.config and opens the
// plug-in's form as U8 does, with new Default(connection string, login).
using System;
using System.Configuration;
using System.Windows.Forms;
using UFIDA.U8.CALLATEC.QuoteAdd;

namespace QuoteAddHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // A key missing from App.config leaves its property null; the form is still built with
            // it.
            U8Login.clsLogin login = new U8Login.clsLogin
            {
                cUserName = ConfigurationManager.AppSettings["cUserName"],
                UfDbName = ConfigurationManager.AppSettings["UfDbName"]
            };
            Application.EnableVisualStyles();
            // UfDbName is passed as the connection string and again inside the login, as the host
            // does.
            Default form = new Default(login.UfDbName, login);
            // Mono: controls whose windows are made while the form is disabled never take clicks again,
            // so the windows are made once the form's loading has enabled it (10 s at most); the loading
            // changes the form on this thread, so its calls are served meanwhile
            for (int i = 0; i < 200 && !form.Enabled; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            // If loading has not enabled the form within 200 × 50 ms, the form runs still
            // disabled.
            Application.Run(form);
        }
    }
}
