using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Welsaren
{
    public static class Program
    {
        /// <summary>
        /// Connects, runs the start-up batch with its upgrade chain, has the user log in and
        /// opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            setCulture();

            string msg = start();
            if (!msg.Equals("Y"))
            {
                Console.Error.WriteLine(msg);
                MessageBox.Show(msg, "[Start-up Error!]", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            Login login = new Login();
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Dates are typed and parsed day first throughout (01-04-2024 is the 1st of April).
        /// </summary>
        public static void setCulture()
        {
            CultureInfo culture = new CultureInfo("en-GB");
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentCulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }

        /// <summary>
        /// DbModule.connect and the start-up batch. Returns "Y", or the message to show. The
        /// batch returns its four ':' fields when every step it ran returned "Y", else "N" or
        /// "Q" with the failing step's message.
        /// </summary>
        public static string start()
        {
            // connect writes the date formats under this key; Mono's registry opens it for
            // writing only when it exists.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Registry.CurrentUser.CreateSubKey("Control Panel\\International").Close();
            }
            string conError = DbModule.connect();
            if (!conError.Equals("Y"))
            {
                return "Could not connect to the database server [" + conError + "]";
            }
            string initResult = DbModule.initialiseDbNcreateUserPermissionsNsetCompanyCap();
            if (initResult.Equals("N") || initResult.StartsWith("Q"))
            {
                return "Database upgrade failed: " + initResult;
            }
            return "Y";
        }
    }
}
