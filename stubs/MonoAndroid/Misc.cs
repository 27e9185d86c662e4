// Stand-in for Mono.Android's Android.Runtime, Android.Util (the log) and Android.Telephony (text messages).
using System;
using System.Collections.Generic;
using Android.App;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>The ids here are fixed when the app is built; there is nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            var line = $"D/{tag}: {msg}";
            Console.Error.WriteLine(line);
            return line.Length;
        }
    }
}

namespace Android.Telephony
{
    public class SmsMessage
    {
        public string To { get; set; }
        public string Text { get; set; }
    }

    public class SmsManager
    {
        public static SmsManager Default { get; } = new SmsManager();

        /// <summary>Each text this phone sent, oldest first.</summary>
        public List<SmsMessage> Sent { get; } = new List<SmsMessage>();

        public void SendTextMessage(string destinationAddress, string scAddress, string text, PendingIntent sentIntent, PendingIntent deliveryIntent)
        {
            if (string.IsNullOrEmpty(destinationAddress) || string.IsNullOrEmpty(text))
            {
                throw new ArgumentException("Invalid destinationAddress or text");
            }
            Sent.Add(new SmsMessage { To = destinationAddress, Text = text });
            sentIntent?.Send();
        }
    }
}
