/*
 * Runs the title scene's two-step prologue. Start shows the first background and requests title
 * music. Prolog1 fades out, then swaps backgrounds and fades in; Prolog2 fades out, then loads
 * scene 2. Each button acts once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleTrance : MonoBehaviour
{
    public static bool startBtnOn;
    public GameObject _bg1;
    public GameObject _bg2;
    bool btn1Chk;
    bool btn2Chk;

    void Start () {
        btn1Chk = false;
        btn2Chk = false;
        _bg1.SetActive(true);
        _bg2.SetActive(false);
        SoundMgr.titleBgmOn = true;
    }
        
    void Update () {

    }

    void NextScene()
    {
        // Loads by build index, so reordering the build scene list changes which scene follows the
        // prologue.
        SceneManager.LoadScene(2);
    }

    public void Prolog1()
    {
        if (!btn1Chk)
        {
            btn1Chk = true;
            FadeEffect.fadeOut_white = true;
            // Invoke finds the method by its name string, so renaming Pro2Open or NextScene
            // silently stops the delayed step. The two-second delay lets the white fade-out finish
            // first.
            Invoke("Pro2Open", 2);
        }
    }

    void Pro2Open()
    {
        _bg1.SetActive(false);
        _bg2.SetActive(true);

        FadeEffect.fadeIn_white = true;
    }

    public void Prolog2()
    {
        if (!btn2Chk)
        {
            btn2Chk = true;
            FadeEffect.fadeOut_white = true;
            Invoke("NextScene", 2);
        }
    }
}
