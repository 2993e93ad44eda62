// Stand-in for 2D Toolkit's sprite and sprite collection: a colour, a sorting order taken from the
// object's Renderer, and a current sprite picked by id from the collection's sprite names.
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
    public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
    public int spriteId;

    public int SortingOrder { get { return GetComponent<Renderer>().sortingOrder; } }

    public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

    /// <summary>The id of the sprite of that name in the collection, or -1.</summary>
    public int GetSpriteIdByName(string name) { return System.Array.IndexOf(Collection.spriteNames, name); }

    public string CurrentSpriteName
    {
        get { return spriteId >= 0 && spriteId < Collection.spriteNames.Length ? Collection.spriteNames[spriteId] : null; }
    }
}

public class tk2dSpriteCollectionData
{
    public string[] spriteNames = new string[0];
}
