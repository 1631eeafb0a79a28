/*
 * Shows On or Off to match Database.Instance.Sensor at start and after Switch, which flips the
 * stored flag and refreshes both objects.
 */
using UnityEngine;

public class SensorLock : MonoBehaviour
{

    public GameObject On;
    public GameObject Off;

	// Use this for initialization
	void Start () {
        Up();
	}
	
    void Up()
    {
        if (Database.Instance.Sensor)
        {
            On.SetActive(true);
            Off.SetActive(false);
        }
        else
        {
            On.SetActive(false);
            Off.SetActive(true);
        }
    }

    public void Switch()
    {
        Database.Instance.Sensor = !Database.Instance.Sensor;
        Up();
    }
	
}
