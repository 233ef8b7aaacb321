/*
 * Lays out the wizard's main form for whichever conversion the combo box names, with all the work
 * in one Activated handler. The handler first resets a shared set of controls to hidden, cleared
 * or unchecked, then stores the index in intSelectedChoice and branches on it. Indexes 4 and 16
 * set up a single output file on the desktop, and 23 to 32 switch to a preview panel. Indexes 19
 * and 20 look for an Outlook data folder under the user's profile, and the remaining indexes show
 * the source selector with a dated desktop folder as the destination. The fields
 * strFolderNameForCreatingPST, strSourceDirectory and bBrowse are left set for later code.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PSTConverterWizard
{
    public partial class MainWindow : Form
    {
		/// <summary>
		/// Lays the window out for the combo box selection: on the first activation and on each
		/// new choice. A return to the window with the same choice keeps the controls and what the
		/// user entered, and shows no message again.
		/// </summary>
		private void MainWindow_Activated(object sender, EventArgs e)
		{
			// The early return needs both the form itself as sender and an unchanged index, so a
			// call that passes any other sender forces a full relayout even when the choice is the
			// same.
			if (sender == this && this.comboBoxOutlookVersion.SelectedIndex == this.intSelectedChoice)
			{
				return;
			}
			// Everything from here to the stored index is a shared reset, and each branch below
			// turns back on only what its choice needs; any control a branch does not touch keeps
			// the state set here.
			this.labelProgress.Text = "Preview";
			this.labelSelectMailDatabase.Visible = false;
			this.textBoxSelectPst.Visible = false;
			this.buttonSelectPst.Visible = false;
			this.cbItemType.Visible = false;
			this.listViewMailFilesPreview.Visible = false;
			this.checkBoxPreviewOption.Visible = false;
			// Clearing the destination means each branch has to write its own destination. Indexes
			// 19 and 20 leave it empty when no Outlook folder is found.
			this.textBoxDestinationFolder.Text = "";
			this.btnDestinationPath.Enabled = true;
			this.checkBoxSelectiveBackup.Checked = false;
			this.checkBoxMergingPdf.Visible = false;
			this.checkNodeOrganization.Visible = false;
			// The group-operation tab is removed here on every layout; this method never adds
			// it back, and it only relabels the tab's caption for indexes 26 to 28.
			this.tabControlFoldersData.TabPages.Remove(this.tabPgSelectGroupOp);
			// The index is stored before any branch runs, so even the early return in the index 19
			// branch records the choice for the test above.
			this.intSelectedChoice = this.comboBoxOutlookVersion.SelectedIndex;
			// Index 4 shows the destination box with its browse buttons, hides the preview panel
			// and offers the group-split controls.
			if (this.intSelectedChoice == 4)
			{
				this.btbtnPreview.Visible = true;
				this.textBoxDestinationFolder.Visible = true;
				this.btnDestinationPath.Visible = true;
				this.pictureBoxPreview.Visible = false;
				this.cbPreviewLabel.Visible = false;
				this.labelPreviewInformation.Visible = false;
				this.panelPreview.Visible = false;
				this.labelSelectMailDatabase.Visible = false;
				this.buttonSelectPst.Visible = false;
				this.textBoxSelectPst.Visible = false;
				this.cbItemType.Visible = false;
				this.checkBoxGroupSplitting.Visible = true;
				this.comboBoxGroupSplitSize.Visible = true;
				this.checkBoxGroupSplitting.Enabled = true;
				if (this.checkBoxGroupSplitting.Checked)
				{
					this.comboBoxGroupSplitSize.Enabled = true;
				}
				else
				{
					this.comboBoxGroupSplitSize.Enabled = false;
				}
				this.checkBoxSelectiveBackup.Visible = false;
				this.btnSelectPst.Enabled = false;
				// The dialog's starting folder is read back from the text box while it still holds
				// only the desktop path, before that box is overwritten with the full file path
				// below.
				this.textBoxDestinationFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				this.openFileDialog1.InitialDirectory = this.textBoxDestinationFolder.Text;
				this.strFolderNameForCreatingPST = "OutlookConverterPro_";
				this.openFileDialog1.Filter = "Pst files (*.pst)|*.pst";
				// The timestamp is built to the minute, so two layouts within the same minute
				// propose the same name, for example "05_Mar_2024_14_07".
				string dateText = DateTime.Now.ToString("dd_MMM_yyyy_HH_mm");
				// String 11899 is put in front of the timestamp, and the same name serves as the
				// dialog's default file name and as part of the destination path.
				string fileName = StringTable.Get(11899) + dateText;
				this.openFileDialog1.FileName = fileName;
				// The proposed path gets the "OutlookConverterPro_" prefix twice: once from this
				// literal and once inside fileName if string 11899 carries it, so the file name is the
				// literal, string 11899, the timestamp and ".pst".
				this.textBoxDestinationFolder.Text = this.textBoxDestinationFolder.Text + "\\Conversion_Reports\\OutlookConverterPro_" + fileName + ".pst";
				this.buttonBrowsePst.Enabled = true;
				this.textBox1.Enabled = true;
				this.label2.Enabled = true;
				this.comboBoxOption.Enabled = false;
			}
			else
			{
				this.checkBoxGroupSplitting.Visible = false;
				this.comboBoxGroupSplitSize.Visible = false;
				// This is the default for every index other than 4. The 16, 19, 20 and 23 to 32
				// branches switch it off again, so it stays enabled only for the remaining
				// indexes.
				this.comboBoxOption.Enabled = true;
				this.buttonBrowsePst.Enabled = false;
				this.textBox1.Enabled = false;
				this.label2.Enabled = false;
				int selectedIndex = this.intSelectedChoice;
				// Indexes 23 to 32 share the preview layout: each sets its own caption on
				// pictureBoxPreview, and every one except 24 also shows the merge and split
				// controls. The common steps after this chain then hide the destination controls
				// and show the preview panel.
				if (selectedIndex >= 23 && selectedIndex <= 32)
				{
					if (selectedIndex == 23)
					{
						this.pictureBoxPreview.Text = StringTable.Get(11931);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						// The split-size box follows the split check box's current state, so it is
						// enabled only when splitting was already checked before the layout.
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
					}
					else if (selectedIndex == 24)
					{
						this.pictureBoxPreview.Text = StringTable.Get(6496);
					}
					else if (selectedIndex == 25)
					{
						this.pictureBoxPreview.Text = StringTable.Get(11980);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
					}
					else if (selectedIndex == 26)
					{
						this.tabPgSelectGroupOp.Text = StringTable.Get(12025);
						this.labelGroupOperation.Text = StringTable.Get(12056);
						this.pictureBoxPreview.Text = StringTable.Get(12105);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
						// Index 26 shows the preview option and the mail file list. labelProgress
						// changes from the reset's "Preview" to string 1183 only if the preview
						// option was already checked when the layout ran.
						this.checkBoxPreviewOption.Visible = true;
						this.listViewMailFilesPreview.Visible = true;
						this.listViewMailFilesPreview.Text = StringTable.Get(12150);
						if (this.checkBoxPreviewOption.Checked)
						{
							this.labelProgress.Text = StringTable.Get(1183);
						}
					}
					else if (selectedIndex == 27)
					{
						this.tabPgSelectGroupOp.Text = StringTable.Get(12025);
						this.labelGroupOperation.Text = StringTable.Get(12056);
						this.pictureBoxPreview.Text = StringTable.Get(12284);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
						this.checkBoxPreviewOption.Visible = true;
						this.listViewMailFilesPreview.Visible = true;
						// Indexes 27 and 28 share list caption 4411, while 26 uses 12150.
						this.listViewMailFilesPreview.Text = StringTable.Get(4411);
						if (this.checkBoxPreviewOption.Checked)
						{
							this.labelProgress.Text = StringTable.Get(1183);
						}
					}
					else if (selectedIndex == 28)
					{
						this.tabPgSelectGroupOp.Text = StringTable.Get(12025);
						this.labelGroupOperation.Text = StringTable.Get(12056);
						this.pictureBoxPreview.Text = StringTable.Get(12321);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
						this.checkBoxPreviewOption.Visible = true;
						this.listViewMailFilesPreview.Visible = true;
						this.listViewMailFilesPreview.Text = StringTable.Get(4411);
						if (this.checkBoxPreviewOption.Checked)
						{
							this.labelProgress.Text = StringTable.Get(1183);
						}
					}
					else if (selectedIndex == 29)
					{
						this.pictureBoxPreview.Text = StringTable.Get(12368);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
					}
					else if (selectedIndex == 30)
					{
						this.pictureBoxPreview.Text = StringTable.Get(12421);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
					}
					else if (selectedIndex == 31)
					{
						this.pictureBoxPreview.Text = StringTable.Get(12466);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
					}
					else if (selectedIndex == 32)
					{
						this.pictureBoxPreview.Text = StringTable.Get(12503);
						this.checkBoxMergingPdf.Visible = true;
						this.checkBoxGroupSplitting.Visible = true;
						this.comboBoxGroupSplitSize.Visible = true;
						this.checkBoxGroupSplitting.Enabled = true;
						this.comboBoxGroupSplitSize.Enabled = this.checkBoxGroupSplitting.Checked;
					}
					// Every index from 23 to 32 ends with the same folder prefix and hides the
					// source selection, whatever the chain above chose.
					this.strFolderNameForCreatingPST = "OutlookConverterPro_";
					this.checkBoxSelectiveBackup.Visible = false;
					this.btnSelectPst.Enabled = false;
					this.btnSelectPst.Visible = false;
					this.labelSelectPst.Visible = false;
					// Node organization is hidden for 24 and for 26 to 28 and shown for 23, 25 and
					// 29 to 32. For example, index 29 gives flagNoNodes false, so the check box
					// appears.
					bool flagNoNodes = selectedIndex == 24 || selectedIndex == 26 || selectedIndex == 27 || selectedIndex == 28;
					this.checkNodeOrganization.Visible = !flagNoNodes;
					this.btbtnPreview.Visible = false;
					this.textBoxDestinationFolder.Visible = false;
					this.btnDestinationPath.Visible = false;
					this.pictureBoxPreview.Visible = true;
					this.cbPreviewLabel.Visible = true;
					this.labelPreviewInformation.Visible = true;
					this.panelPreview.Visible = true;
					// In the preview layout the destination box is hidden and holds only the
					// timestamp, with day, abbreviated month, year, hour and minute joined by
					// underscores and no folder in front.
					this.textBoxDestinationFolder.Text = DateTime.Now.ToString("dd_MMM_yyyy_HH_mm");
					this.comboBoxOption.Enabled = false;
					// The preview option is disabled by default and enabled again only for 26, 27
					// and 28. Index 32 instead shows the database selector together with the item
					// type box.
					this.checkBoxPreviewOption.Enabled = false;
					if (selectedIndex == 26)
					{
						this.checkBoxPreviewOption.Enabled = true;
					}
					else if (selectedIndex == 27 || selectedIndex == 28)
					{
						// Indexes 27 and 28 show the database label and its text box but keep the
						// browse button and item type box hidden.
						this.labelSelectMailDatabase.Visible = true;
						this.labelSelectMailDatabase.Text = StringTable.Get(12546);
						this.textBoxSelectPst.Visible = true;
						this.buttonSelectPst.Visible = false;
						this.cbItemType.Visible = false;
						this.checkBoxPreviewOption.Enabled = true;
					}
					else if (selectedIndex == 32)
					{
						this.labelSelectMailDatabase.Visible = true;
						this.labelSelectMailDatabase.Text = StringTable.Get(12573);
						this.buttonSelectPst.Visible = true;
						this.textBoxSelectPst.Visible = true;
						this.cbItemType.Visible = true;
					}
					else
					{
						// For 23 to 25 and 29 to 31 the database selector stays hidden, matching
						// the reset's state for those controls.
						this.labelSelectMailDatabase.Visible = false;
						this.buttonSelectPst.Visible = false;
						this.textBoxSelectPst.Visible = false;
						this.cbItemType.Visible = false;
					}
				}
				else if (selectedIndex == 16)
				{
					this.btbtnPreview.Visible = true;
					this.textBoxDestinationFolder.Visible = true;
					this.btnDestinationPath.Visible = true;
					this.pictureBoxPreview.Visible = false;
					this.cbPreviewLabel.Visible = false;
					this.labelPreviewInformation.Visible = false;
					this.panelPreview.Visible = false;
					this.labelSelectMailDatabase.Visible = false;
					this.buttonSelectPst.Visible = false;
					this.textBoxSelectPst.Visible = false;
					this.cbItemType.Visible = false;
					this.checkBoxSelectiveBackup.Visible = false;
					this.btnSelectPst.Enabled = false;
					this.textBoxDestinationFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					this.openFileDialog1.InitialDirectory = this.textBoxDestinationFolder.Text;
					this.strFolderNameForCreatingPST = "OutlookConverterPro_";
					string dateText = DateTime.Now.ToString("dd_MMM_yyyy_HH_mm");
					string fileName = StringTable.Get(11899) + dateText;
					this.openFileDialog1.FileName = fileName;
					this.openFileDialog1.Filter = StringTable.Get(12604);
					this.textBoxDestinationFolder.Text = this.textBoxDestinationFolder.Text + "\\Conversion_Reports\\OutlookConverterPro_" + fileName + StringTable.Get(12635);
					this.comboBoxOption.Enabled = false;
				}
				else
				{
					// The remaining indexes show the source button and destination controls.
					// Indexes 19 and 20 and the fixed list of indexes below disable the button
					// again.
					this.btnSelectPst.Enabled = true;
					this.btnSelectPst.Visible = true;
					this.labelSelectPst.Visible = true;
					this.btbtnPreview.Visible = true;
					this.textBoxDestinationFolder.Visible = true;
					this.btnDestinationPath.Visible = true;
					this.pictureBoxPreview.Visible = false;
					this.cbPreviewLabel.Visible = false;
					this.labelPreviewInformation.Visible = false;
					this.panelPreview.Visible = false;
					this.labelSelectMailDatabase.Visible = false;
					this.buttonSelectPst.Visible = false;
					this.textBoxSelectPst.Visible = false;
					this.cbItemType.Visible = false;
					if (selectedIndex == 19)
					{
						this.comboBoxOption.Enabled = false;
						this.checkBoxSelectiveBackup.Visible = false;
						// bBrowse starts false and becomes true only when a source folder is
						// found, so it tells later code whether strSourceDirectory was set on this
						// layout.
						this.bBrowse = false;
						this.btnDestinationPath.Visible = false;
						this.btnSelectPst.Enabled = false;
						// Index 19 searches the roaming application data folder, under
						// Microsoft\Outlook, and takes the first subdirectory the enumeration
						// yields whose name ends in ".ost".
						string outlookFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
						outlookFolder += "\\Microsoft\\Outlook";
						if (!Directory.Exists(outlookFolder))
						{
							// Returning here skips the rest of the branch, so
							// strFolderNameForCreatingPST keeps its earlier value and bBrowse
							// stays false.
							MessageBox.Show("No OST Mail backup detected", this.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						this.strFolderNameForCreatingPST = "OutlookConverterPro_";
						DirectoryInfo directoryInfo = new DirectoryInfo(outlookFolder);
						string ostFolder = string.Empty;
						// Only directories are enumerated, so an .ost file lying directly in the
						// Outlook folder does not match.
						foreach (DirectoryInfo folder in directoryInfo.EnumerateDirectories())
						{
							if (folder.Name.EndsWith(".ost"))
							{
								ostFolder = folder.FullName;
								break;
							}
						}
						if (ostFolder.Length > 0)
						{
							this.bBrowse = true;
							// The trailing backslash makes strSourceDirectory end in a separator;
							// the same text is shown in the destination box.
							ostFolder += "\\";
							this.strSourceDirectory = ostFolder;
							this.textBoxDestinationFolder.Text = this.strSourceDirectory;
						}
						else
						{
							// When a matching folder is missing, the message is shown and the
							// branch simply ends, with bBrowse false and the destination box still
							// empty.
							MessageBox.Show("No OST Mail backup detected", this.strAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
					}
					else
					{
						if (selectedIndex == 20)
						{
							this.comboBoxOption.Enabled = false;
							this.checkBoxSelectiveBackup.Visible = false;
							this.bBrowse = false;
							this.btnSelectPst.Enabled = false;
							// Index 20 uses the local application data folder, not the roaming
							// one, and takes its Microsoft\Outlook folder itself as the source
							// without searching subdirectories. If that folder is absent, bBrowse
							// stays false and the destination box stays empty.
							string localOutlookFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
							localOutlookFolder += "\\Microsoft\\Outlook";
							if (Directory.Exists(localOutlookFolder))
							{
								this.strFolderNameForCreatingPST = "OutlookConverterPro_";
								localOutlookFolder += "\\";
								if (Directory.Exists(localOutlookFolder))
								{
									this.bBrowse = true;
									this.strSourceDirectory = localOutlookFolder;
									this.textBoxDestinationFolder.Text = this.strSourceDirectory;
								}
							}
						}
						else
						{
							// These seven indexes hide the selective backup option and disable the
							// source button, while all other indexes here enable both. Index 18
							// then hides the option again but keeps the button enabled.
							if (selectedIndex == 5 || selectedIndex == 12 || selectedIndex == 13 || selectedIndex == 14 || selectedIndex == 17 || selectedIndex == 21 || selectedIndex == 22)
							{
								this.btnSelectPst.Enabled = false;
								this.checkBoxSelectiveBackup.Visible = false;
							}
							else
							{
								this.btnSelectPst.Enabled = true;
								this.checkBoxSelectiveBackup.Visible = true;
							}
							if (selectedIndex == 18)
							{
								this.checkBoxSelectiveBackup.Visible = false;
							}
							if (this.checkBoxSelectiveBackup.Checked)
							{
								int lastSeparator = this.strSourceDirectory.LastIndexOf('\\');
								if (lastSeparator != -1)
								{
									this.textBoxDestinationFolder.Text = this.strSourceDirectory.Substring(0, lastSeparator);
								}
								else
								{
									this.textBoxDestinationFolder.Text = this.strSourceDirectory;
								}
								this.strFolderNameForCreatingPST = "OutlookConverterPro_";
								this.btnDestinationPath.Enabled = false;
							}
							else
							{
								// For index 21 the destination ends in a backslash: the desktop
								// path, then Conversion_Reports, then OutlookConverterPro_ with
								// the timestamp, then a separator. All other indexes get the same
								// path without the final separator. In both cases
								// strFolderNameForCreatingPST is emptied instead of being given
								// the prefix.
								string dateText = DateTime.Now.ToString("dd_MMM_yyyy_HH_mm");
								string destination;
								if (selectedIndex == 21)
								{
									destination = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Conversion_Reports\\OutlookConverterPro_" + dateText + "\\";
								}
								else
								{
									destination = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Conversion_Reports\\OutlookConverterPro_" + dateText;
								}
								this.textBoxDestinationFolder.Text = destination;
								this.strFolderNameForCreatingPST = "";
							}
						}
					}
				}
			}
		}
    }
}
