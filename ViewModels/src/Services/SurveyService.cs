/*
 * Decides when to prompt for the survey using SurveySettings read from and written back to the
 * settings service. The constructor counts one launch. Accepting or declining marks the survey
 * complete, and accepting also opens the survey URL. Pushing back restores the countdown and
 * clears completion.
 */
using System;
using ViewModels.Services.Interfaces;

namespace ViewModels.Services
{
    public class SurveyService : ISurveyService
    {
        private readonly ISurveySettingsService _appSettings;
        private readonly IProcessLaunchService _processLaunchService;
        public SurveyService(ISurveySettingsService settingsService, IProcessLaunchService processLaunchService)
        {
            _appSettings = settingsService;
            _processLaunchService = processLaunchService;

            //should only count launches once per launch of the app
            CountLaunches();

        }

        /// <summary>
        /// This is read again on each access; because the settings are a record struct, every
        /// change is made with "with" and assigned back.
        /// </summary>
        private SurveySettings SurveySettings => _appSettings.SurveySettings;
        /// <summary>
        /// On the end date itself the survey still shows, because the comparison is &gt;=.
        /// </summary>
        public bool ShouldShowSurvey => !SurveySettings.IsComplete && SurveySettings.Countdown <= 0 && SurveySettings.SurveyEndDate >= DateTime.Today;
        public void AcceptAndStartSurvey()
        {
            // Completion is stored before the URL is opened.
            var settings = SurveySettings with { IsComplete = true };
            _appSettings.SurveySettings = settings;
            _processLaunchService.Open(SurveySettings.SURVEY_URL);
        }

        public void DeclineSurvey()
        {
            //set survey to completed
            var settings = SurveySettings with { IsComplete = true };
            _appSettings.SurveySettings = settings;
        }

        public void PushBackSurvey()
        {
            PushBackSurvey(SurveySettings.SURVEY_PUSHBACK);
        }
        /// <summary>
        /// Reinitializes the number of launches before the survey is shown.
        /// </summary>
        public void PushBackSurvey(int launches)
        {
            SurveySettings settings = SurveySettings;

            // Clearing IsComplete lets a declined or accepted survey be shown again.
            settings = settings with { Countdown = launches, IsComplete = false };

            _appSettings.SurveySettings = settings;
        }

        private void CountLaunches()
        {
            SurveySettings settings = SurveySettings;

            // A different stored key starts over at the cutoff. With 10, the first launch leaves
            // 9, and the tenth launch reaches 0, after which the survey shows.
            if (settings.SurveyKey != SurveySettings.SURVEY_KEY)
            {
                settings = new SurveySettings(SurveySettings.SURVEY_KEY, SurveySettings.SURVEY_CUTOFF);
            }

            // Once the survey is complete, the countdown stops and nothing is written.
            if (!settings.IsComplete)
            {
                settings = settings with { Countdown = settings.Countdown - 1 };
                _appSettings.SurveySettings = settings;
            }

        }

    }
}
