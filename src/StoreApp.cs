/*
 * Shows the apps panel and one item button for each item Manager.Item reports as buyable for this
 * protagonist.
 */
using UnityEngine;

public class StoreApp : App
{
    public override void Open(Protagonist protagonist)
    {
        Manager.UI.appsUIObject.SetActive(true);
        foreach (Item item in Manager.Item.GetBuyableItems(protagonist))
        {
            GameObject itemObject = Instantiate(Manager.UI.itemPrefab, Manager.UI.appsUIRoot);
            itemObject.GetComponent<ItemButton>().Initialize(item);
        }
    }
}
