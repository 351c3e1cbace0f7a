using System.Windows;
using System.Threading;

namespace Scan2PDF
{
    public partial class App : Application
    {
        private Mutex mut = null;
        /// <summary>
        /// A named mutex owned by the first instance makes any later launch shut down at once.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Create the Mutex
            bool ok;
            // The mutex is kept in a field so it stays held while the app runs.
            mut = new Mutex(true, "Scan2PDF.exe", out ok);
            if (!ok)
            {
                // if we already have an instance shutdown the application
                Shutdown();
            }
        }
    }
}
