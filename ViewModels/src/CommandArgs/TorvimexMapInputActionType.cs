namespace ViewModels.CommandArgs;

/// <summary>
/// What the user did on the import matching map.
/// </summary>
public enum TorvimexMapInputActionType
{
    /// <summary>A drag from a saved device was dropped on a target device.</summary>
    DragSubmited
}
