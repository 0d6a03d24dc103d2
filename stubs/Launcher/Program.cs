// The launcher: plays Android's part for the app (Eltarel.Droid) and shows it as a text screen.
using System;
using System.Threading;
using Android.OS;

namespace Launcher
{
    static class Program
    {
        static int Main(string[] args)
        {
            Looper.UnhandledException += e => Console.WriteLine("!! " + e.GetType().Name + ": " + e.Message);
            var phone = new Phone();
            phone.Start(typeof(Eltarel.Droid.MainActivity).Assembly);
            Console.Write(phone.Render());
            string line;
            while (!phone.Ended && (line = ReadLine(phone)) != null)
            {
                Console.WriteLine("> " + line);
                try
                {
                    if (!phone.Command(line)) break;
                }
                catch (Exception e)
                {
                    Console.WriteLine("?? " + e.Message);
                }
                Console.Write(phone.Render());
            }
            return 0;
        }

        /// <summary>
        /// Reads a command while the main thread goes on running.
        /// </summary>
        static string ReadLine(Phone phone)
        {
            string line = null;
            bool done = false;
            var reader = new Thread(() => { line = Console.ReadLine(); done = true; }) { IsBackground = true };
            reader.Start();
            while (!done && !phone.Ended) phone.Wait(0.05);
            return line;
        }
    }
}
