using System;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using MailBee.ImapMail;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
        private delegate void ConvertInvoker();

        // The combo box's index: the conversion type that the window is laid out for.
        private int intSelectedChoice;
        private int intConversionMode;
        private int imapPort;
        private string strFolderNameForCreatingPST;
        private string strSourceDirectory;
        private string strAppName;
        private string imapHostServer;
        private string strEmailAddress;
        private string strPassword;
        private string strSubTargetFolder;
        // The program's own folder, ending with a folder separator.
        private string strInstallationPath = Path.GetDirectoryName(typeof(MainWindow).Assembly.Location) + Path.DirectorySeparatorChar;
        private bool bBrowse;
        private bool IsLogData = ConfigurationManager.AppSettings["IsLogData"] == "true";
        private bool isSubCreated;
        private Thread td;

        public MainWindow()
        {
            InitializeComponent();
            strAppName = Text;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // Only the IMAP services have conversion code.
            if (intSelectedChoice == 23 || intSelectedChoice == 25 || (intSelectedChoice >= 29 && intSelectedChoice <= 32))
                GmailOption();
        }

        private void btnSelectPst_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strSourceDirectory = openFileDialog1.FileName;
                textBoxSelectPst.Text = strSourceDirectory;
            }
        }

        /// <summary>
        /// Readies a new sign-in: nothing that an earlier one created is carried over.
        /// </summary>
        private void PrepareConnection(int intAttempt)
        {
            isSubCreated = false;
        }

        /// <summary>
        /// Keeps the prefixed folder that was created, so the conversion writes into it.
        /// </summary>
        private void CreateSubTargetFolder(string strFolderName)
        {
            strSubTargetFolder = strFolderName;
        }

        private void LastStepConversion()
        {
            StartConvert();
        }

        /// <summary>
        /// Gives back the controls that StartConvert locked, on the UI thread.
        /// </summary>
        private void ResetControlsBLL()
        {
            if (panelMain.InvokeRequired)
            {
                ConvertInvoker objInvoker = new ConvertInvoker(ResetControlsBLL);
                this.Invoke(objInvoker, new object[] { });
            }
            else
            {
                btnConvert.Text = "Convert";
                btnOpenOutputFolder.Enabled = true;
                txtAdminEmailID.Enabled = true;
                txtAdminPassword.Enabled = true;
                tbImapServer.Enabled = true;
                tbImapPort.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread: uploads every message of the source PST into the target
        /// folder with the client that intConversionMode names (1 MailBee, 0 Aspose). An error
        /// ends the conversion; either way the controls are given back.
        /// </summary>
        private void Convert()
        {
            string strTargetFolder = isSubCreated ? strSubTargetFolder : txtTargetFolder.Text;
            int intMoved = 0;
            Imap imap = new Imap();
            ImapClient myclient = new ImapClient(imapHostServer, imapPort, strEmailAddress, strPassword);
            LogTextDetails(DateTime.Now + " Conversion started: " + strSourceDirectory + " to the folder " + strTargetFolder);
            try
            {
                using (PersonalStorage pst = PersonalStorage.FromFile(strSourceDirectory))
                {
                    if (intConversionMode == 1 && !(imap.Connect(imapHostServer, imapPort) && imap.Login(strEmailAddress, strPassword)))
                        throw new Exception("The sign-in was refused.");
                    foreach (var message in pst.EnumerateMessages())
                    {
                        if (intConversionMode == 0)
                            myclient.AppendMessage(strTargetFolder, message);
                        else if (!imap.UploadMessage(message, strTargetFolder))
                            throw new Exception("The upload was refused.");
                        intMoved++;
                    }
                }
                LogTextDetails(DateTime.Now + " Conversion finished: " + intMoved + " messages moved.");
            }
            catch (Exception ex)
            {
                LogTextDetails(DateTime.Now + " Conversion failed after " + intMoved + " messages: " + ex.Message);
            }
            imap.Disconnect();
            myclient.Dispose();
            ResetControlsBLL();
        }
    }
}
