using UnityEngine;

/// <summary>
/// Asks the store what is owned and buys items, handing each paid purchase to every processer.
/// </summary>
public class IAPMarketing : MonoBehaviour
{
    public static IAPMarketing instance;

    public IAPProcesser[] processers;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        foreach (IAPProcesser p in processers)
        {
            p.Check();
        }
    }

    public bool isOwned(string item)
    {
        return Store.IsOwned(item);
    }

    public void buy(string item)
    {
        if (!Store.Purchase(item))
        {
            Debug.Log("IAPMarketing : Purchase of " + item + " failed");
            return;
        }
        foreach (IAPProcesser p in processers)
        {
            p.Process(item);
        }
    }
}
