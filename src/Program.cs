/*
 * Starts the application by loading the saved session for the site key from its JSON file. If that
 * file is absent, it builds a fresh session with default settings, then runs the main form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var file = FrmObnoLor.SessionFile("myanmaryp");
            var session = File.Exists(file)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(file))
                : new AppSession("myanmaryp", "Myanmaryp.com", new AppSettings());
            Application.Run(new FrmObnoLor(session));
        }
    }
}
