using UnityEngine;

/// <summary>
/// The game's saved settings, each kept in PlayerPrefs under its own key; both read true until set.
/// </summary>
public class Database
{
    public static readonly Database Instance = new Database();

    public bool ADSEnabled
    {
        get { return PlayerPrefs.GetInt("ADSEnabled", 1) == 1; }
        set { PlayerPrefs.SetInt("ADSEnabled", value ? 1 : 0); }
    }

    public bool Sensor
    {
        get { return PlayerPrefs.GetInt("Sensor", 1) == 1; }
        set { PlayerPrefs.SetInt("Sensor", value ? 1 : 0); }
    }
}
