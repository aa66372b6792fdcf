/*
 * Holds connection state and optional error text for primary and secondary links.
 */
namespace ViewModels.Overview;

public readonly record struct RedundantConnectionState(ConnectionState Primary, string? PrimaryError, ConnectionState Secondary, string? SecondaryError);
