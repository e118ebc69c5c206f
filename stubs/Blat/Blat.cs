// Stand-in for Blat.exe, the command-line mailer MA5Server runs (no mail server is reachable
// here). It takes the arguments as cBlat builds them:
//   Blat -body "text" -Subject "subject" -To a,b
//   Blat "<body file>" -Subject "subject" -To a,b [-embed "f1","f2"] [-attach "f1","f2"]
// and delivers each mail as one file in the mail folder ($MA5_RUN/mail, else ./mail): the headers
// To, Subject, Embed and Attach, a blank line, then the body. A call it cannot read fails with a
// message and exit code 1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

static class Blat
{
    public static string MailFolder()
    {
        string run = Environment.GetEnvironmentVariable("MA5_RUN");
        return Path.Combine(string.IsNullOrEmpty(run) ? Directory.GetCurrentDirectory() : run, "mail");
    }

    static int Fail(string msg)
    {
        Console.Error.WriteLine("Blat: " + msg);
        return 1;
    }

    static int Main(string[] args)
    {
        string body = null, bodyFile = null, subject = null, to = null, embed = "", attach = "";
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i];
            if (a.StartsWith("-"))
            {
                if (i + 1 >= args.Length) return Fail("no value for " + a);
                string v = args[++i];
                switch (a.ToLowerInvariant())
                {
                    case "-body": body = v; break;
                    case "-subject": case "-s": subject = v; break;
                    case "-to": to = v; break;
                    case "-embed": embed = v; break;
                    case "-attach": attach = v; break;
                    default: return Fail("unknown option " + a);
                }
            }
            else if (bodyFile == null) bodyFile = a;
            else return Fail("unexpected argument " + a);
        }
        if (string.IsNullOrEmpty(to)) return Fail("no -to recipients");
        if (body == null && bodyFile == null) return Fail("no body and no body file");
        if (bodyFile != null)
        {
            bodyFile = bodyFile.Replace('\\', '/');
            if (!File.Exists(bodyFile)) return Fail("body file not found: " + bodyFile);
            body = File.ReadAllText(bodyFile);
        }
        string dir = MailFolder();
        Directory.CreateDirectory(dir);
        var mail = new StringBuilder();
        mail.Append("To: ").Append(to).Append('\n');
        mail.Append("Subject: ").Append(subject ?? "").Append('\n');
        if (embed != "") mail.Append("Embed: ").Append(embed).Append('\n');
        if (attach != "") mail.Append("Attach: ").Append(attach).Append('\n');
        mail.Append('\n').Append(body);
        string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
        string file = Path.Combine(dir, "mail-" + stamp + ".txt");
        for (int n = 1; File.Exists(file); n++) file = Path.Combine(dir, "mail-" + stamp + "-" + n + ".txt");
        File.WriteAllText(file + ".tmp", mail.ToString());
        File.Move(file + ".tmp", file);
        Console.WriteLine("Blat: mail to " + to + " delivered as " + file);
        return 0;
    }
}
