/*
 * Drives the scenes that Scene builds through the game's classes, sending Awake, Start, Update and
 * trigger messages by hand. PlayerPrefs, Database, Store and AdsSystem keep static state that
 * outlives a test, so each test sets the settings and purchases it reads before building its
 * scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state (PlayerPrefs, singletons) is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    [Fact]
    public void BusPaintPutsChosenMaterialOnBodyAndEveryDoor()
    {
        MaterialLoader loader = Scene.Bus();
        Renderer[] parts = loader.busDoors.Append(loader.busBody).Select(p => p.GetComponent<Renderer>()).ToArray();
        loader.gameObject.SendMessage("Awake");
        loader.isTexture = true;
        loader.LoadMaterial();
        Assert.All(parts, r => Assert.Same(loader.textures[0], r.material));

        loader.isTexture = false;
        // Index 1 of the colours is Blue, the second of the two that Scene.Bus sets.
        loader.currentMaterialIndex = 1;
        loader.LoadMaterial();
        Material blue = loader.colors[1];
        // With the colours emptied, the assertion below requires a second load to leave Blue on
        // every part, so an index past the end keeps the current material.
        loader.colors = new Material[0];
        loader.LoadMaterial();
        Assert.All(parts, r => Assert.Same(blue, r.material));
    }

    [Fact]
    public void SavedArraysReadBackAsSaved()
    {
        PlayerPrefsArray.SetFloat("speeds", new[] { 1.5f, 2f });
        PlayerPrefsArray.SetInt("laps", new[] { 3, 0, 7 });
        PlayerPrefsArray.SetString("names", new[] { "Ann", "", "Bo" });
        Assert.Equal(new[] { 1.5f, 2f }, PlayerPrefsArray.GetFloat("speeds"));
        Assert.Equal(new[] { 3, 0, 7 }, PlayerPrefsArray.GetInt("laps"));
        Assert.Equal(new[] { "Ann", "", "Bo" }, PlayerPrefsArray.GetString("names"));

        // Only the count limits what is read back.
        PlayerPrefsArray.SetInt("laps", new[] { 4 });
        Assert.Equal(new[] { 4 }, PlayerPrefsArray.GetInt("laps"));
        // A key that was never written must read back as an empty array.
        Assert.Empty(PlayerPrefsArray.GetString("never saved"));
    }

    [Fact]
    public void SensorSwitchShowsAndFlipsTheSavedSetting()
    {
        Database.Instance.Sensor = false;
        SensorLock sensorLock = Scene.SensorButton();
        sensorLock.gameObject.SendMessage("Start");
        Assert.Equal((false, true), (sensorLock.On.activeSelf, sensorLock.Off.activeSelf));

        sensorLock.Switch();
        Assert.True(Database.Instance.Sensor);
        Assert.Equal((true, false), (sensorLock.On.activeSelf, sensorLock.Off.activeSelf));
    }

    [Fact]
    public void ParkingSensorSoundsTheFirstLevelAboveTheGap()
    {
        // Another test may leave this static setting false, so it is set before the scene is
        // built.
        Database.Instance.Sensor = true;
        (SensorScript sensor, Collider wall) = Scene.ParkingSensor();
        // The sensor is at 0.5 and the wall's near face at x - 0.5, so x = 1.8 leaves a gap of
        // 0.8, which only rate 1 (level 2) exceeds, and x = 1.2 leaves a gap of 0.2, under rate
        // 0.3 (level 0).
        Assert.Same(sensor.levels[2], Scene.Frame(sensor, wall, 1.8f));
        Assert.Same(sensor.levels[0], Scene.Frame(sensor, wall, 1.2f));
        // A zero gap reads as 2, above every rate.
        Assert.Null(Scene.Frame(sensor, wall, 1f));
    }

    [Fact]
    public void ParkingSensorIsSilentWhenMutedOffClearOrOnlyATrigger()
    {
        Database.Instance.Sensor = false;
        (SensorScript sensor, Collider wall) = Scene.ParkingSensor();
        Assert.Null(Scene.Frame(sensor, wall, 1.2f));
        Database.Instance.Sensor = true;
        sensor.mute = true;
        Assert.Null(Scene.Frame(sensor, wall, 1.2f));
        sensor.mute = false;
        Assert.Same(sensor.levels[0], Scene.Frame(sensor, wall, 1.2f));

        // Once the wall has left, the next Update must leave every level silent.
        sensor.gameObject.SendMessage("OnTriggerExit");
        sensor.gameObject.SendMessage("Update");
        Assert.DoesNotContain(sensor.levels, l => l.AS.isPlaying);
        // A wall that is itself a trigger must not sound.
        wall.isTrigger = true;
        Assert.Null(Scene.Frame(sensor, wall, 1.2f));
    }

    [Fact]
    public void RemoveAdsTurnsAdvertsOffOnlyOncePaid()
    {
        Store.SetPaid("removeads", false);
        Database.Instance.ADSEnabled = true;
        AdsSystem.Instance.Hidden.Clear();
        IAPMarketing shop = Scene.Shop();
        shop.buy("removeads");
        // Processing some other item must leave the advert setting alone.
        shop.processers[0].Process("coins");
        Assert.True(Database.Instance.ADSEnabled);
        Assert.Empty(AdsSystem.Instance.Hidden);

        Store.SetPaid("removeads", true);
        shop.buy("removeads");
        Assert.False(Database.Instance.ADSEnabled);
        Database.Instance.ADSEnabled = true;
        // Start runs Check again, and the item is now owned, so adverts go off once more. Hidden
        // then holds one entry from the purchase and one from this Check.
        shop.gameObject.SendMessage("Start");
        Assert.False(Database.Instance.ADSEnabled);
        Assert.Equal(new[] { "all", "all" }, AdsSystem.Instance.Hidden);
    }
}
