using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Opens and closes the album and the card detail popup on request. Other scripts set the static
/// flags; Update clears each one before acting.
/// </summary>
public class AlbumMgr : MonoBehaviour
{
    public static bool albumOpenChk;
    public static bool albumCloseChk;
    public static bool catDetailPopOpenChk;
    public static bool catDetailPopCloseChk;

    public GameObject _albumPan;
    public GameObject _grid;
    public GameObject _itemPrefab;
    public GameObject _catDetailPop;

    private List<GameObject> cards = new List<GameObject>();

    void Update()
    {
        if (albumOpenChk)
        {
            albumOpenChk = false;
            AlbumOpen();
        }
        if (albumCloseChk)
        {
            albumCloseChk = false;
            _albumPan.SetActive(false);
        }
        if (catDetailPopOpenChk)
        {
            catDetailPopOpenChk = false;
            _catDetailPop.SetActive(true);
            GM.menuChk = 6;
        }
        if (catDetailPopCloseChk)
        {
            catDetailPopCloseChk = false;
            _catDetailPop.SetActive(false);
            GM.menuChk = 1;
        }
    }

    // The cards are made anew each time, so the amounts are current.
    void AlbumOpen()
    {
        for (int i = 0; i < cards.Count; i++)
        {
            DestroyImmediate(cards[i]);
        }
        cards.Clear();

        _albumPan.SetActive(true);
        for (int i = 0; i < GM.item_DB.Count; i++)
        {
            GameObject card = NGUITools.AddChild(_grid, _itemPrefab);
            card.GetComponent<ItemScript>().SetInfo(GM.item_DB[i]);
            cards.Add(card);
        }
    }
}
