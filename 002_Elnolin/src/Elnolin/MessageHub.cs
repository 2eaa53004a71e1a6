using System.Collections.Generic;

using Elnolin.Extension;

namespace Elnolin {
    /// <summary>
    /// A generic message hub to send messages to a number of instance interested.
    /// </summary>
    /// <typeparam name="TMessage">Type of the message to expect.</typeparam>
    public class MessageHub<TMessage> {
        public MessageHub() {
            Subscriptions = new List<MessageHubSubscription<TMessage>>();
        }

        //-------------------------------------------------------------

        internal List<MessageHubSubscription<TMessage>> Subscriptions { get; private set; }

        public bool HasSubscriptions {
            get {
                return Subscriptions.Count != 0;
            }
        }

        //-------------------------------------------------------------

        public MessageHubSubscription<TMessage> Subscribe(System.Action<object, TMessage> onMessageReceive) {
            var subscription = new MessageHubSubscription<TMessage>() { OnMessageReceive = onMessageReceive };
            Subscriptions.Add(subscription);
            return subscription;
        }

        //-------------------------------------------------------------

        public void Unsubscribe(MessageHubSubscription<TMessage> onMessageReceive) {
            Subscriptions.Remove(onMessageReceive);
        }

        //-------------------------------------------------------------

        public void Broadcast(object sender, TMessage message) {
            EnumerableExtension.ForEach(Subscriptions.ToArray(), x => x.OnMessageReceive.Invoke(sender, message));
        }
    }

    //-------------------------------------------------------------
    #region MessageHubSubscription

    /// <summary>
    /// A subscription object that is returned with a successful subscription.
    /// </summary>
    public class MessageHubSubscription<TMessage> {
        public MessageHubSubscription() {
        }

        //-------------------------------------------------------------

        /// <summary>
        /// Gets the delegate that is invoked whenever a message is received.
        /// </summary>
        public System.Action<object, TMessage> OnMessageReceive { get; set; }
    }

    #endregion
}
