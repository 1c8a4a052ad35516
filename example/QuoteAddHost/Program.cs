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
            U8Login.clsLogin login = new U8Login.clsLogin
            {
                cUserName = ConfigurationManager.AppSettings["cUserName"],
                UfDbName = ConfigurationManager.AppSettings["UfDbName"]
            };
            Application.EnableVisualStyles();
            Application.Run(new Default(login.UfDbName, login));
        }
    }
}
