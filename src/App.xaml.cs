/*
 * Allows only one running instance: at startup it creates and takes ownership of a named
 * system-wide mutex, and if that name already existed it shows a message and ends the process.
 */
using System.Windows;
using MessageBox = System.Windows.MessageBox;

using Mutex = System.Threading.Mutex;

namespace SaaS.OfficialWebSite.Win
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Kept in a field for the app's lifetime so the mutex object stays referenced while this
        /// instance runs.
        /// </summary>
        private Mutex mutex;
        public App()
        {
            this.Startup += App_Startup;
        }

        private void App_Startup(object sender, StartupEventArgs e)
        {
            bool createdNew;
            this.mutex = new Mutex(true, "ElectronicNeedleTherapySystemV2", out createdNew);
            if (!createdNew)
            {
                MessageBox.Show("已有一个程序实例运行");
                System.Environment.Exit(0);
            }
        }


    }
}
