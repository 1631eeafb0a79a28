// A plain stand-in for the app store's billing service. It answers unpaid: a purchase fails and no
// item is owned, unless a test's own call to SetPaid has marked that item paid.
using System.Collections.Generic;

public static class Store
{
    static readonly HashSet<string> paid = new HashSet<string>();

    public static void SetPaid(string item, bool isPaid)
    {
        if (isPaid)
            paid.Add(item);
        else
            paid.Remove(item);
    }

    public static bool IsOwned(string item) => paid.Contains(item);

    public static bool Purchase(string item) => IsOwned(item);
}
