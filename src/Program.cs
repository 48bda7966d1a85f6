/*
 * Stores the call sign, connects to the given APRS-IS server and port, then runs the chat window.
 */
using System;
using System.Windows.Forms;

namespace BlueDV
{
    static class Program
    {
        // Arguments: CALL SERVER PORT
        [STAThread]
        static void Main(string[] args)
        {
            information.myCall = args[0];
            APRSClient.connect(args[1], int.Parse(args[2]));
            Application.Run(new APRSchatForm());
        }
    }
}
