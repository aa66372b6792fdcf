using System;

namespace ViewModels.Services.Interfaces
{
    /// <summary>
    /// A record of settings to display the survey within the application.
    /// </summary>
    /// <param name="SurveyKey">The current survey name/key</param>
    /// <param name="Countdown">The remaining number of application launches before displaying the survey message.</param>
    /// <param name="IsComplete">Whether the survey has been completed.</param>
    public readonly record struct SurveySettings(string SurveyKey, int Countdown = SurveySettings.SURVEY_CUTOFF, bool IsComplete = false)
    {
        /// <summary>
        /// Changing this key restarts every user's countdown on the next launch.
        /// </summary>
        public const string SURVEY_KEY = "1.4 Survey";
        public const string SURVEY_URL = "https://forms.office.com/Pages/ResponsePage.aspx?id=SURVEY_FORM_ID";
        /// <summary>
        /// Launches counted down before a new survey is first due.
        /// </summary>
        public const int SURVEY_CUTOFF = 10;
        /// <summary>
        /// Launches added back when the survey is pushed back without a count.
        /// </summary>
        public const int SURVEY_PUSHBACK = 5;

        /// <summary>
        /// The expected end date of the survey.
        /// If today is after the end date, the message will no longer show regarless of the settings.
        /// </summary>
        /// <returns>February 1, 2025</returns>
        public static DateTime SurveyEndDate => new DateTime(year: 2025, month: 2, day: 1);
    }
    
}
