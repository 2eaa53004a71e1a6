using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Elnolin.Extension;

namespace Elnolin {
    /// <summary>
    /// A generic message hub to send messages to a number of instance interested.
    /// </summary>
    /// <typeparam name="TMessage">Type of the message to expect.</typeparam>
    public class MessageHub<TMessage> {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageHub() {
            Subscriptions = new List<MessageHubSubscription<TMessage>>();
        }

        //-------------------------------------------------------------

        internal List<MessageHubSubscription<TMessage>> Subscriptions { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public bool HasSubscriptions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return Subscriptions.Count != 0;
            }
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageHubSubscription<TMessage> Subscribe(System.Action<object, TMessage> onMessageReceive) {
            var subscription = new MessageHubSubscription<TMessage>() { OnMessageReceive = onMessageReceive };
            Subscriptions.Add(subscription);
            return subscription;
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Unsubscribe(MessageHubSubscription<TMessage> onMessageReceive) {
            Subscriptions.Remove(onMessageReceive);
        }

        //-------------------------------------------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageHubSubscription() {
        }

        //-------------------------------------------------------------

        /// <summary>
        /// Gets the delegate that is invoked whenever a message is received.
        /// </summary>
        public System.Action<object, TMessage> OnMessageReceive { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    #endregion
}
