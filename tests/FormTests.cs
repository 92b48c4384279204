using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

// Run beside the console test, which starts other processes, the form now and then fails to open
// its display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FormTests
{
    [Fact]
    public void ClickSendsTheEighteenCommandsInOrder()
    {
        var log = new StringWriter();
        TextWriter stderr = Console.Error;
        Console.SetError(log);
        try
        {
            using (var form = new Form1())
            using (var closer = new Timer { Interval = 100 })
            {
                // Closes the message box that the click opens, once it is open.
                closer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        open.Close();
                };
                form.Show();
                closer.Start();
                ((Button)form.Controls["button1"]).PerformClick();
            }
        }
        finally
        {
            Console.SetError(stderr);
        }

        // Mono's Windows Forms may write its own warnings to standard error too.
        string[] commands = log.ToString().Split('\n').Where(line => line.StartsWith("PaperTools ")).ToArray();
        Assert.Equal(18, commands.Length);
        for (int n = 0; n < 18; n++)
            Assert.Matches(@"^PaperTools -\$ .*\\sample\\test_\w+\.\w+"" "".*\\sample\\output\\_output_"
                + n + (n == 0 ? @"\.png" : @"\.tif") + @""" => -1\r?$", commands[n]);
    }
}
