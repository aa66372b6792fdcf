/*
 * Pairs one listener stream with one talker stream, holds the redundant state of the connection
 * between them, and derives a string key from both entity ids and stream indexes; ConnectionsMap
 * rebuilds the same key shape for its lookups.
 */
using Model.Controller;
using ViewModels.Services;

namespace ViewModels.Overview
{
    public class ConnectionData
    {
        public ConnectionData(ViewTalker talker,
                              ViewOutputStream talkerStream,
                              ViewListener listener,
                              ViewInputStream listenerStream,
                              RedundantConnectionState state)
        {
            Talker = talker;
            TalkerStream = talkerStream;
            Listener = listener;
            ListenerStream = listenerStream;
            State = state;
        }

        public ViewTalker Talker { get; }

        public ViewOutputStream TalkerStream { get; }

        public ViewListener Listener { get; }

        public ViewInputStream ListenerStream { get; }

        public RedundantConnectionState State { get; }

        /// <summary>
        /// The layout is listener_listenerStreamIndex_talker_talkerStreamIndex, so stream indexes 0
        /// and 3 give "{listener}_0_{talker}_3".
        /// </summary>
        public string Key
        {
            get
            {
                var listener = EntityIdUtils.Format(Listener.EntityId);
                var talker = EntityIdUtils.Format(Talker.EntityId);

                return $"{listener}_{ListenerStream.Index}_{talker}_{TalkerStream.Index}";
            }
        }
    }
}
