using System;

namespace SoundCheckMono.Commmon.Messaging
{
    /// <summary>
    /// The app events that screens announce.
    /// </summary>
    public enum Message
    {
        DeviceSetupPage_EarbudsSelected,
        DeviceSetupPage_HeadphonesSelected,
        ME_CONFIG_ReadytoBegin,
        ME_TEST_Finished
    }

    /// <summary>
    /// One shared center per message type; SendMessage hands each message to the listeners of
    /// MessageSent.
    /// </summary>
    public class MessageCenter<T>
    {
        public static readonly MessageCenter<T> Instance = new MessageCenter<T>();

        public event Action<T, object, object> MessageSent;

        public void SendMessage(T message, object sender, object data)
        {
            var handler = MessageSent;
            if (handler != null)
            {
                handler(message, sender, data);
            }
        }
    }
}
