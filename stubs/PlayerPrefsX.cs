// Stand-in for the PlayerPrefsX helper script: extra value types kept in UnityEngine.PlayerPrefs.
using UnityEngine;

public static class PlayerPrefsX
{
    public static bool SetBool(string name, bool value)
    {
        PlayerPrefs.SetInt(name, value ? 1 : 0);
        return true;
    }

    public static bool GetBool(string name)
    {
        return PlayerPrefs.GetInt(name) == 1;
    }
}
