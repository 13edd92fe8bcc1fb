using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sprites for armors and combo banners. There are no art assets here: each is a blank sprite named after
/// what it shows ("armor_" + armor name, "combo_" + mode), made once.
/// </summary>
public static class SpriteLoader
{
	static Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

	public static Sprite GetArmorIcon(ArmorInventoryItem item)
	{
		return Get("armor_" + item.EquipData().equipName);
	}

	public static Sprite GetComboText(COMBO_MODE mode)
	{
		return Get("combo_" + mode);
	}

	static Sprite Get(string name)
	{
		Sprite sprite;
		// A destroyed sprite (engine reset) compares equal to null and is made again.
		if (!sprites.TryGetValue(name, out sprite) || sprite == null)
		{
			sprite = new Sprite(name);
			sprites[name] = sprite;
		}
		return sprite;
	}
}
