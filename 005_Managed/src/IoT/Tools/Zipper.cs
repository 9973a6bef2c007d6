/*
 * Packs the given files into a zip archive, deleting any existing file at the target path first.
 * Every entry is placed under a folder named by the current UTC time in compact form. Any
 * exception along the way shows a message box and returns false instead of propagating.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace Managed.IoT.Tools
{
    public class Zipper
    {
        public bool ZipIt(string zipFileName, FileInfo[] filesToZip)
        {
            try
            {
                // ReSharper disable once AssignNullToNotNullAttribute
                if (File.Exists(zipFileName))
                {
                    File.Delete(zipFileName);
                }

                using (ZipFile zip1 = new ZipFile())
                {
                    // The stamp is computed once, so all entries share one folder even if zipping
                    // runs across a second boundary.
                    string todaysFolder = GetDate(DateTime.Now);
                    foreach (FileInfo newFile in filesToZip)
                    {
                        // Renaming each entry drops its source directory, so C:\logs\a.txt is
                        // stored as stamp/a.txt.
                        zip1.AddFile(newFile.FullName).FileName = todaysFolder + "/" + newFile.Name;
                    }
                    // Entries are written in sorted name order rather than in the order they were
                    // added.
                    zip1.SortEntriesBeforeSaving = true;
                    zip1.SaveProgress += OnSaveProgress;
                    zip1.Save(zipFileName);
                }
            }
            catch (Exception x)
            {
                // Any exception is caught here, so callers see only the boolean result.
                MessageBox.Show(string.Format("Zip creation failed: {0}", x.Message), "EDGE Connect", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return true;
        }

        private string GetDate(DateTime DateTime)
        {
            // DateTime.Now has Local kind, so ConvertTimeToUtc shifts it to UTC before it is
            // formatted as yyyyMMdd, a literal T, HHmmss and a literal Z.
            DateTime dt = TimeZoneInfo.ConvertTimeToUtc(DateTime);

            return dt.ToString("yyyyMMdd'T'HHmmss'Z'");
        }

        private void OnSaveProgress(object sender, SaveProgressEventArgs e)
        {
            ZipEntry currentEntry = e.CurrentEntry;
            
            switch (e.EventType)
            {
                case ZipProgressEventType.Saving_Started:
                    break;
                case ZipProgressEventType.Saving_BeforeWriteEntry:
                    break;
                case ZipProgressEventType.Saving_AfterWriteEntry:
                    break;
                case ZipProgressEventType.Saving_Completed:
                    break;
            }

        }
    }
}
