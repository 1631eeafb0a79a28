/*
 * Stores float, int and string arrays in PlayerPrefs by writing the length under name + "_count"
 * and each element under name + "_" + index. Each Get method reads that count back, then reads
 * that many element keys.
 */
using UnityEngine;

public class PlayerPrefsArray
{
    
    //float
    public static void SetFloat(string name, float[] array)
    {
        // For example, SetFloat("speeds", {1.5, 2}) writes speeds_count = 2, speeds_0 = 1.5 and
        // speeds_1 = 2. The three types share the same count key, so one name should hold one
        // type.
        PlayerPrefs.SetInt(name + "_count", array.Length);
        for (int i = 0; i < array.Length; i++)
        {
            PlayerPrefs.SetFloat(name + "_" + i, array[i]);
        }
    }
    public static float[] GetFloat(string name)
    {
        int count = PlayerPrefs.GetInt(name + "_count");
        // PlayerPrefs.GetInt returns 0 for a missing key, so a name that was never saved yields an
        // empty array.
        if (count == 0)
        {
            return new float[]{};
        }
        float[] array = new float[count];
        for (int i = 0; i < count; i++)
        {
            array[i] = PlayerPrefs.GetFloat(name + "_" + i);
        }
        return array;
    }

    //Int
    public static void SetInt(string name, int[] array)
    {
        // Saving a shorter array leaves the old higher-index keys in storage, but Get stops at the
        // new count and never reads them.
        PlayerPrefs.SetInt(name + "_count", array.Length);
        for (int i = 0; i < array.Length; i++)
        {
            PlayerPrefs.SetInt(name + "_" + i, array[i]);
        }
    }
    public static int[] GetInt(string name)
    {
        int count = PlayerPrefs.GetInt(name + "_count");
        if (count == 0)
        {
            return new int[] { };
        }
        int[] array = new int[count];
        for (int i = 0; i < count; i++)
        {
            array[i] = PlayerPrefs.GetInt(name + "_" + i);
        }
        return array;
    }

    //String
    public static void SetString(string name, string[] array)
    {
        PlayerPrefs.SetInt(name + "_count", array.Length);
        for (int i = 0; i < array.Length; i++)
        {
            PlayerPrefs.SetString(name + "_" + i, array[i]);
        }
    }
    public static string[] GetString(string name)
    {
        int count = PlayerPrefs.GetInt(name + "_count");
        if (count == 0)
        {
            return new string[] { };
        }
        string[] array = new string[count];
        for (int i = 0; i < count; i++)
        {
            array[i] = PlayerPrefs.GetString(name + "_" + i);
        }
        return array;
    }
	
}
