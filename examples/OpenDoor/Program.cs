// Does the part of the access-control program that loads the connector: connects to a board, opens a door
// and pumps WinForms messages, so that the connector's lock timer locks the door again.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace OpenDoor
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Arguments are board address, port, login, password, door and seconds, in that order;
            // fewer than six throws before anything is sent.
            int door = int.Parse(args[4]);
            int seconds = int.Parse(args[5]);
            KMTronicConnector.KMTronicConnector connector = new KMTronicConnector.KMTronicConnector("1", "KMTronic", "", args[0], int.Parse(args[1]), true, args[2], args[3], false, true, false, false, false, false, 0, false, 0, 0, 0, false, false, 0, false);
            connector.ErrorConnectingDevice += (sender, e) => Console.WriteLine(e.DateTime + " " + e.Name + " (" + e.IdDevice + ", " + e.Ip + "): " + e.ErrorString);

            // On failure the exit code is 1 and nothing was unlocked.
            if (!connector.ConnectEthernet())
            {
                Console.WriteLine("Not connected: " + connector.LastErrorString);
                return 1;
            }
            Console.WriteLine("Connected to " + args[0] + ":" + args[1]);

            bool opened = connector.UnlockDoor("1", seconds, door, false);
            Console.WriteLine(opened ? "Door " + door + " opened for " + seconds + " s" : "Door " + door + " not opened");
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps messages for two seconds past the unlock time, so the lock timer can fire
            // before Disconnect.
            while (watch.Elapsed.TotalSeconds < seconds + 2)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }

            connector.Disconnect();
            Console.WriteLine("Disconnected");
            return 0;
        }
    }
}
