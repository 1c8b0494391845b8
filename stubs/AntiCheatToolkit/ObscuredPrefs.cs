// Stand-in for Anti-Cheat Toolkit (CodeStage.AntiCheat.ObscuredTypes), written from this
// project's calls. It does NOT encrypt or obscure anything: values go to PlayerPrefs as they are,
// under the same keys.
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        /// <summary>Kept as the int 1 or 0.</summary>
        public static void SetBool(string key, bool value) => PlayerPrefs.SetInt(key, value ? 1 : 0);

        public static bool GetBool(string key, bool defaultValue = false) =>
            PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;

        public static void SetFloat(string key, float value) => PlayerPrefs.SetFloat(key, value);

        public static float GetFloat(string key, float defaultValue = 0f) => PlayerPrefs.GetFloat(key, defaultValue);
    }
}
