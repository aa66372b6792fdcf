/*
 * Root object saved as the settings file. Each section starts as a default instance, so sections
 * missing from the JSON keep these defaults. ToJson and FromJson convert the whole tree with
 * Newtonsoft.Json, and FromJson returns defaults when the text deserializes to null.
 */
using Newtonsoft.Json;
using ViewModels.Services.Interfaces;

namespace ViewModels.Settings
{
    public class AppSettings
    {
        public WindowPositionSettings WindowPositionSettings { get; set; } = new WindowPositionSettings();
        public SortingSettings SortingSettings { get; set; } = new SortingSettings();
        public SamplingRateSettings SamplingRateSettings { get; set; } = new SamplingRateSettings();
        public TeachingTipsSettings TeachingTipsSettings { get; set; } = new TeachingTipsSettings();
        /// <summary>
        /// The survey section defaults to the class's key and cutoff constants, with the flag set
        /// to false.
        /// </summary>
        public SurveySettings SurveySettings { get; set; } = new SurveySettings(SurveySettings.SURVEY_KEY, SurveySettings.SURVEY_CUTOFF, false);

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        public static AppSettings FromJson(string json)
        {
            return JsonConvert.DeserializeObject<AppSettings>(json) ?? new AppSettings();
        }
    }
}
