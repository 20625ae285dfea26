using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Belvevo.BelvevoFileArchive.BL;
using Belvevo.BelvevoFileArchive.WinPL;
using static Belvevo.BelvevoFileArchive.Tests.RepositoryTests;

namespace Belvevo.BelvevoFileArchive.Tests
{
    /// <summary>What several test classes share: the screen thread, the main window's menus, new folders.</summary>
    internal static class Helpers
    {
        /// <summary>Runs the form code on an STA thread, as a WinForms program does, closing its forms after.</summary>
        internal static void OnScreen(Action action)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    form.Close();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        internal static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Clicks an entry of one of the main window's menus ("&amp;Find", "&amp;New").</summary>
        internal static void ClickMenu(MainWindow window, string menu, string entry)
        {
            window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == menu)
                .DropDownItems.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
            Pump();
        }

        /// <summary>
        /// A watched folder of the category on the path (a unique one when none is given), saved
        /// unless a data source is to insert it.
        /// </summary>
        internal static WatchedFolder NewFolder(ArchiveCategory category, string path = null, bool save = true)
        {
            WatchedFolder folder = category.ChildRelatedWatchedFolderList.AddNew();
            folder.UncOrLocalFolder = path ?? "/srv/" + Unique("in").Replace(' ', '_');
            folder.Description = Unique("folder");
            if (save)
            {
                Repository().SaveWatchedFolder(folder);
            }
            return folder;
        }
    }
}
