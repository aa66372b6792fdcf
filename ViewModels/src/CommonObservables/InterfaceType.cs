namespace ViewModels.CommonObservables;

/// <summary>
/// The AVB interface of a stream, cast from its interface index; 0 is the primary interface.
/// </summary>
public enum InterfaceType
{
    Wired = 0
}
