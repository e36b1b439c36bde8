// The device's own part (the host, not Android): starts the app's launcher activity on a Phone, then runs typed
// commands one a line from a person or a pipe, printing what the phone shows after each once the app is idle.
using System;
using System.IO;
using AndroidDevice;

namespace Device
{
    public static class Program
    {
        private const string Usage = @"usage: Device [FILES_DIR]   (the app's files folder; kept between runs)
commands, one a line (rows and dialog buttons count from 1, views are named by their layout id):
  screen              show the screen again
  tap ID              tap a view
  row N [ID]          tap row N of the list ID (or of the first list), or the view ID inside row N
  type ID TEXT        type TEXT into the edit view ID
  back                the back button (closes the share sheet or alert first)
  up                  the home/up item of the action bar
  dialog TEXT|N       press a button of the open alert
  link URL            follow a link in the web view
  start ACTIVITY      start an activity by class name, as `am start` would
  network on|off      switch the network
  quit";

        public static int Main(string[] args)
        {
            if (args.Length > 0 && args[0].StartsWith("-"))
            {
                Console.WriteLine(Usage);
                return 0;
            }
            var files = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "youtubeclone-device");
            using (var phone = new Phone(typeof(YoutubeClone.Droid.Setup).Assembly, files))
            {
                phone.Launch();
                Console.WriteLine(phone.Screen());
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length == 0) continue;
                    var rest = words.Length > 1 ? words[1].Trim() : "";
                    var parts = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {
                        switch (words[0])
                        {
                            case "quit": return 0;
                            case "screen": break;
                            case "tap": phone.Tap(rest); break;
                            case "row": phone.TapRow(int.Parse(parts[0]), parts.Length > 1 ? parts[1] : null); break;
                            case "type": phone.Type(parts[0], parts.Length > 1 ? parts[1] : ""); break;
                            case "back": phone.Back(); break;
                            case "up": phone.Up(); break;
                            case "dialog": phone.PressDialogButton(rest); break;
                            case "link": phone.FollowLink(rest); break;
                            case "start": phone.Start(rest); break;
                            case "network": phone.NetworkOn = rest == "on"; break;
                            default: Console.WriteLine(Usage); continue;
                        }
                        Console.WriteLine(phone.Screen());
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error: " + e.Message);
                    }
                }
            }
            return 0;
        }
    }
}
