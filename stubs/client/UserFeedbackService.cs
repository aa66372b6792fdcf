// Stands in for the feedback service: nothing leaves the machine; each report is written to the
// log.
using Model.UserFeedback;
using NLog;

namespace ClientStubs;

/// <summary>
/// Feedback service that keeps the reports on this machine, in the log.
/// </summary>
public class UserFeedbackService : IUserFeedbackService
{
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();

    /// <inheritdoc/>
    public Task ReportFeedback(UserFeedbackReport feedback)
    {
        _logger.Info("Feedback received: {0}", feedback);
        return Task.CompletedTask;
    }
}
