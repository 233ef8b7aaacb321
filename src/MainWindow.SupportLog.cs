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
            // Every failure is swallowed, so logging never interrupts the wizard.
            try
            {

                System.IO.StreamWriter myFile;
                System.IO.FileStream linfo = null;

                System.IO.FileInfo lusr;


                // The path is joined by plain concatenation, so strInstallationPath must already
                // end with a folder separator.
                String Logfile = strInstallationPath + "eSupportLogging.txt";
                lusr = new System.IO.FileInfo(Logfile);

                // A missing file is created empty; an existing one opens at its end so earlier
                // lines are kept.
                if (!lusr.Exists)
                {
                    linfo = lusr.Create();
                }
                else
                {
                    linfo = new System.IO.FileStream(Logfile, System.IO.FileMode.Append);
                }

                myFile = new System.IO.StreamWriter(linfo);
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
