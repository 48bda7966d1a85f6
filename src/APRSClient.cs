using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace BlueDV
{
    /// <summary>
    /// The connection to an APRS-IS server. Messages to this station (myCall-G) become chat lines.
    /// </summary>
    public static class APRSClient
    {
        // The last chat line received.
        public static String StatusChat;

        // Raised on the reader thread when StatusChat is set.
        public static event EventHandler StatusChatChanged;

        private static StreamWriter writer;

        public static void connect(String server, int port)
        {
            NetworkStream stream = new TcpClient(server, port).GetStream();
            writer = new StreamWriter(stream);
            writer.AutoFlush = true;
            send("user " + information.myCall + "-G pass " + passcode(information.myCall)
                + " vers BlueDV " + typeof(APRSClient).Assembly.GetName().Version + "\r\n");
            // A background thread, so closing the window ends the program.
            Thread reader = new Thread(() => read(new StreamReader(stream)));
            reader.IsBackground = true;
            reader.Start();
        }

        public static void send(String packet)
        {
            writer.Write(packet);
        }

        // The APRS-IS passcode of a call sign: a hash of the call without SSID.
        private static int passcode(String call)
        {
            call = call.Split('-')[0].ToUpper();
            int hash = 0x73e2;
            for (int i = 0; i < call.Length; i += 2)
            {
                hash ^= call[i] << 8;
                if (i + 1 < call.Length)
                {
                    hash ^= call[i + 1];
                }
            }
            return hash & 0x7fff;
        }

        private static void read(StreamReader reader)
        {
            try
            {
                String line;
                while ((line = reader.ReadLine()) != null)
                {
                    receive(line);
                }
            }
            catch (IOException)
            {
                // The server closed the connection.
            }
        }

        private static void receive(String line)
        {
            // A message is SOURCE>PATH::ADDRESSEE:text, the addressee padded to nine characters.
            // Lines starting with '#' are server comments.
            int source = line.IndexOf('>');
            int header = line.IndexOf(':');
            if (line.StartsWith("#") || source < 0 || source > header || line.Length < header + 12
                || line[header + 1] != ':' || line[header + 11] != ':'
                || line.Substring(header + 2, 9).Trim() != information.myCall + "-G")
            {
                return;
            }
            String text = line.Substring(header + 12);
            // '{' starts the message number.
            int id = text.IndexOf('{');
            if (id >= 0)
            {
                text = text.Substring(0, id);
            }
            StatusChat = "[ " + DateTime.Now + " " + line.Substring(0, source) + " ] " + text + "\r\n";
            information.APRSChatText += StatusChat;
            StatusChatChanged?.Invoke(null, EventArgs.Empty);
        }
    }
}
