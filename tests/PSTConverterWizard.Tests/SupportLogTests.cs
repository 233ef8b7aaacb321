/*
 * Checks the support log the program keeps beside its assembly and the protocol log written when
 * IsLogData is set. Each test runs a full export against the local server and reads the files
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace PSTConverterWizard.Tests
{
    public class SupportLogTests : FormTest
    {
        private static readonly string ProgramFolder = Path.GetDirectoryName(typeof(MainWindow).Assembly.Location);
        private static readonly string LogFile = Path.Combine(ProgramFolder, "eSupportLogging.txt");

        [Fact]
        public void AnExportAppendsItsStartAndResultToTheSupportLog()
        {
            // Seeds one line so the test can show the export appends instead of overwriting.
            File.WriteAllText(LogFile, "earlier line" + Environment.NewLine);
            FillSignIn();

            ClickConvert();

            string[] lines = File.ReadAllLines(LogFile);
            // Exactly two new lines are expected, one for the start and one for the result.
            Assert.Equal(3, lines.Length);
            Assert.Equal("earlier line", lines[0]);
            Assert.Contains("started: " + Get<string>("strSourceDirectory") + " to the folder " + targetFolder, lines[1]);
            Assert.Contains("finished: 3 messages moved", lines[2]);
        }

        [Fact]
        public void AMissingSourceLogsTheErrorAndGivesTheControlsBack()
        {
            FillSignIn();
            // A path that does not exist, so the export must log a failure with zero messages and
            // still enable the controls again.
            Set("strSourceDirectory", "/nonexistent/box.pst");

            ClickConvert();

            Assert.Contains("failed after 0 messages", File.ReadAllLines(LogFile).Last());
            Assert.True(Get<System.Windows.Forms.TextBox>("txtAdminPassword").Enabled);
        }

        [Fact]
        public void WithIsLogDataTheSignInWritesItsProtocolLog()
        {
            // The log's file name is one of the code's hidden strings, used as it is encoded.
            string protocolLog = Path.Combine(ProgramFolder, "4a123d0a0d0a331217323b003b452e32132c060c1e2a37494e2e0b2b1b1e");
            // File.Delete does not throw for a missing file; clearing first makes the read below
            // show only this run.
            File.Delete(protocolLog);
            Set("IsLogData", true);
            FillSignIn();

            ClickConvert();

            string log = File.ReadAllText(protocolLog);
            // Both the sign-in command and the server's reply must be in the log.
            Assert.Contains("AUTHENTICATE", log);
            Assert.Contains("Logged in", log);
        }
    }
}
