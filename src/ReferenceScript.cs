using UnityEngine;

// On the "Referrer" object: the sprites the menus swap in, looked up by name
public class ReferenceScript : MonoBehaviour
{
	public Sprite[] sprites;

	public Sprite GetSprite(string spriteName)
	{
		return System.Array.Find(sprites, sprite => sprite.name == spriteName);
	}
}
