// Stand-in for the phone: launches the app as Android does, then reads commands, one a line, from standard input.
using System;

namespace solteno.Device
{
    static class Program
    {
        static void Main(string[] args)
        {
            var phone = new Phone(args.Length > 0 ? args[0] : null);
            phone.Launch();
            phone.Show();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "")
                    continue;
                try
                {
                    phone.Run(line);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("error: " + ex.Message);
                }
            }
        }
    }
}
