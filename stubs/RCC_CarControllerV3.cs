// A plain stand-in for the third-party car controller asset: the sensor reaches the car's
// GameObject through it, nothing more.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour { }
