// Prefab data of the bag, character, skill and transfer screens.
using UnityEngine;

public static partial class Prefabs
{
    static partial void RegisterItems()
    {
        EngineHost.RegisterArrayCount("Role", "equips", 8);
        EngineHost.RegisterArrayCount("Role", "attrTxts", 8);
        EngineHost.RegisterArrayCount("Role", "attrChangeTxts", 8);
        EngineHost.RegisterPrefab("UI/Pack/Pack", g => InHave(g.GetComponent<Pack>().itemPre.GetComponent<PackItem>()));
        EngineHost.RegisterPrefab("UI/ItemChange/ItemChange", g => InHave(g.GetComponent<ItemChange>().itemPrefab.GetComponent<PackItem>()));
        // the new model and the result show after the old model
        EngineHost.RegisterPrefab("UI/TransferRole/TransferRole", g =>
        {
            TransferRole transfer = g.GetComponent<TransferRole>();
            transfer.canvas.SetActive(false);
            transfer.newRole.gameObject.SetActive(false);
        });
    }

    // a slot's icon, frames and texts sit in its "have" part, hidden when the slot is blank
    static void InHave(PackItem item)
    {
        foreach (GameObject frame in item.qualityGos) frame.transform.SetParent(item.have.transform);
        foreach (Component part in new Component[] { item.icon, item.lvTxt, item.numTxt }) part.transform.SetParent(item.have.transform);
    }
}
