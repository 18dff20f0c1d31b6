// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): a JSON file PlayerPrefs.json under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        // Values keep their kind: an int is a JSON integer, a float a JSON real, a string a JSON string.
        private static Dictionary<string, JToken> s_Values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static Dictionary<string, JToken> Values
        {
            get
            {
                if (s_Values is null)
                {
                    s_Values = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(FilePath),
                            new JsonSerializerSettings { DateParseHandling = DateParseHandling.None })
                        : new Dictionary<string, JToken>();
                }
                return s_Values;
            }
        }

        private static JToken Get(string key, JTokenType type)
        {
            return Values.TryGetValue(key, out JToken value) && value.Type == type ? value : null;
        }

        private static void Set(string key, JToken value)
        {
            Values[key] = value;
            // Writes the file on every set, delete or clear, while Unity keeps changes in memory
            // until Save is called or the application quits.
            Save();
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            JToken v = Get(key, JTokenType.Integer);
            return v is null ? defaultValue : (int)v;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            JToken v = Get(key, JTokenType.Float);
            return v is null ? defaultValue : (float)v;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            JToken v = Get(key, JTokenType.String);
            return v is null ? defaultValue : (string)v;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, new JValue((long)value));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, new JValue((double)value));
        }

        public static void SetString(string key, string value)
        {
            Set(key, new JValue(value));
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values, Formatting.Indented));
        }
    }
}
