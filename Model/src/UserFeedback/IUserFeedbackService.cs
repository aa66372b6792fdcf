/*
 * Submits one user feedback report as an asynchronous operation.
 */
namespace Model.UserFeedback;

public interface IUserFeedbackService
{
	Task ReportFeedback(UserFeedbackReport feedback);
}
