/*
 * Runs the reward popup's animations. Other scripts set static flags, and Update clears each flag
 * before acting on it, so every request is handled once. ResultPop sets the Animator's "result" to
 * 1 or 2 from resultNum, and AniDefult sets it back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardPopMgr : MonoBehaviour
{
    public static int resultNum;
    public static bool aniDefultChk;   //애니메이터 초기화
    public UISprite icon;   //카드 이미지

    //패배 팝업
    public GameObject _failPop;
    public static bool adsEndChk;

    void Start()
    {
        aniDefultChk = false;
        adsEndChk = false;
    }

    /// <summary>
    /// Polled every frame; the watch-ad success flag hides the fail popup and passes success on
    /// through GM.adsSuccesChk.
    /// </summary>
    void Update()
    {
        if (aniDefultChk)
        {
            aniDefultChk = false;
            AniDefult();
        }

        if (adsEndChk)
        {
            adsEndChk = false;
            _failPop.SetActive(false);
            GM.adsSuccesChk = true;
        }
    }

    void GetSound()
    {
        EftSoundMgr.getSound = true;
    }


    
    void ResultPop()
    {
        // For result 1 the card icon is drawn at twice its pixel size, and grade 4 uses the "_1"
        // layer sprite. Values other than 1 and 2 leave the Animator unchanged.
        if (resultNum == 1)
        {
            if(GM.dogGrade == 4)
            {
                icon.spriteName = GM.catNum.ToString() + "_1";
                icon.MakePixelPerfect();
                icon.transform.localScale = new Vector3(2, 2, 2);
            }
            else
            {
                icon.spriteName = GM.catNum.ToString();
                icon.MakePixelPerfect();
                icon.transform.localScale = new Vector3(2, 2, 2);
            }
            GetComponent<Animator>().SetInteger("result", 1);
        }
        else if (resultNum == 2)
        {
            GetComponent<Animator>().SetInteger("result", 2);
        }
    }

    void AniDefult()
    {
        GetComponent<Animator>().SetInteger("result", 0);
    }

    /// <summary>
    /// Only raises GM's close flag; the popup is closed by whatever reads that flag.
    /// </summary>
    public void FailPopClose()
    {
        GM.rewardPopCloseChk = true;
    }

    public void AdsSuccesBtn()
    {
        AdColonyMgr.GetInstance.ShowVideoFailAds();
    }

}
