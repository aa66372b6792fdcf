using System.Text.Json.Serialization;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace ViewModels.Services.Interfaces
{
    public interface ITeachingTipsService
    {
        /// <summary>
        /// Static members on the interface, read as ITeachingTipsService.DismissActionIdentifier
        /// and so on.
        /// </summary>
        public static readonly string DismissActionIdentifier = "Dismiss";
        public static readonly string RemindLaterActionIdentifer = "Remind later";
        public static readonly string AcceptActionIdentifer = "Accept";
        public static readonly string DoNotShowAgainActionIdentifer = "Do not show again";

        TeachingTipsSettings TeachingTipsSettings { get; }

        /// <summary>
        /// The enum is nested, so callers name it as ITeachingTipsService.TeachingTips.
        /// </summary>
        public enum TeachingTips
        {
            SaveLoadGeneral,
            SurveyReminder,
        }
    }

    /// <summary>
    /// An object that holds properties about whether Teaching Tips should be
    /// be shown.
    /// </summary>
    public class TeachingTipsSettings
    {
        /// <summary>
        /// Whether to show Save and Load Teaching Tips.
        /// </summary>
        public bool ShowSaveLoadTeachingTip { get; set; } = true;
    }
}
