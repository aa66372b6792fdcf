namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// Both pushback overloads also clear completion. The parameterless one uses SURVEY_PUSHBACK,
    /// which is 5 launches.
    /// </summary>
    public interface ISurveyService {
        /// <summary>
        /// Should the user fill out the survey.
        /// Will return false if the survey is complete.
        /// </summary>
        bool ShouldShowSurvey { get; }
        /// <summary>
        /// Accept the survey and open it in the browser.
        /// The survey will be marked complete and will no longer be shown.
        /// </summary>
        void AcceptAndStartSurvey();
        /// <summary>
        /// Decline filling out the survey.
        /// The survey will be marked complete and will no longer be shown.
        /// </summary>
        void DeclineSurvey();
        /// <summary>
        /// Reset the survey countdown until the next time the survey will be shown.
        /// This functino shouldn't be needed as the survey will automatically countdown.
        /// </summary>
        void PushBackSurvey();
        /// <summary>
        /// Reset the survey countdown and set the countdown to a specific number.
        /// </summary>
        /// <param name="launches"></param>
        void PushBackSurvey(int launches);
    }
}
