/*
 * Each frame until it succeeds, finds the "Colliders" child of the RCC car and gives the first
 * Collider under it to the SensorScript on this object, then stops searching.
 */
using UnityEngine;

public class SensorConnectorForRCC : MonoBehaviour
{
    public RCC_CarControllerV3 rcc;
    private bool OK = false;

	void Start () {
	
	}

    // Update is called once per frame
    void Update()
    {
        if (!OK)
        {
            Transform f = rcc.gameObject.transform.FindChild("Colliders");
            if (f != null)
            {
                GetComponent<SensorScript>().carCollider = f.GetComponentInChildren<Collider>();
            }

            if (GetComponent<SensorScript>().carCollider != null)
            {
                OK = true;
            }
        }
    }
}
