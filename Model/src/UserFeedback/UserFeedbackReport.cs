namespace Model.UserFeedback;

/// <summary>
/// A feedback report sent by the user.
/// </summary>
public class UserFeedbackReport
{
}
