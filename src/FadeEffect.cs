/*
 * Shows full-screen black or white fade overlays under an NGUI root when one of four static
 * request flags is raised. Update handles at most one flag per frame, in the order black-out,
 * black-in, white-out, white-in, and clears that flag before acting. Each request first destroys
 * every overlay this component has spawned. It then instantiates the matching prefab as a child of
 * _uiRoot and records it in overlays, so normally one overlay exists at a time.
 */
using UnityEngine;
using System.Collections.Generic;

public class FadeEffect : MonoBehaviour
{
    public GameObject _fadeoutBlack;
    public GameObject _fadeoutWhite;
    public GameObject _fadeinBlack;
    public GameObject _fadeinWhite;
    public GameObject _uiRoot;

    /// <summary>
    /// Overlays spawned by this component; every fade request destroys them and empties the list
    /// before adding a new one.
    /// </summary>
    private List<GameObject> overlays = new List<GameObject>();

    /// <summary>
    /// Static, so any code can request a fade without a reference to this component; Start resets
    /// these four flags to false.
    /// </summary>
    public static bool fadeOut_black;
    public static bool fadeIn_black;
    public static bool fadeOut_white;
    public static bool fadeIn_white;

    public static bool faObjDelete;

    void Start()
    {
        fadeIn_black = false;
        fadeOut_black = false;
        fadeOut_white = false;
        fadeIn_white = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (faObjDelete == true)
        {
            faObjDelete = fadeIn_black;
        }
        // When several flags are set in one frame, this else-if chain handles only the first and
        // leaves the rest for later frames. For example, with fadeOut_black and fadeIn_white both
        // true, this frame schedules FadeOutBlack; next frame FadeInW1 runs, and its CancelInvoke
        // drops that pending black overlay.
        if (fadeOut_black == true)
        {
            fadeOut_black = false;
            FadeOutB1();
        }
        else
            if (fadeIn_black == true)
            {
                fadeIn_black = false;
                FadeInB1();
            }
            else
                if (fadeOut_white == true)
                {
                    fadeOut_white = false;
                    FadeOutW1();
                }
                else
                    if (fadeIn_white == true)
                    {
                        fadeIn_white = false;
                        FadeInW1();
                    }


    }

    void FadeOutB1()
    {
        // Unity's == treats destroyed objects as null, so entries already destroyed elsewhere are
        // skipped. DestroyImmediate removes the old overlay at once, before the new one is added.
        for (int i = 0; overlays.Count > i; i++)
        {
            if (overlays[i] != null)
            {
                if (overlays[i].gameObject != null)
                {
                    DestroyImmediate(overlays[i].gameObject);
                }
            }
        }


        overlays.Clear();
        // Fade-outs spawn their overlay one second after the old one is removed; fade-ins spawn it
        // at once and cancel a fade-out overlay still to come.
        Invoke("FadeOutBlack", 1);
    }

    void FadeOutBlack()
    {


        // NGUITools.AddChild instantiates the prefab under _uiRoot; SetActive(true) then shows the
        // copy even when the prefab itself is saved inactive.
        GameObject overlay = NGUITools.AddChild(_uiRoot.gameObject, _fadeoutBlack);

        overlay.SetActive(true);

        overlays.Add(overlay);
    }

    void FadeInB1()
    {
        for (int i = 0; overlays.Count > i; i++)
        {
            if (overlays[i] != null)
            {
                if (overlays[i].gameObject != null)
                {
                    DestroyImmediate(overlays[i].gameObject);
                }
            }
        }


        overlays.Clear();
        // CancelInvoke with no method name cancels every pending Invoke on this component,
        // including a scheduled FadeOutBlack or FadeOutWhite.
        CancelInvoke();
        FadeInBlack();
    }

    void FadeInBlack()
    {


        GameObject overlay = NGUITools.AddChild(_uiRoot.gameObject, _fadeinBlack);

        overlay.SetActive(true);

        overlays.Add(overlay);
    }

    void FadeOutW1()
    {
        for (int i = 0; overlays.Count > i; i++)
        {
            if (overlays[i] != null)
            {
                if (overlays[i].gameObject != null)
                {
                    DestroyImmediate(overlays[i].gameObject);
                }
            }
        }


        overlays.Clear();
        Invoke("FadeOutWhite", 1);
    }

    void FadeOutWhite()
    {


        GameObject overlay = NGUITools.AddChild(_uiRoot.gameObject, _fadeoutWhite);

        overlay.SetActive(true);

        overlays.Add(overlay);
    }

    void FadeInW1()
    {
        for (int i = 0; overlays.Count > i; i++)
        {
            if (overlays[i] != null)
            {
                if (overlays[i].gameObject != null)
                {
                    DestroyImmediate(overlays[i].gameObject);
                }
            }
        }


        overlays.Clear();
        CancelInvoke();
        FadeInWhite();
    }

    void FadeInWhite()
    {


        GameObject overlay = NGUITools.AddChild(_uiRoot.gameObject, _fadeinWhite);

        overlay.SetActive(true);

        overlays.Add(overlay);
    }
}
