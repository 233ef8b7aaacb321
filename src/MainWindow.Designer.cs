namespace PSTConverterWizard
{
    partial class MainWindow
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelConversionType = new System.Windows.Forms.Label();
            this.comboBoxOutlookVersion = new System.Windows.Forms.ComboBox();
            this.labelSelectPst = new System.Windows.Forms.Label();
            this.btnSelectPst = new System.Windows.Forms.Button();
            this.labelSelectMailDatabase = new System.Windows.Forms.Label();
            this.textBoxSelectPst = new System.Windows.Forms.TextBox();
            this.buttonSelectPst = new System.Windows.Forms.Button();
            this.cbItemType = new System.Windows.Forms.ComboBox();
            this.textBoxDestinationFolder = new System.Windows.Forms.TextBox();
            this.btnDestinationPath = new System.Windows.Forms.Button();
            this.btbtnPreview = new System.Windows.Forms.Button();
            this.checkBoxSelectiveBackup = new System.Windows.Forms.CheckBox();
            this.checkBoxGroupSplitting = new System.Windows.Forms.CheckBox();
            this.comboBoxGroupSplitSize = new System.Windows.Forms.ComboBox();
            this.checkBoxMergingPdf = new System.Windows.Forms.CheckBox();
            this.checkNodeOrganization = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonBrowsePst = new System.Windows.Forms.Button();
            this.comboBoxOption = new System.Windows.Forms.ComboBox();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.pictureBoxPreview = new System.Windows.Forms.GroupBox();
            this.cbPreviewLabel = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.txtAdminEmailID = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.txtAdminPassword = new System.Windows.Forms.TextBox();
            this.labelImapServer = new System.Windows.Forms.Label();
            this.tbImapServer = new System.Windows.Forms.TextBox();
            this.labelImapPort = new System.Windows.Forms.Label();
            this.tbImapPort = new System.Windows.Forms.TextBox();
            this.labelTargetFolder = new System.Windows.Forms.Label();
            this.txtTargetFolder = new System.Windows.Forms.TextBox();
            this.labelPreviewInformation = new System.Windows.Forms.Label();
            this.checkBoxPreviewOption = new System.Windows.Forms.CheckBox();
            this.listViewMailFilesPreview = new System.Windows.Forms.ListView();
            this.tabControlFoldersData = new System.Windows.Forms.TabControl();
            this.tabPgSelectGroupOp = new System.Windows.Forms.TabPage();
            this.labelGroupOperation = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.btnOpenOutputFolder = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelMain.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.pictureBoxPreview.SuspendLayout();
            this.tabControlFoldersData.SuspendLayout();
            this.tabPgSelectGroupOp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelConversionType);
            this.panelMain.Controls.Add(this.comboBoxOutlookVersion);
            this.panelMain.Controls.Add(this.labelSelectPst);
            this.panelMain.Controls.Add(this.btnSelectPst);
            this.panelMain.Controls.Add(this.labelSelectMailDatabase);
            this.panelMain.Controls.Add(this.textBoxSelectPst);
            this.panelMain.Controls.Add(this.buttonSelectPst);
            this.panelMain.Controls.Add(this.cbItemType);
            this.panelMain.Controls.Add(this.textBoxDestinationFolder);
            this.panelMain.Controls.Add(this.btnDestinationPath);
            this.panelMain.Controls.Add(this.btbtnPreview);
            this.panelMain.Controls.Add(this.checkBoxSelectiveBackup);
            this.panelMain.Controls.Add(this.checkBoxGroupSplitting);
            this.panelMain.Controls.Add(this.comboBoxGroupSplitSize);
            this.panelMain.Controls.Add(this.checkBoxMergingPdf);
            this.panelMain.Controls.Add(this.checkNodeOrganization);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.textBox1);
            this.panelMain.Controls.Add(this.buttonBrowsePst);
            this.panelMain.Controls.Add(this.comboBoxOption);
            this.panelMain.Controls.Add(this.panelPreview);
            this.panelMain.Controls.Add(this.checkBoxPreviewOption);
            this.panelMain.Controls.Add(this.listViewMailFilesPreview);
            this.panelMain.Controls.Add(this.tabControlFoldersData);
            this.panelMain.Controls.Add(this.labelProgress);
            this.panelMain.Controls.Add(this.btnOpenOutputFolder);
            this.panelMain.Controls.Add(this.btnConvert);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // labelConversionType
            // 
            this.labelConversionType.Location = new System.Drawing.Point(10, 13);
            this.labelConversionType.Name = "labelConversionType";
            this.labelConversionType.Size = new System.Drawing.Size(120, 20);
            this.labelConversionType.Text = "Conversion type:";
            // 
            // comboBoxOutlookVersion
            // 
            this.comboBoxOutlookVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutlookVersion.Items.AddRange(new object[] {
            "0 - Conversion 0",
            "1 - Conversion 1",
            "2 - Conversion 2",
            "3 - Conversion 3",
            "4 - Write a .pst file",
            "5 - Conversion 5",
            "6 - Conversion 6",
            "7 - Conversion 7",
            "8 - Conversion 8",
            "9 - Conversion 9",
            "10 - Conversion 10",
            "11 - Conversion 11",
            "12 - Conversion 12",
            "13 - Conversion 13",
            "14 - Conversion 14",
            "15 - Conversion 15",
            "16 - Write a file",
            "17 - Conversion 17",
            "18 - Conversion 18",
            "19 - Look for an OST backup",
            "20 - Local mail data folder",
            "21 - Write to a folder",
            "22 - Conversion 22",
            "23 - Account that signs in with @aol.com",
            "24 - Service account",
            "25 - Account that signs in with @ymail.com",
            "26 - Group account",
            "27 - Group account, typed source",
            "28 - Group account, typed source",
            "29 - Account that signs in with @aol.com",
            "30 - Service account",
            "31 - Service account",
            "32 - IMAP server and port"});
            this.comboBoxOutlookVersion.Location = new System.Drawing.Point(130, 10);
            this.comboBoxOutlookVersion.Name = "comboBoxOutlookVersion";
            this.comboBoxOutlookVersion.Size = new System.Drawing.Size(380, 21);
            this.comboBoxOutlookVersion.SelectedIndexChanged += new System.EventHandler(this.MainWindow_Activated);
            // 
            // labelSelectPst
            // 
            this.labelSelectPst.Location = new System.Drawing.Point(10, 43);
            this.labelSelectPst.Name = "labelSelectPst";
            this.labelSelectPst.Size = new System.Drawing.Size(120, 20);
            this.labelSelectPst.Text = "Source PST file:";
            // 
            // btnSelectPst
            // 
            this.btnSelectPst.Location = new System.Drawing.Point(130, 40);
            this.btnSelectPst.Name = "btnSelectPst";
            this.btnSelectPst.Size = new System.Drawing.Size(100, 23);
            this.btnSelectPst.Text = "Browse...";
            this.btnSelectPst.Click += new System.EventHandler(this.btnSelectPst_Click);
            // 
            // labelSelectMailDatabase
            // 
            this.labelSelectMailDatabase.Location = new System.Drawing.Point(10, 73);
            this.labelSelectMailDatabase.Name = "labelSelectMailDatabase";
            this.labelSelectMailDatabase.Size = new System.Drawing.Size(120, 30);
            // 
            // textBoxSelectPst
            // 
            this.textBoxSelectPst.Location = new System.Drawing.Point(130, 70);
            this.textBoxSelectPst.Name = "textBoxSelectPst";
            this.textBoxSelectPst.Size = new System.Drawing.Size(300, 20);
            // 
            // buttonSelectPst
            // 
            this.buttonSelectPst.Location = new System.Drawing.Point(440, 69);
            this.buttonSelectPst.Name = "buttonSelectPst";
            this.buttonSelectPst.Size = new System.Drawing.Size(30, 23);
            this.buttonSelectPst.Text = "...";
            this.buttonSelectPst.Click += new System.EventHandler(this.btnSelectPst_Click);
            // 
            // cbItemType
            // 
            this.cbItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemType.Items.AddRange(new object[] {
            "Mail"});
            this.cbItemType.Location = new System.Drawing.Point(480, 70);
            this.cbItemType.Name = "cbItemType";
            this.cbItemType.Size = new System.Drawing.Size(130, 21);
            // 
            // textBoxDestinationFolder
            // 
            this.textBoxDestinationFolder.Location = new System.Drawing.Point(10, 110);
            this.textBoxDestinationFolder.Name = "textBoxDestinationFolder";
            this.textBoxDestinationFolder.Size = new System.Drawing.Size(420, 20);
            // 
            // btnDestinationPath
            // 
            this.btnDestinationPath.Location = new System.Drawing.Point(440, 109);
            this.btnDestinationPath.Name = "btnDestinationPath";
            this.btnDestinationPath.Size = new System.Drawing.Size(90, 23);
            this.btnDestinationPath.Text = "Destination...";
            // 
            // btbtnPreview
            // 
            this.btbtnPreview.Location = new System.Drawing.Point(540, 109);
            this.btbtnPreview.Name = "btbtnPreview";
            this.btbtnPreview.Size = new System.Drawing.Size(70, 23);
            this.btbtnPreview.Text = "Preview";
            // 
            // checkBoxSelectiveBackup
            // 
            this.checkBoxSelectiveBackup.Location = new System.Drawing.Point(10, 140);
            this.checkBoxSelectiveBackup.Name = "checkBoxSelectiveBackup";
            this.checkBoxSelectiveBackup.Size = new System.Drawing.Size(130, 20);
            this.checkBoxSelectiveBackup.Text = "Selective backup";
            // 
            // checkBoxGroupSplitting
            // 
            this.checkBoxGroupSplitting.Location = new System.Drawing.Point(150, 140);
            this.checkBoxGroupSplitting.Name = "checkBoxGroupSplitting";
            this.checkBoxGroupSplitting.Size = new System.Drawing.Size(100, 20);
            this.checkBoxGroupSplitting.Text = "Split by size";
            // 
            // comboBoxGroupSplitSize
            // 
            this.comboBoxGroupSplitSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupSplitSize.Items.AddRange(new object[] {
            "1 GB",
            "2 GB",
            "5 GB"});
            this.comboBoxGroupSplitSize.Location = new System.Drawing.Point(250, 139);
            this.comboBoxGroupSplitSize.Name = "comboBoxGroupSplitSize";
            this.comboBoxGroupSplitSize.Size = new System.Drawing.Size(80, 21);
            // 
            // checkBoxMergingPdf
            // 
            this.checkBoxMergingPdf.Location = new System.Drawing.Point(340, 140);
            this.checkBoxMergingPdf.Name = "checkBoxMergingPdf";
            this.checkBoxMergingPdf.Size = new System.Drawing.Size(80, 20);
            this.checkBoxMergingPdf.Text = "Merge";
            // 
            // checkNodeOrganization
            // 
            this.checkNodeOrganization.Location = new System.Drawing.Point(430, 140);
            this.checkNodeOrganization.Name = "checkNodeOrganization";
            this.checkNodeOrganization.Size = new System.Drawing.Size(180, 20);
            this.checkNodeOrganization.Text = "Keep the folder hierarchy";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 173);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 20);
            this.label2.Text = "Option:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(60, 170);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 20);
            // 
            // buttonBrowsePst
            // 
            this.buttonBrowsePst.Location = new System.Drawing.Point(270, 169);
            this.buttonBrowsePst.Name = "buttonBrowsePst";
            this.buttonBrowsePst.Size = new System.Drawing.Size(80, 23);
            this.buttonBrowsePst.Text = "Browse...";
            // 
            // comboBoxOption
            // 
            this.comboBoxOption.Location = new System.Drawing.Point(360, 170);
            this.comboBoxOption.Name = "comboBoxOption";
            this.comboBoxOption.Size = new System.Drawing.Size(250, 21);
            // 
            // panelPreview
            // 
            this.panelPreview.Controls.Add(this.pictureBoxPreview);
            this.panelPreview.Location = new System.Drawing.Point(10, 200);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(600, 200);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.Controls.Add(this.cbPreviewLabel);
            this.pictureBoxPreview.Controls.Add(this.labelEmail);
            this.pictureBoxPreview.Controls.Add(this.txtAdminEmailID);
            this.pictureBoxPreview.Controls.Add(this.labelPassword);
            this.pictureBoxPreview.Controls.Add(this.txtAdminPassword);
            this.pictureBoxPreview.Controls.Add(this.labelImapServer);
            this.pictureBoxPreview.Controls.Add(this.tbImapServer);
            this.pictureBoxPreview.Controls.Add(this.labelImapPort);
            this.pictureBoxPreview.Controls.Add(this.tbImapPort);
            this.pictureBoxPreview.Controls.Add(this.labelTargetFolder);
            this.pictureBoxPreview.Controls.Add(this.txtTargetFolder);
            this.pictureBoxPreview.Controls.Add(this.labelPreviewInformation);
            this.pictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            // 
            // cbPreviewLabel
            // 
            this.cbPreviewLabel.Location = new System.Drawing.Point(10, 20);
            this.cbPreviewLabel.Name = "cbPreviewLabel";
            this.cbPreviewLabel.Size = new System.Drawing.Size(580, 20);
            this.cbPreviewLabel.Text = "Sign in to the account that receives the mail.";
            // 
            // labelEmail
            // 
            this.labelEmail.Location = new System.Drawing.Point(10, 48);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(100, 20);
            this.labelEmail.Text = "E-mail:";
            // 
            // txtAdminEmailID
            // 
            this.txtAdminEmailID.Location = new System.Drawing.Point(110, 45);
            this.txtAdminEmailID.Name = "txtAdminEmailID";
            this.txtAdminEmailID.Size = new System.Drawing.Size(180, 20);
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(300, 48);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(100, 20);
            this.labelPassword.Text = "Password:";
            // 
            // txtAdminPassword
            // 
            this.txtAdminPassword.Location = new System.Drawing.Point(400, 45);
            this.txtAdminPassword.Name = "txtAdminPassword";
            this.txtAdminPassword.PasswordChar = '*';
            this.txtAdminPassword.Size = new System.Drawing.Size(180, 20);
            // 
            // labelImapServer
            // 
            this.labelImapServer.Location = new System.Drawing.Point(10, 78);
            this.labelImapServer.Name = "labelImapServer";
            this.labelImapServer.Size = new System.Drawing.Size(100, 20);
            this.labelImapServer.Text = "IMAP server:";
            // 
            // tbImapServer
            // 
            this.tbImapServer.Location = new System.Drawing.Point(110, 75);
            this.tbImapServer.Name = "tbImapServer";
            this.tbImapServer.Size = new System.Drawing.Size(180, 20);
            // 
            // labelImapPort
            // 
            this.labelImapPort.Location = new System.Drawing.Point(300, 78);
            this.labelImapPort.Name = "labelImapPort";
            this.labelImapPort.Size = new System.Drawing.Size(100, 20);
            this.labelImapPort.Text = "Port:";
            // 
            // tbImapPort
            // 
            this.tbImapPort.Location = new System.Drawing.Point(400, 75);
            this.tbImapPort.Name = "tbImapPort";
            this.tbImapPort.Size = new System.Drawing.Size(80, 20);
            // 
            // labelTargetFolder
            // 
            this.labelTargetFolder.Location = new System.Drawing.Point(10, 108);
            this.labelTargetFolder.Name = "labelTargetFolder";
            this.labelTargetFolder.Size = new System.Drawing.Size(100, 20);
            this.labelTargetFolder.Text = "Target folder:";
            // 
            // txtTargetFolder
            // 
            this.txtTargetFolder.Location = new System.Drawing.Point(110, 105);
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.Size = new System.Drawing.Size(180, 20);
            // 
            // labelPreviewInformation
            // 
            this.labelPreviewInformation.Location = new System.Drawing.Point(10, 140);
            this.labelPreviewInformation.Name = "labelPreviewInformation";
            this.labelPreviewInformation.Size = new System.Drawing.Size(580, 40);
            this.labelPreviewInformation.Text = "Convert uploads the messages of the source PST file into the target folder of this account.";
            // 
            // checkBoxPreviewOption
            // 
            this.checkBoxPreviewOption.Location = new System.Drawing.Point(10, 405);
            this.checkBoxPreviewOption.Name = "checkBoxPreviewOption";
            this.checkBoxPreviewOption.Size = new System.Drawing.Size(200, 20);
            this.checkBoxPreviewOption.Text = "Preview before converting";
            // 
            // listViewMailFilesPreview
            // 
            this.listViewMailFilesPreview.Location = new System.Drawing.Point(10, 430);
            this.listViewMailFilesPreview.Name = "listViewMailFilesPreview";
            this.listViewMailFilesPreview.Size = new System.Drawing.Size(300, 60);
            // 
            // tabControlFoldersData
            // 
            this.tabControlFoldersData.Controls.Add(this.tabPgSelectGroupOp);
            this.tabControlFoldersData.Location = new System.Drawing.Point(320, 405);
            this.tabControlFoldersData.Name = "tabControlFoldersData";
            this.tabControlFoldersData.Size = new System.Drawing.Size(290, 85);
            // 
            // tabPgSelectGroupOp
            // 
            this.tabPgSelectGroupOp.Controls.Add(this.labelGroupOperation);
            this.tabPgSelectGroupOp.Name = "tabPgSelectGroupOp";
            this.tabPgSelectGroupOp.Text = "Group operation";
            // 
            // labelGroupOperation
            // 
            this.labelGroupOperation.Location = new System.Drawing.Point(5, 5);
            this.labelGroupOperation.Name = "labelGroupOperation";
            this.labelGroupOperation.Size = new System.Drawing.Size(270, 20);
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(10, 503);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(300, 20);
            // 
            // btnOpenOutputFolder
            // 
            this.btnOpenOutputFolder.Location = new System.Drawing.Point(360, 500);
            this.btnOpenOutputFolder.Name = "btnOpenOutputFolder";
            this.btnOpenOutputFolder.Size = new System.Drawing.Size(130, 23);
            this.btnOpenOutputFolder.Text = "Open output folder";
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(500, 500);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(110, 23);
            this.btnConvert.Text = "Convert";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // MainWindow
            // 
            this.ClientSize = new System.Drawing.Size(620, 535);
            this.Controls.Add(this.panelMain);
            this.Name = "MainWindow";
            this.Text = "PST Converter Wizard";
            this.Activated += new System.EventHandler(this.MainWindow_Activated);
            this.tabPgSelectGroupOp.ResumeLayout(false);
            this.tabControlFoldersData.ResumeLayout(false);
            this.pictureBoxPreview.ResumeLayout(false);
            this.pictureBoxPreview.PerformLayout();
            this.panelPreview.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelConversionType;
        private System.Windows.Forms.ComboBox comboBoxOutlookVersion;
        private System.Windows.Forms.Label labelSelectPst;
        private System.Windows.Forms.Button btnSelectPst;
        private System.Windows.Forms.Label labelSelectMailDatabase;
        private System.Windows.Forms.TextBox textBoxSelectPst;
        private System.Windows.Forms.Button buttonSelectPst;
        private System.Windows.Forms.ComboBox cbItemType;
        private System.Windows.Forms.TextBox textBoxDestinationFolder;
        private System.Windows.Forms.Button btnDestinationPath;
        private System.Windows.Forms.Button btbtnPreview;
        private System.Windows.Forms.CheckBox checkBoxSelectiveBackup;
        private System.Windows.Forms.CheckBox checkBoxGroupSplitting;
        private System.Windows.Forms.ComboBox comboBoxGroupSplitSize;
        private System.Windows.Forms.CheckBox checkBoxMergingPdf;
        private System.Windows.Forms.CheckBox checkNodeOrganization;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button buttonBrowsePst;
        private System.Windows.Forms.ComboBox comboBoxOption;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.GroupBox pictureBoxPreview;
        private System.Windows.Forms.Label cbPreviewLabel;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox txtAdminEmailID;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox txtAdminPassword;
        private System.Windows.Forms.Label labelImapServer;
        private System.Windows.Forms.TextBox tbImapServer;
        private System.Windows.Forms.Label labelImapPort;
        private System.Windows.Forms.TextBox tbImapPort;
        private System.Windows.Forms.Label labelTargetFolder;
        private System.Windows.Forms.TextBox txtTargetFolder;
        private System.Windows.Forms.Label labelPreviewInformation;
        private System.Windows.Forms.CheckBox checkBoxPreviewOption;
        private System.Windows.Forms.ListView listViewMailFilesPreview;
        private System.Windows.Forms.TabControl tabControlFoldersData;
        private System.Windows.Forms.TabPage tabPgSelectGroupOp;
        private System.Windows.Forms.Label labelGroupOperation;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Button btnOpenOutputFolder;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
