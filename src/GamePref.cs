/*
 * Wraps PlayerPrefs. Every instance property reads or writes its own key on each access and falls
 * back to a default when the key is missing, so nothing is held in the object. Coin, CoinPool and
 * GamingCoin are stored as strings that callers parse to double. Booleans are stored as 1 or 0.
 * The static flags are not saved, and sInstance's constructor refills Energy when the type is
 * first used.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Saved game state. Each property is kept in PlayerPrefs under its own name.
/// </summary>
public class GamePref
{
    public static GamePref sInstance = new GamePref();

    public static bool isGuide;
    public static bool wudi;
    public static bool isGreenBox = false;
    /// <summary>
    /// Read once, when the type is initialised, from the current culture's two-letter language
    /// code.
    /// </summary>
    public static bool Cn = CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "zh";

    /// <summary>
    /// Below 30, one energy comes back per whole minute since RecordDate_energy, up to 30.
    /// </summary>
    public GamePref()
    {
        // Energy 25 with the saved time 7.5 minutes ago gives min(30, 25 + 7) = 30. Energy 10 with
        // 3.9 minutes gives 13. At 30 or more the saved time is left untouched.
        if (Energy < 30)
        {
            DateTime date;
            // With no saved time, or one in another format, no energy is added and only the time
            // is written.
            if (DateTime.TryParseExact(RecordDate_energy, "yyyy-MM-dd HH:mm:ss", null, DateTimeStyles.None, out date))
            {
                Energy = Math.Min(30, Energy + (int)(DateTime.Now - date).TotalMinutes);
            }
            // The time resets to now even when part of a minute was counted, so 7.5 minutes gives
            // 7 and the half minute is lost.
            RecordDate_energy = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    /// <summary>
    /// A new save starts at level 1.
    /// </summary>
    public int CheckpointLevel { get { return PlayerPrefs.GetInt("CheckpointLevel", 1); } set { PlayerPrefs.SetInt("CheckpointLevel", value); } }
    /// <summary>
    /// A new save starts full at 30, which skips the refill.
    /// </summary>
    public int Energy { get { return PlayerPrefs.GetInt("Energy", 30); } set { PlayerPrefs.SetInt("Energy", value); } }
    public string RecordDate_energy { get { return PlayerPrefs.GetString("RecordDate_energy", ""); } set { PlayerPrefs.SetString("RecordDate_energy", value); } }
    public int BgMusicIndex { get { return PlayerPrefs.GetInt("BgMusicIndex", 1); } set { PlayerPrefs.SetInt("BgMusicIndex", value); } }
    public bool Music { get { return GetBool("Music", true); } set { SetBool("Music", value); } }
    public int Luckybar { get { return PlayerPrefs.GetInt("Luckybar", 0); } set { PlayerPrefs.SetInt("Luckybar", value); } }
    public string Coin { get { return PlayerPrefs.GetString("Coin", "0"); } set { PlayerPrefs.SetString("Coin", value); } }
    public string CoinPool { get { return PlayerPrefs.GetString("CoinPool", "0"); } set { PlayerPrefs.SetString("CoinPool", value); } }
    public string GamingCoin { get { return PlayerPrefs.GetString("GamingCoin", "0"); } set { PlayerPrefs.SetString("GamingCoin", value); } }

    public bool finishStartAnimation { get { return GetBool("finishStartAnimation", false); } set { SetBool("finishStartAnimation", value); } }
    public bool finishStartGameGuide { get { return GetBool("finishStartGameGuide", false); } set { SetBool("finishStartGameGuide", value); } }
    public bool finishUpdateFireGuide { get { return GetBool("finishUpdateFireGuide", false); } set { SetBool("finishUpdateFireGuide", value); } }
    public bool finishSubWeaponGuide { get { return GetBool("finishSubWeaponGuide", false); } set { SetBool("finishSubWeaponGuide", value); } }
    public bool finishMaxLvlSubWeapon { get { return GetBool("finishMaxLvlSubWeapon", false); } set { SetBool("finishMaxLvlSubWeapon", value); } }
    public bool finishEjectGreenBox { get { return GetBool("finishEjectGreenBox", false); } set { SetBool("finishEjectGreenBox", value); } }

    public bool UnlockS1 { get { return GetBool("UnlockS1", false); } set { SetBool("UnlockS1", value); } }
    public bool UnlockS2 { get { return GetBool("UnlockS2", false); } set { SetBool("UnlockS2", value); } }
    public bool UnlockS3 { get { return GetBool("UnlockS3", false); } set { SetBool("UnlockS3", value); } }
    public bool UnlockS4 { get { return GetBool("UnlockS4", false); } set { SetBool("UnlockS4", value); } }
    public bool UnlockS5 { get { return GetBool("UnlockS5", false); } set { SetBool("UnlockS5", value); } }
    public bool UnlockS6 { get { return GetBool("UnlockS6", false); } set { SetBool("UnlockS6", value); } }
    public bool UnlockS7 { get { return GetBool("UnlockS7", false); } set { SetBool("UnlockS7", value); } }
    public bool UnlockS8 { get { return GetBool("UnlockS8", false); } set { SetBool("UnlockS8", value); } }

    private static bool GetBool(string key, bool defaultValue)
    {
        // Only a stored 1 reads as true; any other number reads as false.
        return PlayerPrefs.GetInt(key, defaultValue ? 1 : 0) == 1;
    }

    private static void SetBool(string key, bool value)
    {
        PlayerPrefs.SetInt(key, value ? 1 : 0);
    }
}
