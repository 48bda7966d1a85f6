// Stands in for an APRS-IS server, which can't be reached here. It listens on 127.0.0.1 at the
// port given as its argument and passes every line that one client sends on to every other
// connected client, leaving out the login line and '#' comments.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace APRSServer
{
    static class Program
    {
        private static readonly List<StreamWriter> clients = new List<StreamWriter>();

        static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => serve(client)).Start();
            }
        }

        private static void serve(TcpClient client)
        {
            StreamWriter writer = new StreamWriter(client.GetStream());
            writer.AutoFlush = true;
            lock (clients)
            {
                clients.Add(writer);
            }
            try
            {
                StreamReader reader = new StreamReader(client.GetStream());
                String line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith("user ") || line.StartsWith("#"))
                    {
                        continue;
                    }
                    lock (clients)
                    {
                        foreach (StreamWriter other in clients)
                        {
                            try
                            {
                                if (other != writer)
                                {
                                    other.Write(line + "\r\n");
                                }
                            }
                            catch (IOException)
                            {
                                // That client has gone; its own thread removes it.
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                // The client dropped the connection.
            }
            lock (clients)
            {
                clients.Remove(writer);
            }
            client.Close();
        }
    }
}
