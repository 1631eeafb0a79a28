using UnityEngine;

/// <summary>
/// Base of a purchasable item's effect: Process applies a fresh purchase, Check reapplies an owned one.
/// </summary>
public abstract class IAPProcesser : MonoBehaviour
{
    public abstract void Process(string item);

    public abstract void Check();
}
