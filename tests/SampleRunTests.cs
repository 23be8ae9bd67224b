/*
 * Checks the run-result types through their public behaviour: finding output files by type on a
 * SampleRunResults, reading an IsogenOutputFile's text from disk, and whether an IsogenFailMessage
 * reports information. Each test builds its own objects and shares no state.
 */
using System.IO;
using Xunit;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents.Tests
{
    public class SampleRunTests
    {
        [Fact]
        public void FindsOutputFilesByType()
        {
            var results = new SampleRunResults(true, new[]
            {
                new IsogenOutputFile("cut1.txt", "CUT"),
                new IsogenOutputFile("drawing.pod", "DRAWING"),
                new IsogenOutputFile("run.msg", "MESSAGE"),
                new IsogenOutputFile("cut2.txt", "CUT"),
            }, "run");
            // Built with a null file list, so every lookup below must give null rather than throw.
            var empty = new SampleRunResults(false, null, "run", 3, "failed");

            Assert.Equal("drawing.pod", results.PodFile.Path);
            Assert.Equal("run.msg", results.MessageFile.Path);
            // Two CUT files exist, and the first in list order is the one returned.
            Assert.Equal("cut1.txt", results.GetReportFile("CUT").Path);
            // The type lookup is case-sensitive, so "cut" finds nothing.
            Assert.Null(results.GetReportFile("cut"));
            Assert.Null(empty.PodFile);
            Assert.Null(empty.MessageFile);
            Assert.Null(empty.GetReportFile("CUT"));
        }

        [Fact]
        public void ReadsOutputFileContentOrNullWhenMissing()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "PIPE 1");
            try
            {
                Assert.Equal("PIPE 1", new IsogenOutputFile(path, "CUT").GetContent());
            }
            finally
            {
                File.Delete(path);
            }
            // Once the file is deleted, GetContent gives null instead of throwing.
            Assert.Null(new IsogenOutputFile(path, "CUT").GetContent());
        }

        [Fact]
        public void FailMessageHasInformationOnlyWithDetail()
        {
            Assert.True(new IsogenFailMessage("Run failed", "error 12", "run").HasInformation);
            // An empty detail counts as no information, just as null does.
            Assert.False(new IsogenFailMessage("Run failed", "", "run").HasInformation);
            Assert.False(new IsogenFailMessage("Run failed", null, "run").HasInformation);
        }
    }
}
