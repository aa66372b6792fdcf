/*
 * Update prompt buttons; None and RemindLater alias Close and RemindMeLater.
 */
namespace Model.Analytics;

public enum UpdatePromptButton
{
	Close,
	Skip,
	RemindMeLater,
	Download,
	None = Close,
	RemindLater = RemindMeLater
}
