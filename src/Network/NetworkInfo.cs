/*
 * Carries local and broadcast addresses as strings, set once at construction; the collections are
 * stored as passed, not copied.
 */
using System.Collections.Generic;

namespace AudioConnect.Network
{
    public class NetworkInfo
    {
        public NetworkInfo(IReadOnlyCollection<string> localAddresses, IReadOnlyCollection<string> broadcastAddresses)
        {
            LocalAddresses = localAddresses;
            BroadcastAddresses = broadcastAddresses;
        }

        public IReadOnlyCollection<string> LocalAddresses { get; }
        public IReadOnlyCollection<string> BroadcastAddresses { get; }
    }
}
