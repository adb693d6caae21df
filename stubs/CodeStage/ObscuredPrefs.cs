// Replacement for CodeStage Anti-Cheat Toolkit's obscured types (CodeStage.AntiCheat.ObscuredTypes):
// ObscuredPrefs keeps each value in PlayerPrefs obscured with CryptoKey; a missing key reads 0, 0f,
// "" or false. The Obscured* types keep the crypto key they are given.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    public static class ObscuredPrefs
    {
        public static string CryptoKey = "ObscuredPrefs";

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static void SetBool(string key, bool value) { Set(key, value ? "1" : "0"); }

        public static int GetInt(string key)
        {
            return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        public static float GetFloat(string key)
        {
            return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : 0f;
        }

        public static string GetString(string key) { return Get(key) ?? ""; }

        public static bool GetBool(string key) { return Get(key) == "1"; }

        static void Set(string key, string value)
        {
            PlayerPrefs.SetString(key, Convert.ToBase64String(Obscure(Encoding.UTF8.GetBytes(value))));
        }

        static string Get(string key)
        {
            if (!PlayerPrefs.HasKey(key)) return null;
            return Encoding.UTF8.GetString(Obscure(Convert.FromBase64String(PlayerPrefs.GetString(key))));
        }

        // XOR with the key's bytes: the same call obscures and reveals.
        static byte[] Obscure(byte[] data)
        {
            byte[] key = Encoding.UTF8.GetBytes(CryptoKey);
            for (int i = 0; i < data.Length; i++) data[i] ^= key[i % key.Length];
            return data;
        }
    }

    public struct ObscuredInt
    {
        static int cryptoKey;
        /// <summary>
        /// Here the key is only stored, and each of these four structs holds no value. In the
        /// toolkit, by contrast, the key set here is the one that new instances of the type encrypt
        /// their value with.
        /// </summary>
        public static void SetNewCryptoKey(int newKey) { cryptoKey = newKey; }
    }

    public struct ObscuredFloat
    {
        static int cryptoKey;
        public static void SetNewCryptoKey(int newKey) { cryptoKey = newKey; }
    }

    public struct ObscuredString
    {
        static string cryptoKey;
        public static void SetNewCryptoKey(string newKey) { cryptoKey = newKey; }
    }

    public struct ObscuredBool
    {
        static byte cryptoKey;
        public static void SetNewCryptoKey(byte newKey) { cryptoKey = newKey; }
    }
}
