// Stand-in for 2D Toolkit (tk2d): sprites, sprite collections, text meshes and buttons, with only the
// members the game's scripts use. Nothing is drawn; each part keeps what it is set to.
using UnityEngine;

public class tk2dSpriteCollectionData
{
	public string[] spriteNames;

	public tk2dSpriteCollectionData(params string[] spriteNames)
	{
		this.spriteNames = spriteNames;
	}

	/// <summary>
	/// The index of the name among the collection's sprites, or -1.
	/// </summary>
	public int GetSpriteIdByName(string name)
	{
		return System.Array.IndexOf(spriteNames, name);
	}
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
	public int spriteId;
	public tk2dSpriteCollectionData Collection;

	public void SetSprite(int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1f, 1f, 1f, 1f);
}

/// <summary>
/// On a press an enabled button sends the message named by TouchDown, read at that moment, with its
/// value if it has one, to its target (its own object when none is set).
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public string TouchDown;
	public GameObject target;
	public object value;

	void OnMouseDown()
	{
		if (enabled && !string.IsNullOrEmpty(TouchDown))
			(target ?? gameObject).SendMessage(TouchDown, value);
	}
}
