// The start: does the engine's part on the stand-in engine and prints what each job did.
using System;
using System.Linq;
using UnityEngine;

// Bus paint: a texture, then a colour
MaterialLoader loader = Scene.Bus();
loader.gameObject.SendMessage("Awake");
foreach (bool isTexture in new[] { true, false })
{
    loader.isTexture = isTexture;
    loader.LoadMaterial();
    Console.WriteLine("Body: " + loader.busBody.GetComponent<Renderer>().material.name
        + ", door: " + loader.busDoors[0].GetComponent<Renderer>().material.name);
}

// Saved arrays
PlayerPrefsArray.SetFloat("bestTimes", new[] { 61.5f, 58.25f });
Console.WriteLine("Best times: " + string.Join(", ", PlayerPrefsArray.GetFloat("bestTimes")));

// Parking sensor: a wall brought nearer
(SensorScript sensor, Collider wall) = Scene.ParkingSensor();
foreach (float x in new[] { 2.2f, 1.8f, 1.5f, 1.2f })
    Console.WriteLine("Wall at " + x + ": sounding rate " + Scene.Frame(sensor, wall, x)?.rate);

// Sensor switch: Start, then one press
SensorLock sensorLock = Scene.SensorButton();
sensorLock.gameObject.SendMessage("Start");
foreach (bool pressed in new[] { false, true })
{
    if (pressed)
        sensorLock.Switch();
    Console.WriteLine("Sensor: " + Database.Instance.Sensor + ", showing: " + (sensorLock.On.activeSelf ? "On" : "Off"));
}

// Remove adverts: the store refuses, as nothing is paid
Scene.Shop().buy("removeads");
Console.WriteLine("Adverts on: " + Database.Instance.ADSEnabled);

// Builds each scene from the game's classes, its fields set as a scene would; the tests use it too.
public static class Scene
{
    public static GameObject Child(string name, GameObject parent)
    {
        GameObject child = new GameObject(name);
        child.transform.SetParent(parent.transform);
        return child;
    }

    // One texture, Striped, and two colours, Red and Blue.
    public static MaterialLoader Bus()
    {
        GameObject bus = new GameObject("Bus");
        MaterialLoader loader = bus.AddComponent<MaterialLoader>();
        loader.busBody = Child("Body", bus);
        loader.busDoors = new[] { Child("Front door", bus), Child("Rear door", bus) };
        foreach (GameObject part in loader.busDoors.Append(loader.busBody))
            part.AddComponent<Renderer>();
        loader.textures = new[] { new Material { name = "Striped" } };
        loader.colors = new[] { new Material { name = "Red" }, new Material { name = "Blue" } };
        return loader;
    }

    public static SensorLock SensorButton()
    {
        SensorLock sensorLock = new GameObject("Sensor button").AddComponent<SensorLock>();
        sensorLock.On = new GameObject("On");
        sensorLock.Off = new GameObject("Off");
        return sensorLock;
    }

    // A car body 1 wide at 0, the started sensor on its edge at 0.5 with levels of rate 0.3, 0.6 and 1,
    // and a wall 1 wide.
    public static (SensorScript, Collider) ParkingSensor()
    {
        GameObject car = new GameObject("Car");
        Child("Body", Child("Colliders", car)).AddComponent<Collider>();
        GameObject sensor = Child("Sensor", car);
        sensor.transform.position = new Vector3(0.5f, 0, 0);
        sensor.AddComponent<Collider>().isTrigger = true;
        sensor.AddComponent<SensorConnectorForRCC>().rcc = car.AddComponent<RCC_CarControllerV3>();
        SensorScript script = sensor.AddComponent<SensorScript>();
        script.levels = new[] { 0.3f, 0.6f, 1f }.Select(rate =>
            new SensorLevel { AS = Child("Beep", sensor).AddComponent<AudioSource>(), rate = rate }).ToArray();
        sensor.SendMessage("Start");
        return (script, new GameObject("Wall").AddComponent<Collider>());
    }

    // One frame with a wall 1 wide at x staying in the trigger; gives the level that sounds, or null.
    public static SensorLevel Frame(SensorScript sensor, Collider wall, float x)
    {
        wall.transform.position = new Vector3(x, 0, 0);
        sensor.gameObject.SendMessage("OnTriggerStay", wall);
        sensor.gameObject.SendMessage("Update");
        return sensor.levels.FirstOrDefault(l => l.AS.isPlaying);
    }

    // An awake and started IAPMarketing holding a RemoveAdsItem.
    public static IAPMarketing Shop()
    {
        GameObject shop = new GameObject("Shop");
        IAPMarketing marketing = shop.AddComponent<IAPMarketing>();
        marketing.processers = new IAPProcesser[] { shop.AddComponent<RemoveAdsItem>() };
        shop.SendMessage("Awake");
        shop.SendMessage("Start");
        return marketing;
    }
}
