/*
 * Writes a PCL job to /test.pcl, runs ConsoleApplication1.exe under mono until it exits, then
 * expects /out2.pdf to hold the job's text on two Legal landscape pages, with no escape bytes or
 * raster data left.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

public class ConsoleTests
{
    [Fact]
    public void ConvertsTestPclToLegalLandscapePdf()
    {
        // ESC*b3W announces three data bytes, XYZ, which must be dropped; the form feed starts the
        // second page.
        File.WriteAllText("/test.pcl", "\u001b%-12345X@PJL ENTER LANGUAGE=PCL\r\n\u001bE\u001b&l1O\u001b*b3WXYZ"
            + "First line\r\nSecond line\r\n\fThird line\r\n\u001bE\u001b%-12345X", Encoding.ASCII);
        File.Delete("/out2.pdf");
        var start = new ProcessStartInfo("mono", "ConsoleApplication1.exe")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            UseShellExecute = false,
        };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process program = Process.Start(start))
            program.WaitForExit();

        string pdf = File.ReadAllText("/out2.pdf", Encoding.ASCII);
        // 1008 by 612 points is Legal with width and height swapped.
        Assert.Equal(2, Regex.Matches(pdf, @"/MediaBox \[0 0 1008 612\]").Count);
        Assert.Contains("/Count 2", pdf);
        Assert.Contains("(First line) Tj T*\n(Second line) Tj", pdf);
        Assert.Contains("(Third line) Tj", pdf);
        Assert.DoesNotContain("\u001b", pdf);
        Assert.DoesNotContain("XYZ", pdf);
    }
}
