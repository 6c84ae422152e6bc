// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in PlayerPrefs.json in the working
// directory, and JsonUtility, handed on to System.Text.Json.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";

        private class Store
        {
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
        }

        private static Store store;

        private static Store Data => store ??= File.Exists(FileName)
            ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FileName))
            : new Store();

        /// <summary>
        /// Every set writes the file at once; Unity keeps changes in memory until PlayerPrefs.Save
        /// or quitting.
        /// </summary>
        private static void Write() => File.WriteAllText(FileName, JsonSerializer.Serialize(Data));

        public static string GetString(string key) => Data.Strings.TryGetValue(key, out string value) ? value : "";

        public static void SetString(string key, string value)
        {
            Data.Strings[key] = value;
            Write();
        }

        public static int GetInt(string key) => Data.Ints.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            Data.Ints[key] = value;
            Write();
        }

        public static void DeleteAll()
        {
            store = new Store();
            Write();
        }
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// Public properties are written too, which Unity's JsonUtility leaves out.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), Options);

        /// <summary>An empty text gives null, as no object is described.</summary>
        public static T FromJson<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, Options);
    }
}
