/*
 * Drives the chat window through its controls against a local listener that plays the server. The
 * constructor resets the shared static state, connects APRSClient, reads its login line and opens
 * the form; Dispose closes the form, the socket and the listener. Tests raise key events by
 * reflection, read sent packets with assertSent, write server lines through toClient, and use
 * waitFor until received lines show.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BlueDV;
using Xunit;

// One class: APRSClient and information are static. Each test connects APRSClient to a listener
// that stands in for the server, and opens a chat window as N0CALL.
public class APRSchatFormTests : IDisposable
{
    /// <summary>
    /// Put into APRSChatText before the form opens, so the chat box starts with it and new lines
    /// follow it.
    /// </summary>
    private const String history = "[ earlier EX4MPL-G ] hi\r\n";

    /// <summary>
    /// Port 0 lets the system choose a free port, read back from LocalEndpoint.
    /// </summary>
    private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    private readonly TcpClient server;
    private readonly StreamReader fromClient;
    private readonly StreamWriter toClient;
    private readonly String login;
    private readonly APRSchatForm form;

    public APRSchatFormTests()
    {
        information.myCall = "N0CALL";
        information.APRSChatText = history;
        APRSchatForm.tekst = "";
        listener.Start();
        APRSClient.connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        server = listener.AcceptTcpClient();
        // A read for a packet that never comes fails after five seconds instead of hanging.
        server.ReceiveTimeout = 5000;
        fromClient = new StreamReader(server.GetStream());
        toClient = new StreamWriter(server.GetStream());
        toClient.AutoFlush = true;
        // The login is taken off the stream first, so assertSent sees only packets sent later.
        login = fromClient.ReadLine();
        form = new APRSchatForm();
        form.Show();
    }

    public void Dispose()
    {
        form.Close();
        server.Close();
        listener.Stop();
    }

    private TextBox textBox(String name)
    {
        return (TextBox)form.Controls[name];
    }

    // Calls a control's protected On... method, which raises the event the designer wired.
    private static void raise(Control control, String method, EventArgs e)
    {
        control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(control, new object[] { e });
    }

    private void enter(String call, String message)
    {
        textBox("calltextBox").Text = call;
        textBox("MessagetextBox").Text = message;
        raise(textBox("MessagetextBox"), "OnKeyDown", new KeyEventArgs(Keys.Return));
    }

    private void assertSent(String packet)
    {
        // ReadBlock waits for exactly packet.Length characters, or throws once the receive timeout
        // passes.
        char[] read = new char[packet.Length];
        fromClient.ReadBlock(read, 0, read.Length);
        Assert.Equal(packet, new String(read));
    }

    // Pumps the window's messages until the condition holds, for five seconds at most.
    private static bool waitFor(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!condition() && DateTime.Now < end)
        {
            // Lets the form handle what the reader thread has queued for it.
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // Checked again so a condition met during the last sleep still counts.
        return condition();
    }

    [Fact]
    public void openShowsChatHistoryIconAndBackground()
    {
        Assert.Equal(history, textBox("ChattextBox").Text);
        Assert.NotNull(form.Icon);
        Assert.NotNull(form.BackgroundImage);
    }

    [Fact]
    public void enterSendsMessage()
    {
        // 13023 is what APRSClient.passcode gives for N0CALL.
        Assert.StartsWith("user N0CALL-G pass 13023 vers ", login);
        // An empty message must send nothing, or the next assertSent would read it instead.
        enter("EX4MPL", "");
        enter("EX4MPL", "hello");
        // The addressee is padded to nine characters, and the packet ends in '\n' alone.
        assertSent("N0CALL-G>APRS,TCPIP*,qAC,SIXTH::EX4MPL   :hello\n");
        Assert.EndsWith("N0CALL-G ] hello\r\n", textBox("ChattextBox").Text);
        Assert.EndsWith("N0CALL-G ] hello\r\n", information.APRSChatText);
        Assert.Equal("", textBox("MessagetextBox").Text);

        enter("EX4MPLE-G", "hi");
        // A nine-character call fills the field, so no padding is added.
        assertSent("N0CALL-G>APRS,TCPIP*,qAC,SIXTH::EX4MPLE-G:hi\n");
    }

    [Fact]
    public void messageToThisStationShowsInChatUntilClosed()
    {
        // Addressed to N0CALL without -G, so receive drops it.
        toClient.Write("EX4MPL>APRS,TCPIP*,qAC,SIXTH::N0CALL   :not mine\r\n");
        // The addressee is trimmed before the match, and the {12 message number is cut off.
        toClient.Write("EX4MPL>APRS,TCPIP*,qAC,SIXTH::N0CALL-G :hi{12\r\n");
        TextBox chat = textBox("ChattextBox");
        Assert.True(waitFor(() => chat.Text.Contains("EX4MPL ] hi")));
        Assert.EndsWith("EX4MPL ] hi\r\n", chat.Text);
        // Once, and nothing of the message to another call.
        Assert.Equal(information.APRSChatText, chat.Text);

        form.Close();
        // Closing must unhook the form's handler; a field-like event keeps its delegate in a
        // private field of the same name.
        Assert.Null(typeof(APRSClient).GetField("StatusChatChanged", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null));
        toClient.Write("EX4MPL>APRS,TCPIP*,qAC,SIXTH::N0CALL-G :later\r\n");
        // Lines still reach APRSChatText with no window open.
        Assert.True(waitFor(() => information.APRSChatText.Contains("EX4MPL ] later")));
    }

    [Fact]
    public void reservedCharactersAreKeptOutOfMessage()
    {
        // '|', '~' and '{' must be marked Handled; 'a' must not.
        foreach (char key in "|~{a")
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            raise(textBox("MessagetextBox"), "OnKeyPress", e);
            Assert.Equal(key != 'a', e.Handled);
        }
    }

    [Fact]
    public void addLineAppendsToChatAndTekst()
    {
        form.addLine("line\r\n");
        Assert.Equal(history + "line\r\n", textBox("ChattextBox").Text);
        // tekst holds only lines added since the constructor emptied it.
        Assert.Equal("line\r\n", APRSchatForm.tekst);
    }
}
