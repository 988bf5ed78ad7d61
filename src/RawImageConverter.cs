/*
 * Converts every file in the raw subfolder by running deswizzle.exe on each in turn, naming each
 * output in bmp after the input plus ".bmp".
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BatchCrap
{
    class RawImageConverter
    {
        [STAThread]
        static void Main(string[] args)
        {
            string dir = Environment.CurrentDirectory;
            string[] files = Directory.GetFiles(dir + @"\raw");
            Console.WriteLine("Working... " + files.Length + " file(s)");
            for (int i = 0; i < files.Length; i++)
            {
                string fileName = Path.GetFileName(files[i]);
                // Paths are relative, so the tool resolves them against its working directory;
                // "a.dat" gives "raw\a.dat" "bmp\a.dat.bmp".
                ProcessStartInfo processInfo = new ProcessStartInfo(dir + @"\deswizzle.exe", "\"raw\\" + fileName + "\" \"bmp\\" + fileName + ".bmp\"");
                processInfo.RedirectStandardOutput = true;
                processInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processInfo.UseShellExecute = false;
                Process process = Process.Start(processInfo);
                // Reading the output to its end keeps the pipe from filling and waits for the tool.
                process.StandardOutput.ReadToEnd();
                // Waits at most two seconds, then moves on whether or not the tool exited.
                process.WaitForExit(2000);
                process.Dispose();
            }
            Console.WriteLine("Done!");
            // Keeps the console open until Enter.
            Console.ReadLine();
        }
    }
}
