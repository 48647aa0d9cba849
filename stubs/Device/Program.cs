// Stand-in for the phone: starts the app's launcher activity, then passes the user's commands to it, one a line.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;

namespace Device
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".astrolitegold-device");
            var host = new DeviceHost(folder);
            Type launcher = Assembly.Load("AstroLiteGold").GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Do(host, () => host.Start(launcher));
            string line;
            while (host.Top != null && (line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(' ', 2);
                string rest = words.Length > 1 ? words[1].Trim() : "";
                string[] p = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (words[0] == "quit")
                {
                    break;
                }
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine("> " + line);
                }
                Do(host, () => Command(host, words[0], rest, p));
            }
        }

        private static void Command(DeviceHost host, string command, string rest, string[] p)
        {
            switch (command)
            {
                case "":
                case "screen":
                    break;
                case "tap": host.Tap(p[0]); break;
                case "type": host.Type(p[0], rest.Substring(p[0].Length).Trim()); break;
                case "pick": host.Pick(p[0], int.Parse(p[1])); break;
                case "hold": host.Hold(p[0], int.Parse(p[1])); break;
                case "menu": host.Menu(rest); break;
                case "date": host.Date(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2])); break;
                case "time": host.Time(int.Parse(p[0]), int.Parse(p[1])); break;
                case "ok": host.Ok(); break;
                case "link": host.Link(rest); break;
                case "gps" when rest == "off": host.GpsOn = false; break;
                case "gps": host.Gps(double.Parse(p[0], CultureInfo.InvariantCulture), double.Parse(p[1], CultureInfo.InvariantCulture)); break;
                case "back": host.Back(); break;
                default: throw new ArgumentException("unknown command " + command
                    + "; commands: screen, tap ID, type ID TEXT, pick ID N, hold ID N, menu TITLE, date Y M D, time H M, ok, link URL, gps LAT LON, gps off, back, quit");
            }
        }

        private static void Do(DeviceHost host, Action command)
        {
            try
            {
                command();
            }
            catch (Exception e)
            {
                Exception error = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Console.WriteLine("! " + error.GetType().Name + ": " + error.Message);
            }
            Console.Write(host.Screen());
        }
    }
}
