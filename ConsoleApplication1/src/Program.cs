using System;
using System.Diagnostics;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {

            Process p1 = new Process();
            p1.StartInfo.FileName = @"C:\Program Files\VeryPDF PCL Converter v2.0\pcltool.exe";
            string str = "";
            // The outer quotes keep both PJL commands in one -pclcmd argument; the escaped inner
            // quotes keep each command's spaces together.
            str += "-pclcmd \"\\\"-J@PJL SET PAPER=Legal\\\" \\\"-J@PJL SET DEFAULT ORIENTATION = LANDSCAPE\\\"\"";
            str += " C:\\test.pcl C:\\out2.pdf";
            Console.WriteLine(str);
            p1.StartInfo.Arguments = str;
            p1.Start();
            // Blocks until the converter exits.
            p1.WaitForExit();
        }
    }
}
