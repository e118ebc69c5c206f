// Stand-in for BlatConfig.exe, Blat's set-up program (SMTP server and sender): the Blat stand-in
// needs no settings, so this only shows where it delivers mail.
using System;
using System.IO;
using System.Windows.Forms;

static class BlatConfig
{
    static void Main()
    {
        string run = Environment.GetEnvironmentVariable("MA5_RUN");
        string dir = Path.Combine(string.IsNullOrEmpty(run) ? Directory.GetCurrentDirectory() : run, "mail");
        Console.WriteLine("BlatConfig: mail is delivered as files in " + dir);
        MessageBox.Show("The Blat stand-in delivers each mail as a file in\r\n" + dir, "BlatConfig");
    }
}
