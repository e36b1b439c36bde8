/*
 * Exposes whether the internet is reachable and an event carrying the new state on each change.
 */
using System;

namespace MvvmCross.Network
{
    public interface INetwork
    {
        bool InternetConnectionStatus { get; }

        event EventHandler<bool> InternetModeChanged;
    }
}
