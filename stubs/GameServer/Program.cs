// Stand-in for the game's server, which these machines lack: it listens on 127.0.0.1 (port from
// the first argument, 9000 when none is given), takes one client after another, and prints each
// message that it reads as "CODE JSON", a line each.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

class Program
{
    static void Main(string[] args)
    {
        var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 9000);
        listener.Start();
        while (true)
        {
            using (var client = listener.AcceptTcpClient())
            {
                var reader = new BinaryReader(client.GetStream());
                try
                {
                    while (true)
                    {
                        Console.WriteLine(reader.ReadInt32() + " " + reader.ReadString());
                    }
                }
                catch (IOException)
                {
                    // The client has gone; wait for the next one.
                }
            }
        }
    }
}
