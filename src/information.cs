using System;

namespace BlueDV
{
    public static class information
    {
        // This station's call sign, without SSID.
        public static String myCall;

        // The chat history that every chat window shows when it loads.
        public static String APRSChatText;
    }
}
