/*
 * Runs whole exports against the local IMAP server and checks both what the window reports and
 * what the server holds afterwards. The success cases compare the target folder's subjects with
 * the three source messages. The failure cases compare the message box texts with the encoded
 * expected strings, and check that no conversion thread is left, that no target folder appeared,
 * and that the controls are enabled again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MailKit;
using MailKit.Net.Imap;
using Xunit;

namespace PSTConverterWizard.Tests
{
    public class ImapExportTests : FormTest
    {
        // The failure messages are the code's hidden strings, shown as they are encoded.
        private const string EmptyCredentialsMessage = "5f604ec554c6460165c60ff4e5d94264f00229db6ad500e56f143f60e1a5";
        private const string EmptyServerMessage = "313e3f39070a13282952574066511255584342154b5c58501516451456175b085b565f145e4f61594215411f195f17270f091702124e14574a3160370f025011145a4d501257424b5c0d574415";
        private const string EmptyPortMessage = "36383f3a3a58001118555c5c6506040075044b141e485043070b575352581512165a5553465c085c17151242060d5c5e6d10521358445d134b500045495508081f065d720a411b5f5807731405453218075c044206";
        private const string ServiceFailureMessage = "1d335c4e2b56490a10570919100071650d0f024c071216425843405409580b4405150c1f001b5c070d464a1f5710445c1a035d0d011d12014e1f0d17585d021114161f065755000b15627b1a070954155f0f124506130c061e085e4341170c4f0709170a584613191b04";

        private static string[] Subjects(string folderName)
        {
            // Messages are read by index from 0 to Count - 1, so subjects come back in server
            // order, which for appended messages is the order they were appended.
            using (ImapClient client = SignIn())
            {
                IMailFolder folder = client.GetFolder(folderName);
                folder.Open(FolderAccess.ReadOnly);
                return Enumerable.Range(0, folder.Count).Select(i => folder.GetMessage(i).Subject).ToArray();
            }
        }

        private void AssertControlsGivenBack()
        {
            Assert.True(Get<TextBox>("txtAdminEmailID").Enabled);
            Assert.True(Get<TextBox>("tbImapServer").Enabled);
            // The button reading Convert again shows the window has left its converting state.
            Assert.Equal("Convert", Get<Button>("btnConvert").Text);
        }

        [Fact]
        public void ConvertUploadsTheSourceMessagesIntoANewFolder()
        {
            FillSignIn();

            // An empty list means no message box appeared during the click.
            Assert.Empty(ClickConvert());

            Assert.Equal(new[] { "One", "Two", "Three" }, Subjects(targetFolder));
            AssertControlsGivenBack();
        }

        [Fact]
        public void AnExistingTargetFolderIsReused()
        {
            // The folder exists before the export starts, so the test expects it to be filled
            // rather than refused or made a second time.
            using (ImapClient client = SignIn())
                client.GetFolder(client.PersonalNamespaces[0]).Create(targetFolder, true);
            FillSignIn();

            Assert.Empty(ClickConvert());

            Assert.Equal(3, Subjects(targetFolder).Length);
            // Single fails if any second folder name contains the target name, such as one created
            // beside or under the existing one.
            Assert.Single(FolderNames(), name => name.Contains(targetFolder));
        }

        [Fact]
        public void AnEmptyPasswordShowsItsMessageAndCreatesNothing()
        {
            // A single space as password: the test expects whitespace to count as missing.
            FillSignIn(password: " ");

            var messages = ClickConvert();

            Assert.NotEmpty(messages);
            // StartsWith leaves room for further text after the message in each box, but every box
            // must begin with it.
            Assert.All(messages, text => Assert.StartsWith(EmptyCredentialsMessage, text));
            // A null thread shows the check stopped the click before any conversion started.
            Assert.Null(Get<System.Threading.Thread>("td"));
            Assert.DoesNotContain(targetFolder, FolderNames());
            AssertControlsGivenBack();
        }

        [Theory]
        [InlineData("", "10143", EmptyServerMessage)]
        [InlineData("127.0.0.1", "", EmptyPortMessage)]
        public void Choice32WithoutServerOrPortShowsItsMessage(string server, string port, string message)
        {
            FillSignIn(server, port);

            // The expected result is two boxes with the same text for a single click.
            Assert.Equal(new[] { message, message }, ClickConvert());
            Assert.Null(Get<System.Threading.Thread>("td"));
            AssertControlsGivenBack();
        }

        [Theory]
        [InlineData("10143", "wrong")]
        [InlineData("1", "secret")]
        public void AWrongPasswordOrAnUnreachableServerEndsInTheServiceFailureMessage(string port, string password)
        {
            FillSignIn(port: port, password: password);

            Assert.Equal(new[] { ServiceFailureMessage }, ClickConvert());
            Assert.Null(Get<System.Threading.Thread>("td"));
            Assert.DoesNotContain(FolderNames(), name => name.Contains(targetFolder));
            AssertControlsGivenBack();
        }
    }
}
