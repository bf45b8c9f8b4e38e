using System;
using System.Threading;
using System.Windows.Forms;

namespace ContractTray
{
    static class Program
    {
        /// <summary>
        /// Starts the tray program. Unless the settings allow several copies (IsMutexMode), a
        /// second copy ends at once.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            bool isFirst = true;
            using (Mutex mutex = LoadSetting.Load(new SettingsDataSet()).IsMutexMode ? null : new Mutex(false, "ContractTray", out isFirst))
            {
                if (!isFirst) return;
                Application.Run(new MainForm());
            }
        }
    }
}
