namespace ViewModels.DialogsAndWindows;

/// <summary>
/// Warns that a connection would join different clock domains.
/// </summary>
public interface IDifferentClockDomainsDialogViewModel
{
}
