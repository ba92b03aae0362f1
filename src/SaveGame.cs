/*
 * Stores the level, unlock level and current level in PlayerPrefs. Every setter calls Save right
 * away, and every getter replaces a missing or non-positive value with a default.
 */
using UnityEngine;

public class SaveGame : MonoBehaviour {

	public const string levelKey = "level";
    public const string UNLOCK_LEVEL = "unlockLevel";
    public const string CURRENT_LEVEL = "currentLevel";
    public const string MAX_LEVEL = "maxLEvel";

	public static void SaveLevel(int level) {
		PlayerPrefs.SetInt (levelKey, level);
		PlayerPrefs.Save();
	}

	public static int GetLevel() {
		try
		{
			int level = PlayerPrefs.GetInt (levelKey);
			// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads level 1.
			if (level <= 0) { level = 1;}
			return level;

		}catch (UnityException){
			return 1;
		}
	}

    public static void SaveUnlockLevel(int unlockLevel)
    {
        PlayerPrefs.SetInt(UNLOCK_LEVEL, unlockLevel);
        PlayerPrefs.Save();
    }

    public static int GetUnlockLevel()
    {
        try
        {
            int unlockLevel = PlayerPrefs.GetInt(UNLOCK_LEVEL);
            if (unlockLevel <= 0) { unlockLevel = 1; }
            return unlockLevel;

        }
        catch (UnityException)
        {
            // Unlike GetLevel, a failed read here gives -1, and callers that compare it with a
            // level id then treat every level as locked.
            return -1;
        }
    }

    public static void SaveCurrentLevel(int currentLevel)
    {
        PlayerPrefs.SetInt(CURRENT_LEVEL, currentLevel);
        PlayerPrefs.Save();
    }

    public static int GetCurrentLevel()
    {
        try
        {
            int currentLevel = PlayerPrefs.GetInt(CURRENT_LEVEL);
            if (currentLevel <= 0) { currentLevel = 1; }
            return currentLevel;

        }
        catch (UnityException)
        {
            return -1;
        }
    }

    public static int GetMaxLevel()
    {
        try
        {
            int maxLevel = PlayerPrefs.GetInt(MAX_LEVEL);
            // A missing max level defaults to 10, not 1.
            if (maxLevel <= 0) { maxLevel = 10; }
            return maxLevel;

        }
        catch (UnityException)
        {
            return -1;
        }
    }
}
