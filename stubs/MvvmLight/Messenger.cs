// Stand-in for MvvmLight's GalaSoft.MvvmLight.Messaging.Messenger, handed on to CommunityToolkit.Mvvm's messenger.
using System;
using CommunityToolkit.Mvvm.Messaging;

namespace GalaSoft.MvvmLight.Messaging
{
    public class Messenger
    {
        public static Messenger Default { get; } = new Messenger();

        /// <summary>
        /// Registers the recipient's action for every message of type TMessage.
        /// </summary>
        public void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : class
        {
            // Holds recipients strongly until unregistered, unlike MvvmLight's weak references.
            StrongReferenceMessenger.Default.Register<TMessage>(recipient, (r, message) => action(message));
        }

        /// <summary>
        /// Sends the message to every recipient registered for its type.
        /// </summary>
        public void Send<TMessage>(TMessage message) where TMessage : class
        {
            StrongReferenceMessenger.Default.Send(message);
        }
    }
}
