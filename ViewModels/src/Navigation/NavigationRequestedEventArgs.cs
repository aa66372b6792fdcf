/*
 * Event data that carries one navigation request to subscribers.
 */
using System;

namespace ViewModels.Navigation;

public class NavigationRequestedEventArgs(NavigationRequest request) : EventArgs
{
    public NavigationRequest Request { get; } = request;
}
