/*
 * Entry point: hands a single instance of the folder-polling service to the service control
 * manager, which then calls its OnStart and OnStop.
 */
using System.ServiceProcess;
using System.Timers;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;

namespace ProcessWatchedFolders
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new ProcessWatchedFoldersService() };
            ServiceBase.Run(ServicesToRun);
        }
    }
}
