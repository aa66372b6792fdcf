namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Stores the survey state.
    /// </summary>
    public interface ISurveySettingsService
    {
        /// <summary>
        /// The stored survey state.
        /// </summary>
        SurveySettings SurveySettings { get; set; }
    }
}
