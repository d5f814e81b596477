/*
 * On start, looks up each configured item ID in InvDatabase. For each ID it builds a game item
 * with random quality and a level within the base item's range, then equips it on this object's
 * InvEquipment, adding one if there is none. The component then removes itself, so this runs once.
 */
using UnityEngine;

/// <summary>
/// Sample script showing how new items are created by referencing their IDs.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equip = GetComponent<InvEquipment>();
			if (equip == null) equip = gameObject.AddComponent<InvEquipment>();

			// Random.Range with int arguments excludes the upper bound, so quality is drawn from 0
			// to 11.
			int rarityCount = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int itemID = itemIDs[i];

				InvBaseItem baseItem = InvDatabase.FindByID(itemID);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(itemID, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, rarityCount);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					equip.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + itemID);
			}
		}
		// This removes only this component, and it runs even when no IDs are set.
		Destroy(this);
	}
}
