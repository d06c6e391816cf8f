/*
 * Drives the stddev program's entry point with console input and output redirected to strings,
 * inside a temporary folder that the constructor makes current, then checks the printed text and
 * the files written there. Dispose restores the directory and console streams and deletes the
 * folder.
 */
using System;
using System.IO;
using Xunit;

namespace RenteRel.Tests
{
    // Runs the stddev program through its own Main in a fresh folder. The tests of this
    // class change the current directory and Console, so xunit runs them one at a time.
    public class StddevTests : IDisposable
    {
        private readonly string previousDirectory = Directory.GetCurrentDirectory();
        private readonly TextReader previousIn = Console.In;
        private readonly TextWriter previousOut = Console.Out;
        /// <summary>
        /// Field initializers run before the constructor, so the old directory and streams are
        /// saved and the folder exists before anything changes.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("stddev").FullName;

        public StddevTests()
        {
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previousDirectory);
            Console.SetIn(previousIn);
            Console.SetOut(previousOut);
            Directory.Delete(folder, true);
        }

        private static string Run(string input, params string[] args)
        {
            var output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // Main's string[] is wrapped in an object array so reflection passes it as one
            // argument.
            typeof(stddev.stddev_generator).Assembly.EntryPoint.Invoke(null, new object[] { args });
            return output.ToString();
        }

        [Fact]
        public void HelpPrintsUsage()
        {
            string output = Run("", "-help");
            Assert.StartsWith("Usage: stddev [option]", output);
            Assert.Contains("EXAMPLE: stddev -generate 50 -10 10", output);
        }

        [Fact]
        public void GenerateWritesCountNumbersInRange()
        {
            Run("", "-generate", "5", "-10", "10");
            string[] lines = File.ReadAllLines("data.txt");
            Assert.Equal(5, lines.Length);
            // Accepts values from -10 up to but not including 10.
            Assert.All(lines, line => Assert.True(double.Parse(line) is >= -10 and < 10));
        }

        [Fact]
        public void DeviationOfStandardInputIsPrintedAndWritten()
        {
            // Tokens split on spaces, tabs and newlines, and x is skipped, leaving 1..5. The mean
            // is 3 and the squared deviations sum to 10, so the sample deviation is sqrt(10/4) =
            // sqrt(2.5) ≈ 1.5811.
            string output = Run("1 2  3\n4\tx 5\n");
            Assert.StartsWith("Deviation: ", output);
            Assert.Equal(1.5811388300841898, double.Parse(output.Substring("Deviation: ".Length)), 12);
            Assert.Equal(output, File.ReadAllText("vystup.txt"));
        }

        [Fact]
        public void BadInputGivesErrorMessages()
        {
            Assert.Contains("Min value must be less than max value", Run("", "-generate", "5", "10", "1"));
            // Invalid bounds must stop the program before data.txt is created.
            Assert.False(File.Exists("data.txt"));
            Assert.Contains("Not enough numbers", Run("7\n"));
            Assert.Contains("Invalid count of numbers", Run("", "-generate", "abc"));
            Assert.Contains("Invalid argument provided", Run("", "-bogus"));
        }
    }
}
