/*
 * Tests a command-line build timer two ways: end to end through Run, which launches the built
 * program and reads its printed Start time, End time and build time lines, and directly through
 * FunctionCheck.ValidtimeCheckandAdjust, which accepts or rejects a time string and fills
 * AdjustArgs. Expected durations come from the program's own End time, so results don't depend on
 * when the tests run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Buildtime.Tests
{
    public class BuildtimeTests
    {
        // Main ends its error paths with Environment.Exit, so the program runs in a process of its own.
        static string Run(params string[] args)
        {
            var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Buildtime.dll"));
            foreach (string arg in args)
            {
                start.ArgumentList.Add(arg);
            }
            using Process process = Process.Start(start);
            // Output is read fully before waiting, so a full pipe buffer cannot stall the child.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            // Error cases go through here too, so bad input must also exit with 0.
            Assert.Equal(0, process.ExitCode);
            return output;
        }

        // The expected build time is worked out from the End time line the program printed.
        static void AssertBuildTime(string output, TimeSpan start)
        {
            TimeSpan end = TimeSpan.Parse(Regex.Match(output, @"End time   : (\d\d:\d\d:\d\d)").Groups[1].Value);
            // Adding a day and taking the remainder keeps the result within one day: start
            // 23:59:59 and end 00:00:04 give 00:00:05.
            TimeSpan buildtime = TimeSpan.FromTicks((end - start + TimeSpan.FromDays(1)).Ticks % TimeSpan.TicksPerDay);
            Assert.Contains("build time : " + buildtime.ToString(@"hh\:mm\:ss"), output);
        }

        [Theory]
        [InlineData("9:11:12")]
        [InlineData("09:11:12")]
        [InlineData("09:11:12.66")]
        public void ReportsStartEndAndBuildTime(string start)
        {
            string output = Run(start);
            // All three spellings print as 09:11:12, with leading zero added and fraction dropped.
            Assert.Contains("Start time : 09:11:12\n", output);
            AssertBuildTime(output, new TimeSpan(9, 11, 12));
        }

        [Fact]
        public void StartLaterThanEndCrossesMidnight()
        {
            AssertBuildTime(Run("23:59:59"), new TimeSpan(23, 59, 59));
        }

        [Theory]
        [InlineData("Wrong parameter")]
        [InlineData("Wrong parameter", "9:11")]
        [InlineData("Wrong parameter", "12:34:5")]
        [InlineData("Wrong format of time input", "25:00:00")]
        [InlineData("Wrong format of time input", "09:/1:12")]
        public void BadInputPrintsErrorAndHelp(string error, params string[] args)
        {
            string output = Run(args);
            // The error message is the first line, followed by help containing the usage text.
            Assert.StartsWith(error + "\n", output);
            Assert.Contains("Buildtime %time%", output);
        }

        [Theory]
        [InlineData("9:11:12", 9, 11, 12)]
        [InlineData("23:59:59.99", 23, 59, 59)]
        public void AcceptedTimeFillsAdjustArgs(string time, int hour, int minute, int second)
        {
            var check = new FunctionCheck();
            Assert.True(check.ValidtimeCheckandAdjust(new[] { time }));
            // A fraction such as .99 is ignored; only hour, minute and second are kept.
            Assert.Equal(new[] { hour, minute, second }, check.AdjustArgs);
        }

        [Theory]
        [InlineData("24:00:00")]
        [InlineData("30:00:00")]
        [InlineData("9:60:00")]
        [InlineData("09:11:60")]
        [InlineData("09:11-12")]
        [InlineData("9:1/:12")]
        [InlineData("091112.66")]
        public void MalformedTimeIsRejected(string time)
        {
            // Covers hour 24 or more, minute or second 60, wrong separators and missing colons.
            Assert.False(new FunctionCheck().ValidtimeCheckandAdjust(new[] { time }));
        }
    }
}
