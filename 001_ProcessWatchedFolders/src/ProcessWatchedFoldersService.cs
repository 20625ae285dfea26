/*
 * A Windows service that, every two minutes, copies each file in and under every watched folder
 * into the archive, filed under that folder's archive category, and then deletes the source file.
 * OnStart opens the shared repository and starts the timer, and OnStop stops the timer before
 * closing the repository. Each timer tick closes and reopens the repository, runs one poll, and
 * then reopens it again. A flag makes a tick do nothing while a poll is still running. Messages go
 * to the Application event log and, through the same repository, to the archive's activity log.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.DAL;

namespace ProcessWatchedFolders
{
    public class ProcessWatchedFoldersService : ServiceBase
    {
        private System.Diagnostics.EventLog _AppEventLog;
        /// <summary>
        /// Raises Elapsed on thread-pool threads, so a tick can fire while an earlier poll is still
        /// running.
        /// </summary>
        private System.Timers.Timer _Timer1;
        /// <summary>
        /// This repository is used by both logEntry and pollForFiles. If creating it fails, the
        /// field keeps its old value, which is null on the first start.
        /// </summary>
        private Repository sharedRepository;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// At 120 seconds, OnStart sets the timer interval to 1000 * 120 = 120000 ms.
        /// </summary>
        private int pollingIntervalInSeconds = 120;

        /// <summary>
        /// Set for the length of a poll; a tick that finds it set skips that round.
        /// </summary>
        private bool jobInProcess;

        public ProcessWatchedFoldersService()
        {
            
            // This call is required by the Component Designer.
            InitializeComponent();

            // Entries are written to the Application log under the service's own source name.
            _AppEventLog = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this._AppEventLog)).BeginInit();
            this._AppEventLog.Log = "Application";
            this._AppEventLog.Source="Belvevo File Archive";
            this.ServiceName="Belvevo File Archive";
            ((System.ComponentModel.ISupportInitialize)(this._AppEventLog)).EndInit();

            _Timer1 = new System.Timers.Timer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Belvevo File Archive";
        }
        #endregion

        protected override void OnStart(string[] args)
        {
            _AppEventLog.WriteEntry("Belvevo File Archive Service Start");

            // create a repository
            try
            {
                // A failure here is logged, but the service still starts. Logging then reaches the
                // event log only, until a tick creates the repository.
                sharedRepository = Global.ClassFactory.GetDALRepository();
            }
            catch
            {
                logEntry("Failed to create repository", EventLogEntryType.Error);
            }

            jobInProcess = false;

            // The handler is attached on every OnStart, so each start adds one more subscription.
            _Timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.OnElapsedTimeTimer1);

            int millisecondsPerSecond = 1000;           // 1000 is for millisecond resolution. Multiply this by number of seconds.

            _Timer1.Interval = millisecondsPerSecond * pollingIntervalInSeconds;
            _Timer1.Enabled = true;

        }

        protected override void OnStop()
        {
            _AppEventLog.WriteEntry("Belvevo File Archive Service Stop");

            // No tick may run after the repository is closed; OnStart enables the timer again.
            _Timer1.Enabled = false;

            // close the repository
            if (sharedRepository != null)
                sharedRepository.Close();
        }


        protected bool jobCurrentlyRunning()
        {
            return this.jobInProcess;
        }

        /// <summary>
        /// The repository is replaced both before and after each poll, so every poll, and the idle
        /// time between polls, works with a freshly created repository.
        /// </summary>
        protected void OnElapsedTimeTimer1(object source, System.Timers.ElapsedEventArgs e)
        {
            if (jobCurrentlyRunning() == false)
            {
                logEntry("Elapsed Time Event - Next scheduled poll for jobs will now begin", EventLogEntryType.Information);

                if (sharedRepository != null)
                    sharedRepository.Close();
                try
                {
                    sharedRepository = Global.ClassFactory.GetDALRepository();
                }
                catch
                {
                    logEntry("Failed to create repository", EventLogEntryType.Error);
                }

                jobInProcess = true;
                try
                {
                    pollForFiles();
                }
                finally
                {
                    // Reset even when the poll throws, so the next tick polls again.
                    jobInProcess = false;
                }

                if (sharedRepository != null)
                    sharedRepository.Close();
                try
                {
                    sharedRepository = Global.ClassFactory.GetDALRepository();
                }
                catch
                {
                    logEntry("Failed to create repository", EventLogEntryType.Error);
                }

            }

        }

        /// <summary>
        /// The event log entry is written first, so the message is kept even when saving the
        /// activity log fails. That failure, including a null repository, is written to the event
        /// log as a warning.
        /// </summary>
        protected void logEntry(string logThis, EventLogEntryType eventLogEntryType)
        {
            _AppEventLog.WriteEntry(logThis, eventLogEntryType);
            try
            {
                ActivityLog activityLog = (ActivityLog)Global.ClassFactory.GetEntityObject(EntityClass.ActivityLog);
                activityLog.ActivityType = "Log Entry";
                activityLog.ActivityDetails = logThis;
                sharedRepository.SaveActivityLog(activityLog);
            }
            catch (Exception ex)
            {
                _AppEventLog.WriteEntry(ex.Message + " - Failed to write to Belvevo File Archive System Log", EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Reads a binary file into a byte[] for storage in the document archive.
        /// </summary>
        /// <param name="fileToRead">Full path of the file to read</param>
        /// <returns>byte array</returns>
        public byte[] readFileToByteArray(string fileToRead)
        {
            // Loads the whole file into memory by reading Length bytes in one call.
            using (FileStream fs = new FileStream(fileToRead, FileMode.Open, FileAccess.Read))
            using (BinaryReader sr = new BinaryReader(fs))
            {
                return sr.ReadBytes((int)fs.Length);
            }
        }

        protected void pollForFiles()
        {
            logEntry("Starting poll for files", EventLogEntryType.Information);

            WatchedFolderList watchedFolderList = (WatchedFolderList)sharedRepository.FindWatchedFolder(-1, null);

            foreach (WatchedFolder watchedFolder in watchedFolderList)
            {
                // If looking up the category throws, this stays null. Every file in the folder
                // then fails in the per-file try below and is logged, and none is deleted.
                ArchiveCategory archiveCategory = null;
                try
                {
                    archiveCategory = watchedFolder.ParentRelatedArchiveCategoryEntityObject;
                }
                catch (Exception)
                {
                    logEntry("Error - Watched Folder must have a category. Please assign a category to " + watchedFolder.UncOrLocalFolder, EventLogEntryType.Error);
                }

                // An unreadable folder leaves this array empty, so the folder is skipped after its
                // error is logged.
                string[] filenames = new string[0];
                try
                {
                    filenames = Directory.GetFiles(watchedFolder.UncOrLocalFolder, "*.*", SearchOption.AllDirectories);
                }
                catch (Exception ex)
                {
                    logEntry("Error reading from folder " + watchedFolder.UncOrLocalFolder + " - " + ex.Message, EventLogEntryType.Error);
                }


                // This is the array length: an empty array gives -1 + 1 = 0, so no count is
                // logged.
                int count = filenames.GetUpperBound(0) + 1;
                if (count > 0)
                    logEntry("Note: Count of files = " + count + " in and under folder " + watchedFolder.UncOrLocalFolder, EventLogEntryType.Information);

                foreach (string name in filenames)
                {
                    // reduce the path down to just a filename
                    string nameUpper = name.ToUpper();
                    // Keeps the characters after the last backslash or directory separator,
                    // upper-cased. For example, "C:\In\Report.pdf" becomes "REPORT.PDF", and that
                    // is the stored description and attachment name.
                    string nameFinal = "";
                    for (int n = nameUpper.Length - 1; n >= 0; n--)
                    {
                        if (nameUpper[n].ToString() == "\\" || nameUpper[n] == Path.DirectorySeparatorChar)
                        {
                            break;
                        }
                        nameFinal = nameUpper[n].ToString() + nameFinal;
                    }

                    try
                    {
                        // The new archived file is added to the category's list and then linked to
                        // the watched folder. The folder, the category and the file are then saved
                        // in that order.
                        ArchivedFile archivedFile = archiveCategory.ChildRelatedArchivedFileList.AddNew();
                        archivedFile.Description = nameFinal;

                        FileAttachment attachment = new FileAttachment(nameFinal, readFileToByteArray(name));

                        archivedFile.FileAttachment = attachment;
                        watchedFolder.ChildRelatedArchivedFileList.Add(archivedFile);

                        sharedRepository.SaveWatchedFolder(watchedFolder);
                        sharedRepository.SaveArchiveCategory(archiveCategory);
                        sharedRepository.SaveArchivedFile(archivedFile);

                        // The source file is deleted only after all three saves and this log call
                        // succeed. If any step throws, the file stays where it is and is picked up
                        // again on the next poll.
                        logEntry("Sucessfully archived file " + name, EventLogEntryType.Information);

                        // remove the file - to prevent duplicates next poll
                        File.Delete(name);
                    }
                    catch (Exception ex)
                    {
                        // A failure affects only this file; the loop goes on with the next one.
                        logEntry("Failed to process file " + name + " - " + ex.Message, EventLogEntryType.Error);
                    } // try catch

                } // next file in watched folder
            } // next Watched Folder
        }
    }
}
