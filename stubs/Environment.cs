// Stand-in for Windows' machine-wide environment, which .NET lacks off Windows.
// Each machine variable is kept as a file, named after the variable in lower case,
// in the folder that the process environment variable MACHINE_ENVIRONMENT names.
using System;
using System.IO;

namespace CorrectPathEnvironment
{
    static class Environment
    {
        public static string GetEnvironmentVariable(string variable, EnvironmentVariableTarget target)
        {
            string file = FileOf(variable);
            return File.Exists(file) ? File.ReadAllText(file) : null;
        }

        public static void SetEnvironmentVariable(string variable, string value, EnvironmentVariableTarget target)
        {
            // Null writes an empty file; .NET deletes the variable.
            File.WriteAllText(FileOf(variable), value);
        }

        // the file that keeps a machine variable
        static string FileOf(string variable)
        {
            return Path.Combine(System.Environment.GetEnvironmentVariable("MACHINE_ENVIRONMENT"), variable.ToLowerInvariant());
        }
    }
}
