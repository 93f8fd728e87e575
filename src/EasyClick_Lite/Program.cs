/*
 * Runs the desktop application: a splash window comes first, then an administrator run checks for
 * an update and exits if files were updated. Otherwise a system built by the factory is started
 * and shown through a getting-started window and then the main window. CreateFactory must set the
 * static factory before RunApplication uses it.
 */
using System;
using System.Windows.Forms;
using ObnoVia;
using Utils;
using System.Security.Principal;

namespace EasyClick_Lite
{
	static class Program
	{
		private static IAbstractFactory factory;

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // "/test" opens the tracker's API test window instead of the normal start.
            if (Array.IndexOf(args, "/test") >= 0)
            {
                Application.Run(new Test_API());
                return;
            }

            // Application.Run blocks until the splash window closes, so the update check waits for
            // it.
            Application.Run(new SplashView());
			
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            bool administrative = principal.IsInRole(WindowsBuiltInRole.Administrator);

            // Only administrator runs check for updates; other users go straight to the factory.
            if (administrative)
            {
                if (CheckUpdates() == 1)
                    return;
            }

            CreateFactory();
            RunApplication();
		}

        private static int CheckUpdates()
        {
            Updater updater = new Updater("https://downloads.example/version-info", "https://downloads.example/update-files");
            if (updater.ExistUpdate())
            {
                updater.UpdateFiles();
                // Returning 1 makes Main exit without starting the system.
                return 1;
            }
            else
            {
                updater.SubscribeUpdater(86400000);
                return 0;
            }  
        }

        private static void CreateFactory()
        {
            factory = new DuoFactory();
        }
        

        private static void RunApplication()
        {
            ISystem system = factory.CreateSystem();
            
            // A start result of -1 disposes the system and returns before any window opens.
            if (system.Start() == -1)
            {
                system.Dispose();
                return;
            }

            // The main window opens only after the getting-started window closes, and both share
            // one system instance.
            Application.Run(new GettingStartedView(system));
            Application.Run(new MainView(system));
            
            system.Dispose();
        }
	}
}
