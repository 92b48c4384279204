/*
 * Launches an external PCL-to-PDF converter on fixed input and output paths with PJL paper and
 * orientation settings, then waits for it to exit.
 */
using System;
using System.Diagnostics;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {

            Process process = new Process();
            process.StartInfo.FileName = @"C:\Program Files\VeryPDF PCL Converter v2.0\pcltool.exe";
            string arguments = "";
            // Escaped quotes make both PJL settings one -pclcmd value, each quoted inside it.
            arguments += "-pclcmd \"\\\"-J@PJL SET PAPER=Legal\\\" \\\"-J@PJL SET DEFAULT ORIENTATION = LANDSCAPE\\\"\"";
            arguments += " C:\\test.pcl C:\\out2.pdf";
            Console.WriteLine(arguments);
            process.StartInfo.Arguments = arguments;
            process.Start();
            process.WaitForExit();
        }
    }
}
