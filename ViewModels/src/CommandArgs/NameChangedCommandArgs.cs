/*
 * Carries a new name and the data context of the object being renamed.
 */
namespace ViewModels.CommandArgs;

public class NameChangedCommandArgs
{
    public NameChangedCommandArgs(string newName, object dataContext)
    {
        NewName = newName;
        DataContext = dataContext;
    }

    public string NewName { get; }

    public object DataContext { get; }
}
