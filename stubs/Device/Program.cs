// Stand-in for the phone: the device program. Starts the installed app and reads the user's commands
// (PLAN.md, "The device stand-in") on standard input, one a line; prints what each command prints.
using System;

namespace Device
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            using (var phone = new Phone())
            {
                phone.Start();
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0 || line.StartsWith("//")) continue;
                    var output = phone.Run(line);
                    if (output.Length > 0) Console.Write(output.EndsWith("\n") ? output : output + Environment.NewLine);
                    if (line.Equals("quit", StringComparison.OrdinalIgnoreCase)) break;
                }
                return phone.Crash != null ? 1 : AndroidStandIn.Device.ExitCode;
            }
        }
    }
}
