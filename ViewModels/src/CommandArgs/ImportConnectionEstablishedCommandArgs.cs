/*
 * Record of an import connection: its action type, source, target and validity.
 */
namespace ViewModels.CommandArgs;

public record ImportConnectionEstablishedCommandArgs(TorvimexMapInputActionType ActionType, object SourceItem, object TargetItem, bool isValidConnection);
