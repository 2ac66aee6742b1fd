/*
 * Tests that a problem report is written as a message folder in the outbox, and checks the message
 * lines, the attached files and the error text when the mail cannot be handed on. The constructor
 * rebuilds a fixed temporary folder and points XDG_DATA_HOME at it. It then creates the data
 * folders and writes one log and one drive configuration. Dispose puts back the saved variable,
 * clears MAPI_OUTBOX and deletes the folder. Environment variables are process-wide, so each test
 * leaves them as it found them.
 */
using System;
using System.IO;
using System.Linq;
using Fenlenex.Application;
using Xunit;

namespace IxbeVik.Tests.ProblemReport
{
    /// <summary>
    /// Each test points the data folder (XDG_DATA_HOME under Mono) at a fresh folder holding one
    /// log and one drive configuration; the mail stand-in's outbox lies under it.
    /// </summary>
    public class ProblemReportTests : IDisposable
    {
        private readonly string root_ = Path.Combine(Path.GetTempPath(), "ProblemReportTests");
        private readonly string savedDataHome_ = System.Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        private readonly string outbox_;

        public ProblemReportTests()
        {
            // A leftover folder from an earlier run is removed so that the outbox starts empty for
            // SentMessage.
            if (Directory.Exists(root_)) Directory.Delete(root_, true);
            // This must run before CreateDataFolders so that every data path resolves under root_.
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", root_);
            Environment.CreateDataFolders();
            File.WriteAllText(Environment.DataFolderLogPathname("run.log"), "log");
            File.WriteAllText(Environment.DataFolderPathname(Path.Combine("Configurations", "drive.xml")), "<drive/>");
            outbox_ = Environment.DataFolderPathname("Outbox");
        }

        public void Dispose()
        {
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", savedDataHome_);
            // The failure test points MAPI_OUTBOX at a file, and clearing it keeps later tests
            // from failing too.
            System.Environment.SetEnvironmentVariable("MAPI_OUTBOX", null);
            Directory.Delete(root_, true);
        }

        private string[] SentMessage()
        {
            // Single throws on zero or several message folders, so each test must send exactly one
            // report.
            string folder = Directory.GetDirectories(outbox_).Single();
            return File.ReadAllLines(Path.Combine(folder, "message.txt"));
        }

        [Fact]
        public void ReportWithLogsAndConfigurationLandsInTheOutbox()
        {
            // With the three-flag call, the attachments line lists the log before the
            // configuration, and a success leaves LastError empty.
            Assert.True(Fenlenex.Application.ProblemReport.EmailProblemReport(true, true, true));

            string[] message = SentMessage();
            Assert.Equal("To: help@support.example", message[0]);
            Assert.Equal("Attachments: run.log, drive.xml", message[3]);
            Assert.Equal("log", File.ReadAllText(Path.Combine(Directory.GetDirectories(outbox_).Single(), "run.log")));
            Assert.Equal(string.Empty, Fenlenex.Application.ProblemReport.LastError);
        }

        [Fact]
        public void ReportWithoutLogsStillCarriesTheConfiguration()
        {
            // With both flags false, the log is left out but drive.xml is still attached, and the
            // body text ends up as the last line.
            Assert.True(Fenlenex.Application.ProblemReport.EmailProblemReport("Axis stalls", "At 50 mm.", false, false));

            string[] message = SentMessage();
            Assert.Equal("Subject: Axis stalls", message[2]);
            Assert.Equal("Attachments: drive.xml", message[3]);
            Assert.Equal("At 50 mm.", message.Last());
        }

        [Fact]
        public void MailThatCannotBeHandedOnSetsLastError()
        {
            // The outbox variable names an existing plain file, so no message folder can be made
            // there, and the call reports failure through its return value and LastError.
            File.WriteAllText(Path.Combine(root_, "file"), "");
            System.Environment.SetEnvironmentVariable("MAPI_OUTBOX", Path.Combine(root_, "file"));

            Assert.False(Fenlenex.Application.ProblemReport.EmailProblemReport(true, true, false));
            Assert.StartsWith("General MAPI failure", Fenlenex.Application.ProblemReport.LastError);
        }
    }
}
