/*
 * Runs the compiled console sample in-process through its entry point, feeding it scripted
 * standard input and capturing what it prints. The tests then check the output for two cases: a
 * hex write and read-back that succeeds, and a malformed write that is refused. RunMain swaps
 * Console.In and Console.Out and restores them in finally, so a Main that throws cannot leave
 * later tests writing into this test's StringWriter.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace RfidSamples.Tests
{
    public class ConsoleSampleTests
    {
        /// <summary>
        /// Runs the console program's Main with the given input and returns what it printed.
        /// </summary>
        private static string RunMain(string input)
        {
            // The executable is expected next to the test assembly, and LoadFrom loads it into the
            // current domain so its EntryPoint can be invoked directly.
            Assembly program = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConsoleSampleCSharp.exe"));
            TextReader stdin = Console.In;
            TextWriter stdout = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                Console.SetIn(new StringReader(input));
                Console.SetOut(output);
                // Main gets an empty argument array, and any exception it throws reaches the test
                // wrapped in a TargetInvocationException.
                program.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetIn(stdin);
                Console.SetOut(stdout);
            }
            return output.ToString();
        }

        [Fact]
        public void WritesHexUserDataAndReadsItBack()
        {
            // The first line picks the entry listed as [0], and the second is the hex to write.
            string output = RunMain("0\n0A1B2C\n");

            Assert.Contains("[0] E004010000000002", output);
            Assert.Contains("[1] E004010000000003", output);
            Assert.Contains("Succeed to WriteTagData()", output);
            // Three bytes are written, and the read shows them followed by zero bytes, six bytes
            // in all.
            Assert.Contains("0A1B2C000000" + Environment.NewLine + "Succeed to ReadTagData()", output);
            Assert.Contains("==Close==", output);
        }

        [Fact]
        public void MalformedHexIsRefusedAndTheDeviceClosed()
        {
            // ABC has an odd number of hex digits, so it cannot be split into whole bytes.
            string output = RunMain("0\nABC\n");

            // The close message coming straight after the failure shows that the program skips the
            // read and closes.
            Assert.Contains("Failed to WriteTagData()" + Environment.NewLine + "==Close==", output);
            Assert.DoesNotContain("==ReadTagData==", output);
        }
    }
}
