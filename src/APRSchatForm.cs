/*
 * Provides a window for sending and showing APRS chat messages. Incoming status text arrives
 * through the static APRSClient.StatusChatChanged event, whose handler is subscribed in the
 * constructor and removed when the form closes; SetChatText moves that text onto the UI thread.
 * Outgoing messages are sent when Enter is pressed in the message box. They are framed as an APRS
 * message line, passed to APRSClient.send, and appended both to the on-screen log and to
 * information.APRSChatText, which Load uses to restore the log when the form is reopened.
 */
using System;
using System.Windows.Forms;

namespace BlueDV
{ 
    public partial class APRSchatForm : Form
    {

        /// <summary>
        /// Static, so every instance shares it and it outlives a closed form; the constructor shows
        /// it, but Load then replaces the box with information.APRSChatText.
        /// </summary>
        public static String tekst;

        /// <summary>
        /// Kept in a field so FormClosed can remove this exact delegate from the static event; a
        /// new lambda there would not match it.
        /// </summary>
        private EventHandler statusChatHandler;

        private delegate void SetTextCallback(string text);
        private void APRSchatForm_Load(object sender, EventArgs e)
        {

            ChattextBox.Text = information.APRSChatText;
           
        }
        public APRSchatForm()
        {
            InitializeComponent();
          
            statusChatHandler = (object sender1, EventArgs e1) =>
            {
                this.SetChatText(APRSClient.StatusChat);
            };
            APRSClient.StatusChatChanged += statusChatHandler;
            ChattextBox.Text = tekst;
           
        }


        private void sendAPRSMessage()
        {
            // The addressee is padded to 9 characters and followed by ":", so the addressee field
            // is nine characters wide before the colon. For example, "N0CALL" becomes
            // "N0CALL   :". Calls longer than 9 characters are not cut.
            APRSClient.send(information.myCall + "-G>APRS,TCPIP*,qAC,SIXTH::"
                + calltextBox.Text.PadRight(9)
                + ":" + MessagetextBox.Text + "\n");
            // The same timestamped line goes to the visible log and to the shared history, so a
            // reopened form shows it through Load.
            ChattextBox.AppendText("[ " + System.DateTime.Now + " " + information.myCall + "-G ] " + MessagetextBox.Text +  "\r\n");
            information.APRSChatText += "[ " + System.DateTime.Now + " " + information.myCall + "-G ] " + MessagetextBox.Text + "\r\n";
            MessagetextBox.Text = "";
        }
        private void roundButton2_Click(object sender, EventArgs e)
        {
           
            sendAPRSMessage();
            

        }

        private void roundButton1_Click(object sender, EventArgs e)
        {

         
           
        }


        /// <summary>
        /// Appends to both the static text and the box directly, with no thread marshalling of its
        /// own.
        /// </summary>
        public void addLine(String line)
        {
            tekst += line;
            ChattextBox.Text += line;
        }

        private void SetChatText(string text)
        {
           
            try
            {

                // Before the window handle exists Invoke cannot run, so the text is dropped rather
                // than queued.
                if (!this.IsHandleCreated)
                {
                    return;
                }
                if (ChattextBox.InvokeRequired)
                {
                    // Re-enters this method on the UI thread, where InvokeRequired is false and
                    // the else branch appends.
                    this.Invoke(new SetTextCallback(SetChatText), new object[] { text });
                }
                else
                {
                   
                    ChattextBox.Text += text;


                }
            }
            
            catch (ObjectDisposedException)
            {
                

            }
            catch (Exception)
            {

            }

        }

        private void messageKeyDown(object sender, KeyEventArgs e)
        {
            // Enter sends only when the box holds at least one character.
            if (e.KeyCode == Keys.Return && MessagetextBox.Text.Length >= 1)
            {
                sendAPRSMessage();
                
            }
                
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void HelplinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            System.Diagnostics.Process.Start("http://www.bluedv-help.example/bluedv-aprs-chat");

        }

        private void messageKeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled keeps '|', '~' and '{' from being typed into the message.
            if (e.KeyChar.CompareTo('|') == 0)
            {
                e.Handled = true;
            }
            if (e.KeyChar.CompareTo('~') == 0)
            {
                e.Handled = true;
            }
            if (e.KeyChar.CompareTo('{') == 0)
            {
                e.Handled = true;
            }

        }

        private void APRSchatForm_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Without this the static event would keep a reference to this form and keep calling
            // its handler after it closes.
            APRSClient.StatusChatChanged -= statusChatHandler;
        }
    }
}
