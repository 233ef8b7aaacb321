/*
 * Checks how the window rearranges itself for a choice in the version combo box: which panels,
 * pickers and options it shows, and which destination it proposes. Proposed names end in a
 * timestamp that Timestamp matches: two digits, three word characters, four digits, then two
 * two-digit groups, all joined by underscores. Two tests check that a return to the window keeps
 * what the user typed, and how choice 19 finds an OST folder under the application-data folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PSTConverterWizard.Tests
{
    public class LayoutTests : FormTest
    {
        private const string Timestamp = @"\d\d_\w{3}_\d{4}_\d\d_\d\d";

        [Fact]
        public void Choice32ShowsTheServicePanelWithSourceBrowseAndItemType()
        {
            Choose(32);

            Assert.True(Get<Panel>("panelPreview").Visible);
            Assert.True(Get<TextBox>("tbImapServer").Visible);
            Assert.True(Get<TextBox>("textBoxSelectPst").Visible);
            Assert.True(Get<Button>("buttonSelectPst").Visible);
            Assert.True(Get<ComboBox>("cbItemType").Visible);
            Assert.False(Get<Button>("btnSelectPst").Visible);
            TextBox destination = Get<TextBox>("textBoxDestinationFolder");
            Assert.False(destination.Visible);
            // Anchored at both ends, so for choice 32 the hidden destination holds only the
            // timestamp.
            Assert.Matches("^" + Timestamp + "$", destination.Text);
        }

        [Theory]
        [InlineData(4, ".pst", true)]
        [InlineData(16, ".mbox", false)]
        public void FileChoicesProposeAFileUnderConversionReports(int choice, string extension, bool splitOptions)
        {
            Choose(choice);

            string destination = Get<TextBox>("textBoxDestinationFolder").Text;
            // The path is joined with literal backslashes as the test writes them, whatever the
            // platform's separator.
            Assert.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Conversion_Reports\\OutlookConverterPro_", destination);
            // The dot is escaped, so with ".pst" the name must end in the timestamp followed by a
            // literal ".pst".
            Assert.Matches(Timestamp + extension.Replace(".", "\\.") + "$", destination);
            Assert.EndsWith(extension, Get<OpenFileDialog>("openFileDialog1").Filter);
            Assert.Equal(splitOptions, Get<CheckBox>("checkBoxGroupSplitting").Visible);
            Assert.False(Get<Panel>("panelPreview").Visible);
        }

        [Theory]
        [InlineData(0, "", true)]
        [InlineData(21, "\\", false)]
        public void GenericChoicesProposeADatedDestinationAndTheSourcePicker(int choice, string ending, bool picker)
        {
            Choose(choice);

            // Backslashes are doubled for the regex; an ending of "\\" becomes "\\\\", so choice
            // 21 must propose a folder ending in one backslash, while choice 0 ends right after
            // the timestamp.
            Assert.Matches("\\\\Conversion_Reports\\\\OutlookConverterPro_" + Timestamp + ending.Replace("\\", "\\\\") + "$", Get<TextBox>("textBoxDestinationFolder").Text);
            Assert.True(Get<Button>("btnSelectPst").Visible);
            Assert.Equal(picker, Get<Button>("btnSelectPst").Enabled);
            Assert.Equal(picker, Get<CheckBox>("checkBoxSelectiveBackup").Visible);
        }

        [Fact]
        public void AReturnToTheWindowKeepsTheDestinationTheUserEntered()
        {
            Choose(0);
            Get<TextBox>("textBoxDestinationFolder").Text = "/tmp/chosen";

            // Activated handling runs here and must leave the typed destination alone.
            Reactivate();

            Assert.Equal("/tmp/chosen", Get<TextBox>("textBoxDestinationFolder").Text);
        }

        [Fact]
        public void Choice27AsksForATypedSourceWithoutABrowseButton()
        {
            Choose(27);

            Assert.True(Get<TextBox>("textBoxSelectPst").Visible);
            Assert.False(Get<Button>("buttonSelectPst").Visible);
            Assert.True(Get<ListView>("listViewMailFilesPreview").Visible);
            Assert.True(Get<CheckBox>("checkBoxPreviewOption").Enabled);
        }

        [Fact]
        public void Choice19ShowsTheOstFolderOrSaysNoneIsDetected()
        {
            string appData = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string outlook = Path.Combine(appData, "Microsoft", "Outlook");
            Directory.CreateDirectory(outlook);
            string before = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // On Unix, .NET resolves the ApplicationData folder from XDG_CONFIG_HOME, so this
            // points the window's lookup at the empty temporary folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            try
            {
                // With no .ost present, the test expects exactly one box with this text.
                Assert.Equal(new[] { "No OST Mail backup detected" }, CloseMessageBoxes(() => Choose(19)));
                // A return to the window must not repeat the notice.
                Assert.Empty(CloseMessageBoxes(Reactivate));

                // A directory named box.ost is enough for the test, which expects its path plus a
                // backslash as destination.
                Directory.CreateDirectory(Path.Combine(outlook, "box.ost"));
                // Setting SelectedIndex to its current value raises no change event, so the index
                // is moved away first to make choice 19 run again.
                Choose(0);
                Assert.Empty(CloseMessageBoxes(() => Choose(19)));
                Assert.Equal(Path.Combine(outlook, "box.ost") + "\\", Get<TextBox>("textBoxDestinationFolder").Text);
            }
            finally
            {
                // Restores the variable and removes the temporary tree even when an assertion
                // fails.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", before);
                Directory.Delete(appData, true);
            }
        }
    }
}
