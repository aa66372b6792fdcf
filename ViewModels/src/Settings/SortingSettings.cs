/*
 * Maps a grid tag to its saved display settings, and AppSettingsService reads and writes entries
 * by tag. Keys use the default string comparer, so tags match case-sensitively. Its own ToJson
 * writes compact JSON, and FromJson falls back to an empty map when the text deserializes to null.
 */
using ViewModels.Services.Interfaces;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ViewModels.Settings
{
    public class SortingSettings
    {
        public Dictionary<string, DataGridDisplaySettings> Settings { get; set; } = new Dictionary<string, DataGridDisplaySettings>();

        public static SortingSettings FromJson(string json)
        {
            return JsonConvert.DeserializeObject<SortingSettings>(json) ?? new SortingSettings();
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
