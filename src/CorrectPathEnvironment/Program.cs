using System;

namespace CorrectPathEnvironment
{
    class Program
    {
        /// <summary>
        /// Writing the Machine target needs administrator rights; any failure is only printed.
        /// </summary>
        static void Main(string[] args)
        {
            // add Asis1v11\Bin; Asis1v11\Bin\CrDlls Asis1v11\Bin\RwDlls to the front of the path variable in the Machine Target
            try
            {

                string front = "\\Asis1v11\\Bin;";
                bool frontHit = false;
                string RwDlls = "\\Asis1v11\\Bin\\RwDlls;";
                bool RwHit = false;
                string CrDlls = "\\Asis1v11\\Bin\\CrDlls;";
                bool CrHit = false;
                // current path environment variable
                string path = Environment.GetEnvironmentVariable("path", EnvironmentVariableTarget.Machine);
                // split the path into parts
                string[] pathParts = path.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                path = "";
                foreach (string p in pathParts)
                {
                    // Appending ";" makes each pattern match only a whole trailing entry, so
                    // "C:\Asis1v11\Bin;" matches front but "C:\Asis1v11\Bin\RwDlls;" does not.
                    string pathpart = p + ";";
                    if (pathpart.Contains(front))
                    {
                        // Keeps the full entry, drive included. If several entries match, only the
                        // last one is kept and the others are dropped.
                        front = pathpart;
                        frontHit = true;
                    }
                    else if (pathpart.Contains(CrDlls))
                    {
                        CrDlls = pathpart;
                        CrHit = true;
                    }
                    else if (pathpart.Contains(RwDlls))
                    {
                        RwDlls = pathpart;
                        RwHit = true;
                    }
                    else if (!path.Contains(pathpart))
                        path += pathpart;
                }
                // make sure Asis1v11\Bin is the first path, and not duplicated
                if (CrHit)
                    path = CrDlls + path;

                if (RwHit)
                    path = RwDlls + path;

                // Prepending in reverse leaves the order Bin, RwDlls, CrDlls, then the remaining
                // entries.
                if (frontHit)
                    path = front + path;

                // write new (correct) path string, back to the path environment variable
                Environment.SetEnvironmentVariable("path", path, EnvironmentVariableTarget.Machine);
            }
            catch (Exception e) { Console.Write(e.Message); }

        }
    }
}
