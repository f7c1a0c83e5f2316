/*
 * Publishes the machine's IPv4 addresses with their matching broadcast addresses, recomputed when
 * the operating system reports a network address change. Start turns change events into ticks,
 * throttles bursts, runs the interface query through Observable.Start for each tick and maps each
 * result to a NetworkInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Resources;
using AudioConnect.Analytics;
using AudioConnect.Rx;

namespace AudioConnect.Network
{
    public class NetworkInfoProvider
    {
        public IObservable<NetworkInfo> Start(IScheduler scheduler)
        {
            // StartWith gives an initial tick so a value appears without any change, but Throttle
            // is placed after it and still holds that tick until two seconds pass with no change
            // event.
            return Observable
                .FromEventPattern<NetworkAddressChangedEventHandler, EventArgs>(
                    handler => NetworkChange.NetworkAddressChanged += handler,
                    handler => NetworkChange.NetworkAddressChanged -= handler)
                .Select(_ => Unit.Default)
                .ObserveOn(scheduler)
                .StartWith(Unit.Default)
                .Throttle(TimeSpan.FromSeconds(2))
                .SwitchMap(_ => Observable.Start(GetIpAddresses)
                    .DoOnError(ex => Analytics.Analytics.SendException(ex, "Failed to get ip addresses"))
                    .DelayedRetry(TimeSpan.FromSeconds(10)))
                .Select(CreateNetworkInfo);
        }

        private static NetworkInfo CreateNetworkInfo(IReadOnlyCollection<UnicastIPAddressInformation> addresses)
        {
            // Both lists are built from the same collection in the same order, so entry i of one
            // matches entry i of the other.
            return new NetworkInfo(GetLocalIpAddresses(addresses), GetBroadcastAddresses(addresses));
        }

        private static IReadOnlyCollection<UnicastIPAddressInformation> GetIpAddresses()
        {
            // Only adapters that are up and have at least one gateway contribute, and only their
            // IPv4 addresses, so the array may be empty.
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(t => t.OperationalStatus == OperationalStatus.Up)
                .Where(t => t.GetIPProperties().GatewayAddresses.Count > 0)
                .SelectMany(t => t.GetIPProperties().UnicastAddresses)
                .Where(t => t.Address.AddressFamily == AddressFamily.InterNetwork)
                .ToArray();
        }

        private static IReadOnlyCollection<string> GetLocalIpAddresses(IEnumerable<UnicastIPAddressInformation> addresses)
        {
            return addresses.Select(address => address.Address.ToString()).ToList();
        }

        private static IReadOnlyCollection<string> GetBroadcastAddresses(
            IEnumerable<UnicastIPAddressInformation> addresses)
        {
            return addresses.Select(GetBroadcastAddress).ToList();
        }

        private static string GetBroadcastAddress(UnicastIPAddressInformation unicastAddress)
        {
            return GetBroadcastAddress(unicastAddress.Address, unicastAddress.IPv4Mask).ToString();
        }

        private static IPAddress GetBroadcastAddress(IPAddress address, IPAddress mask)
        {
            uint ipAddress = BitConverter.ToUInt32(address.GetAddressBytes(), 0);
            uint ipMaskV4 = BitConverter.ToUInt32(mask.GetAddressBytes(), 0);
            var broadCastIpAddress = ipAddress | ~ipMaskV4;

            return new IPAddress(BitConverter.GetBytes(broadCastIpAddress));
        }
    }
}
