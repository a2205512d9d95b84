// The console phone around the stand-in's Device: installs the app with a data folder, starts it,
// then reads commands on standard input and prints the screen after each.
using System;
using Android;

static class Program
{
    const string Usage = "commands: tap ID [N] | longtap ID | menu ID | type ID TEXT | back | screen | quit";

    static int Main(string[] args)
    {
        string app = "Syravo", data = null;
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            if (args[i] == "--app") app = args[i + 1];
            else if (args[i] == "--data") data = args[i + 1];
        }
        if (data == null)
        {
            Console.Error.WriteLine("usage: Launcher --data DIR [--app Syravo.Test]");
            return 2;
        }

        var device = new Device(app, data);
        device.Start();
        Console.WriteLine(device.Screen());

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            try
            {
                switch (words[0])
                {
                    case "tap" when words.Length == 3 && int.TryParse(words[2], out var item): device.Tap(words[1], item); break;
                    case "tap" when words.Length > 1: device.Tap(words[1]); break;
                    case "longtap" when words.Length > 1: device.LongTap(words[1]); break;
                    case "menu" when words.Length > 1: device.Menu(words[1]); break;
                    case "type" when words.Length > 1: device.Type(words[1], words.Length > 2 ? words[2] : ""); break;
                    case "back": device.Back(); break;
                    case "screen": break;
                    case "quit": return 0;
                    default: Console.WriteLine(Usage); continue;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            Console.WriteLine(device.Screen());
        }
        return 0;
    }
}
