/*
 * Appends one line of text to a support log file in the installation folder, creating the file on
 * first use and discarding any error so logging never interrupts the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        #region private/internal members
        private void LogTextDetails(string strLogDetails)
        {
            // Every exception, from building the path through writing, is caught and dropped, so a
            // failed write leaves neither an entry nor an error.
            try
            {

                System.IO.StreamWriter myFile;
                System.IO.FileStream logStream = null;

                System.IO.FileInfo logFileInfo;


                // Plain concatenation means strInstallationPath must end with a separator:
                // "C:\App\" gives "C:\App\eSupportLogging.txt", while "C:\App" gives
                // "C:\AppeSupportLogging.txt".
                String Logfile = strInstallationPath + "eSupportLogging.txt";
                logFileInfo = new System.IO.FileInfo(Logfile);

                if (!logFileInfo.Exists)
                {
                    logStream = logFileInfo.Create();
                }
                else
                {
                    // Append mode opens the existing file positioned at its end, so earlier
                    // entries are kept.
                    logStream = new System.IO.FileStream(Logfile, System.IO.FileMode.Append);
                }

                myFile = new System.IO.StreamWriter(logStream);
                try
                {
                    myFile.WriteLine(strLogDetails);
                }
                finally
                {
                    // Closed even when the write fails, so the file is not left locked.
                    myFile.Close();
                }
            }
            catch
            {
            }
        }
        #endregion       
     
    }
}
