using UnityEngine;

/// <summary>
/// The card detail popup: ItemScript sets the card before AlbumMgr shows the popup.
/// </summary>
public class CatDetail : MonoBehaviour
{
    public static int catNum;
    public static string korText;
    public static string engText;

    public UISprite _catSpr;
    public UILabel _catText;

    void OnEnable()
    {
        _catSpr.spriteName = catNum.ToString();
        _catSpr.MakePixelPerfect();

        if (Application.systemLanguage == SystemLanguage.Korean)
        {
            _catText.text = korText;
        }
        else
        {
            _catText.text = engText;
        }
    }
}
