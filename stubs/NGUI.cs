// Stand-in for NGUI, the UI kit the game draws with: labels, sprites and NGUITools.AddChild. There
// is no art here, so a sprite is only its name.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";

    // Sizes the widget to its sprite's pixels; with no art there is nothing to size.
    public void MakePixelPerfect() { }
}

public static class NGUITools
{
    // A copy of the prefab as an active child of parent, as Unity's Instantiate makes it.
    public static GameObject AddChild(GameObject parent, GameObject prefab) { return Engine.Instantiate(prefab, parent); }
}
