/*
 * Runs the program's entry point in-process against a fresh temporary folder named by
 * MACHINE_ENVIRONMENT, captures what it prints, then checks the output and the path file.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace CorrectPathEnvironment.Tests
{
    public class ProgramTests
    {
        // runs the program as built on the machine in the folder; returns what it printed
        static string Run(string machine)
        {
            // Each test points this at its own temporary directory, so no test sees another's
            // variable files.
            System.Environment.SetEnvironmentVariable("MACHINE_ENVIRONMENT", machine);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            // Calls the entry point with an empty argument array while output goes to the
            // StringWriter.
            Assembly.Load("CorrectPathEnvironment").EntryPoint.Invoke(null, new object[] { new string[0] });
            Console.SetOut(console);
            return output.ToString();
        }

        [Fact]
        public void PutsAsisEntriesFirstAndDropsRepeatedAndEmptyEntries()
        {
            string machine = Directory.CreateTempSubdirectory().FullName;
            string path = Path.Combine(machine, "path");
            // Expected result: Bin, Bin\RwDlls, Bin\CrDlls first, then Windows and Tools; the
            // second Windows and the empty entry are dropped, leaving a trailing semicolon.
            File.WriteAllText(path, @"C:\Windows;C:\Asis1v11\Bin\CrDlls;C:\Tools;;C:\Windows;C:\Asis1v11\Bin;C:\Asis1v11\Bin\RwDlls");
            Assert.Equal("", Run(machine));
            Assert.Equal(@"C:\Asis1v11\Bin;C:\Asis1v11\Bin\RwDlls;C:\Asis1v11\Bin\CrDlls;C:\Windows;C:\Tools;", File.ReadAllText(path));
        }

        [Fact]
        public void PrintsTheMessageAndWritesNothingWhenTheMachineHasNoPath()
        {
            string machine = Directory.CreateTempSubdirectory().FullName;
            // With no path file, the only output expected is a NullReferenceException's default
            // message.
            Assert.Equal(new NullReferenceException().Message, Run(machine));
            Assert.False(File.Exists(Path.Combine(machine, "path")));
        }
    }
}
