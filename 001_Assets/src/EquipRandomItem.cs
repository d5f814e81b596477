using UnityEngine;

/// <summary>
/// Example script showing how to equip a random item.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		// An unassigned equipment makes the click a no-op.
		if (equipment == null) return;

		var items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		// It's useful to cache rarity count
		int rarityCount = 12;

		// Pick a random item from the first database
		int index = Random.Range(0, items.Count);
		// index is the position in the first database's list and is also passed as the item's ID.
		InvBaseItem baseItem = items[index];

		// Create a new item with a random rarity
		InvGameItem item = new InvGameItem(index, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, rarityCount);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// We've created the item, now replace it (if any) with the new one
		equipment.Equip(item);
	}
}
