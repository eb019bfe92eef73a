using UnityEngine;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class GM : MonoBehaviour
{

    public UILabel _touchCount;
    public UILabel _hintNum;

    public GameObject _talkPop1;
    public GameObject _talkPop2;
    public GameObject _QuitPop;
    public GameObject _optionPop;
    public GameObject _rewardPop;
    public UISprite _rewardCatSpr;
    public GameObject _rewardCatNew;
    public GameObject _dogItem;

    public GameObject _combiPop;

    public GameObject _hintPop;
    public UILabel hint;
    public static Dictionary<int, ItemInfo> item_DB = new Dictionary<int, ItemInfo>();

    public Transform _parent;

    public UILabel bonusTouch;
    public GameObject _bonusTouch;

    public static int touchCount = 0;
    public UILabel timeText;
    public static int catNum = 0;
    public List<int> Random1Cat = new List<int>();
    public List<int> Random2Cat = new List<int>();
    public List<int> Random3Cat = new List<int>();
    public List<int> HintCat = new List<int>();

    public int hintNum = 0;
    public static int first = 0;
    public static int soundOnChk = 0;

    public float timer;
    public float dogItemTimer;

    public bool adRequestChk;
    public static int menuChk;

    private int adCount;
    public GameObject _savePop;
    public GameObject _autoObj;

    private InterstitialAd mInterstitialAd;
    private GoogleMobileAds.Api.AdRequest adRequest;

    public static bool newTextPopClose;
    public static bool newTextPopOpen;
    public static bool bannerHide;
    public static bool bannerShow;
    public static bool unityAdComplate;

    private float dogItemPosition_x;
    private float dogItemPosition_y;
    public static int dogItemSetNum;
    public static bool dogItemUseChk;
    private bool dogItemSettingChk;
    public static int dogItemAmount;
    private int rType;
    public static int dogGrade;
    private bool hintChk;

    private System.DateTime lastPlayTime;
    private bool unityAdsChk;
    public static float unityAdsTime;
    private bool unityAdsCanViewChk;
    public static bool itemPressedChk;
    private float itemTimer;
    private bool autoTouchChk;

    public static bool adColonyDoubleAdsEndChk;
    public static bool adsSuccesChk;
    public static bool rewardPopCloseChk;
    public static int adsType;
    public static bool failPopClose;

    void Start()
    {
        failPopClose = false;
        adsType = 0;
        rewardPopCloseChk = false;
        adsSuccesChk = false;
        adColonyDoubleAdsEndChk = false;

        itemTimer = 0;
        itemPressedChk = false;
        hintChk = false;

        dogGrade = 0;
        dogItemSettingChk = false;
        dogItemUseChk = false;
        dogItemAmount = 0;
        dogItemSetNum = 0;

        // initialize interstitial ad
        mInterstitialAd = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        // call interstitial ad load AdRequest
        requestNewInterstitial();
        mInterstitialAd.OnAdClosed += AdListener;


        newTextPopOpen = false;
        newTextPopClose = false;
        adCount = 0;
        menuChk = 0;
        timer = 0;
        dogItemTimer = 0;

        item_DB = ItemManager_Monster.INSTANCE.GetAllItems();
        catNum = 0;
        hintNum = 0;
        GMDBMgr.ableSaveChk = true;
        if (first == 0)
        {
            touchCount = 0;

        }
        else
        {
            GMDBMgr.loadData = true;
        }
        _touchCount.text = touchCount.ToString();

        SoundMgr.ingameBgmOn = true;

        unityAdsCanViewChk = false;

        RequestBanner();

        lastPlayTime = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
        lastPlayTime = lastPlayTime.AddSeconds(lastPlayTimeSecond);
        System.TimeSpan diff = System.DateTime.UtcNow - lastPlayTime;

        int totalSec = (int)diff.TotalSeconds;
        if (totalSec > unityAdsTime)
        {
            unityAdsChk = false;
            unityAdsCanViewChk = true;
        }
        else
        {
            unityAdsChk = true;
            unityAdsTime -= totalSec;
            unityAdsCanViewChk = false;
        }

    }

    void Update()
    {
        if (failPopClose)
        {
            failPopClose = false;
            FailPopClose();
        }
        if (adsSuccesChk)
        {
            adsSuccesChk = false;
            RewardCat();
        }
        if (adColonyDoubleAdsEndChk)
        {
            adColonyDoubleAdsEndChk = false;
            touchCount *= 2;
            _touchCount.text = touchCount.ToString();

            unityAdComplate = false;
            _autoObj.SetActive(true);
            DataManager.saveData = true;
            Invoke("AutoObjClose", 2f);
        }
        if (rewardPopCloseChk)
        {
            rewardPopCloseChk = false;
            RewardPopClose();
        }

        if (unityAdsChk)
        {
            unityAdsTime -= Time.deltaTime;
            
            int min = ((int)unityAdsTime % 3600) / 60;
            int sec = (int)unityAdsTime % 60;

            timeText.text = string.Format("{0:D2} : {1:D2}", min, sec);

            if (unityAdsTime < 0)
            {
                unityAdsChk = false;
                unityAdsCanViewChk = true;

                timeText.text = string.Empty;
            }
        }

        if (!unityAdsChk)
        {
            unityAdsCanViewChk = true;
        }


        timer += Time.deltaTime;
        if (timer > 10)
        {
            timer = 0;
            TalkRandom();
        }




        if (!dogItemSettingChk)
        {
            dogItemTimer += Time.deltaTime;
            if (dogItemTimer > 40)
            {
                dogItemTimer = 0;
                DogItemSet();
            }
        }

        if ((dogItemSettingChk == true) && (itemPressedChk == false))
        {
            itemTimer += Time.deltaTime;
            if (itemTimer > 5)
            {
                itemTimer = 0;
                DogItemDelete();
            }
        }

        if (dogItemUseChk == true)
        {
            dogItemUseChk = false;
            DogItemUse();
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (menuChk == 0)
            {
                _QuitPop.SetActive(true);
                menuChk = 3;
            }
            else if (menuChk == 1)
            {
                BackBtn();
            }
            else if (menuChk == 2)
            {
                OptionClose();
            }
            else if (menuChk == 3)
            {
                QuitNo();
            }
            else if (menuChk == 6)
            {
                AlbumMgr.catDetailPopCloseChk = true;
            }
        }


        if (adRequestChk == true)
        {
            if (mInterstitialAd.IsLoaded())
            {
                mInterstitialAd.Show();
                menuChk = 0;
            }
            else
            {
                TouchResuit();
                adCount = 3;
            }
            adRequestChk = false;
        }

        if (bannerHide == true)
        {
            bannerHide = false;
            bannerView.Hide();
        }
        if (bannerShow == true)
        {
            bannerShow = false;
            bannerView.Show();
        }


    }
    void AdListener(object sender, System.EventArgs args)
    {
        mInterstitialAd.LoadAd(adRequest);
        TouchResuit();
        SoundMgr.ingameBgmOn = true;
    }

    BannerView bannerView;

    void RequestBanner()
    {
#if UNITY_ANDROID
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
#else
        string adUnitId = "unexpected_platform";
#endif
       
        bannerView = new BannerView(adUnitId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);

        // Load a banner ad
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        bannerView.Show();
    }



    void requestNewInterstitial()
    {
        adRequest = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        mInterstitialAd.LoadAd(adRequest);
    }

    public void DoubleAdsBtn()
    {
        if (unityAdsCanViewChk)
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
                adsType = 2;
                DataManager.saveData = true;




                unityAdsChk = true;
                unityAdsCanViewChk = false;
            }
        }
    }
    public void FailBtn()
    {
        if (!Advertisement.IsReady("rewardedVideo"))
            return;
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("rewardedVideo", options);
        adsType = 1;

        failPopClose = true;
    }

    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                lastPlayTimeSecond = (int)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalSeconds;

                unityAdsTime = 120f;
                unityAdComplate = false;
                DataManager.saveData = true;

                if (adsType == 1)
                {
                    adsSuccesChk = true;
                    adsType = 0;
                }
                else if (adsType == 2)
                {
                    adColonyDoubleAdsEndChk = true;

                    _autoObj.SetActive(true);
                    Invoke("AutoObjClose", 2f);
                    adsType = 0;
                }



                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    void AutoObjClose()
    {
        _autoObj.SetActive(false);
    }


    public void QuitYes()
    {
        _QuitPop.SetActive(false);
        DataManager.saveData = true;
        GMDBMgr.saveData = true;
        Invoke("QuitApp", 0.5f);

    }
    public void QuitNo()
    {
        _QuitPop.SetActive(false);
        menuChk = 0;
    }
    public void SoundOn()
    {
        soundOnChk = 0;
        DataManager.saveData = true;
        SoundMgr.ingameBgmOn = true;
    }
    public void SoundOff()
    {

        soundOnChk = 1;
        SoundMgr.bgmStop = true;
        DataManager.saveData = true;
    }
    public void OptionOpenBtn()
    {
        _optionPop.SetActive(true);
        menuChk = 2;
    }
    public void OptionClose()
    {
        _optionPop.SetActive(false);
        menuChk = 0;
    }

    void QuitApp()
    {

        Application.Quit();
    }

    void TalkRandom()
    {
        int ran = Random.Range(0, 2);
        float x = Random.Range(-300, 300);
        float y = Random.Range(-250, 400);
        if (ran == 0)
        {
            _talkPop1.SetActive(true);
            _talkPop1.transform.localPosition = new Vector3(x, y, 0);
        }
        else if (ran == 1)
        {
            _talkPop2.SetActive(true);
            _talkPop2.transform.localPosition = new Vector3(x, y, 0);
        }
        Invoke("TalkPopClose", 3f);
    }

    void TalkPopClose()
    {
        _talkPop1.SetActive(false);
        _talkPop2.SetActive(false);
    }
    public void TouchScreen()
    {

        if (menuChk == 0)
        {
            if (touchCount >= 1000000000)
            {
                touchCount = 999999999;
                _touchCount.text = "MAX";
            }
            else
            {
                touchCount++;
                _touchCount.text = touchCount.ToString();
            }
            EftSoundMgr.hitSound = true;

        }


    }

    public void SaveBtn()
    {
        GMDBMgr.saveData = true;
        DataManager.saveData = true;
        _savePop.SetActive(true);
        Invoke("SavePopClose", 1f);
    }

    void SavePopClose()
    {
        _savePop.SetActive(false);
    }


    public void FinishBtn()
    {
        if (menuChk == 0)
        {
            if (adCount == 4)
            {
                SoundMgr.bgmStop = true;
                adRequestChk = true;
                adCount = 0;
                menuChk = 5;
            }
            else
            {
                TouchResuit();
                adCount++;
            }
        }
    }

    public void AlbumBtn()
    {
        if (menuChk == 0)
        {
            AlbumMgr.albumOpenChk = true;
            menuChk = 1;
        }
    }
    public void BackBtn()
    {
        AlbumMgr.albumCloseChk = true;
        CombiMgr.combiCloseChk = true;
        menuChk = 0;

    }

    public void CombiBtn()
    {
        _combiPop.SetActive(true);
        menuChk = 1;
    }
    void TouchResuit()
    {

        if (touchCount == 0)
        {
            EvolutionFail();
        }
        else if (touchCount < 10 && touchCount > 0)
        {
            int ran = Random.Range(1, 11);

            if (ran < 7)
            {
                EvolutionFail();
            }
            else
            {
                dogGrade = 1;
                RewardCat();
            }

        }
        else if (touchCount < 100 && touchCount >= 10)
        {
            int ran = Random.Range(1, 11);
            if (ran < 4)
            {
                EvolutionFail();
            }
            else
            {
                dogGrade = 1;
                RewardCat();
            }
        }

        else if (touchCount >= 100 && touchCount < 1000)
        {
            int ran = Random.Range(1, 11);
            if (ran < 1)
            {
                EvolutionFail();
            }
            else
            {
                int ran2 = Random.Range(1, 11);
                if (ran2 < 3)
                {
                    dogGrade = 3;
                }
                else
                {
                    dogGrade = 2;
                }
                RewardCat();
            }
        }
        else if (touchCount >= 1000)
        {
            int ran = Random.Range(1, 11);
            if (ran < 7)
            {
                dogGrade = 3;
            }
            else
            {
                dogGrade = 2;
            }
            RewardCat();
        }

    }

    void EvolutionFail()
    {
        for (int i = 0; i < item_DB.Count; i++)
        {
            if (item_DB[i].COUNT != 0)
            {
                HintCat.Add(item_DB[i].COUNT);
            }

        }

        int ran = Random.Range(0, HintCat.Count);
        hintNum = HintCat[ran];
        _hintNum.text = "Hint: " + hintNum.ToString();

        RewardPopMgr.resultNum = 2;
        _rewardPop.SetActive(true);

        menuChk = 4;
        dogGrade = 1;
        GMDBMgr.saveData = true;
        DataManager.saveData = true;
    }

    void RewardCat()
    {
        RewardPopMgr.resultNum = 1;
        menuChk = 4;
        _rewardPop.SetActive(true);
        for (int i = 0; i < item_DB.Count; i++)
        {
            if (item_DB[i].COUNT != 0 && item_DB[i].COUNT == touchCount)
            {
                catNum = item_DB[i].ID;

            }
        }


        for (int i = 0; i < item_DB.Count; i++)
        {
            if (item_DB[i].COUNT == 0)
            {
                if (item_DB[i].GRADE == 1)
                {
                    Random1Cat.Add(item_DB[i].ID);
                }
                else if (item_DB[i].GRADE == 2)
                {
                    Random2Cat.Add(item_DB[i].ID);
                }
                else if (item_DB[i].GRADE == 3)
                {
                    Random3Cat.Add(item_DB[i].ID);
                }


            }

        }

        if (catNum == 0)
        {
            if (dogGrade == 1)
            {
                int ran = Random.Range(0, Random1Cat.Count);
                catNum = Random1Cat[ran];
            }
            else if (dogGrade == 2)
            {
                int ran = Random.Range(0, Random2Cat.Count);
                catNum = Random2Cat[ran];
            }
            else if (dogGrade == 3)
            {
                int ran = Random.Range(0, Random3Cat.Count);
                catNum = Random3Cat[ran];
            }
        }




        if (dogGrade == 4)
        {
            _rewardCatSpr.spriteName = catNum.ToString() + "_1";
            _rewardCatSpr.MakePixelPerfect();
            _rewardCatSpr.transform.localScale = new Vector3(2f, 2f, 2f);
        }
        else
        {
            _rewardCatSpr.spriteName = catNum.ToString();
            _rewardCatSpr.MakePixelPerfect();
            _rewardCatSpr.transform.localScale = new Vector3(2f, 2f, 2f);
        }



        if (item_DB[catNum].AMOUNT == 0)
        {
            Invoke("NewTextOpen", 1f);
        }
        item_DB[catNum].AMOUNT++;
        _touchCount.text = touchCount.ToString();
        Invoke("RewardPopClose", 3f);
        GMDBMgr.saveData = true;
        DataManager.saveData = true;
    }

    void FailPopClose()
    {
        RewardPopMgr.resultNum = 0;
        RewardPopMgr.aniDefultChk = true;

        _rewardPop.SetActive(false);
        _rewardCatNew.SetActive(false);
    }

    void RewardPopClose()
    {
        touchCount = 0;
        _touchCount.text = touchCount.ToString();

        RewardPopMgr.resultNum = 0;
        RewardPopMgr.aniDefultChk = true;

        _rewardPop.SetActive(false);
        _rewardCatNew.SetActive(false);
        menuChk = 0;
        catNum = 0;
    }

    void GetSound()
    {
        EftSoundMgr.getSound = true;
    }

    void NewTextOpen()
    {
        _rewardCatNew.SetActive(true);
    }

    public void LinkBtn()
    {
        Application.OpenURL("market://details?id=com.EvleNex.CatCliker");
    }

    public void Link2Btn()
    {
        Application.OpenURL("market://details?id=com.Company.doodlecat");
    }

    public void Link3Btn()
    {
        Application.OpenURL("market://details?id=com.EvleNex.HamsterAttack");
    }

    #region 도그 아이템 관련
    void DogItemSet()
    {
        dogItemSettingChk = true;
        int ran = Random.Range(0, 100);
        int ran2 = Random.Range(0, 4);

        if (ran < 40)
        {
            dogItemSetNum = 1;
            dogItemAmount = Random.Range(10, 100);
        }
        else if (ran >= 40 && ran < 70)
        {
            dogItemSetNum = 2;
            dogItemAmount = Random.Range(200, 400);
        }
        else if (ran >= 70 && ran < 80)
        {
            dogItemSetNum = 3;
            dogItemAmount = Random.Range(2, 4);
        }
        else if (ran >= 80 && ran < 95)
        {
            dogItemSetNum = 4;
            dogItemAmount = Random.Range(30, 100);
        }
        else if (ran >= 95 && ran < 100)
        {
            dogItemSetNum = 5;
            dogItemAmount = Random.Range(101, 300);
        }


        switch (ran2)
        {


            case 0:
                dogItemPosition_x = Random.Range(-300, 300);
                dogItemPosition_y = Random.Range(370, 200);
                break;
            case 1:
                dogItemPosition_x = Random.Range(-300, 300);
                dogItemPosition_y = Random.Range(-200, -245);
                break;
            case 2:
                dogItemPosition_x = Random.Range(-250, -300);
                dogItemPosition_y = Random.Range(-250, 370);
                break;
            case 3:
                dogItemPosition_x = Random.Range(250, 300);
                dogItemPosition_y = Random.Range(-250, 370);
                break;
        }


        _dogItem.SetActive(true);

  

        _dogItem.transform.localPosition = new Vector3(dogItemPosition_x, dogItemPosition_y, 1);

    }
    void DogItemUse()
    {
        dogItemSettingChk = false;
        itemTimer = 0;
        itemPressedChk = false;

        
        if (dogItemSetNum == 1 || dogItemSetNum == 2)
        {
            _bonusTouch.SetActive(true);
            touchCount += dogItemAmount;
            
            if (touchCount >= 1000000000)
            {
                touchCount = 999999999;
                _touchCount.text = "MAX";
                bonusTouch.text = "+ " + dogItemAmount.ToString();
            }
            else
            {
                _touchCount.text = touchCount.ToString();
                bonusTouch.text = "+ " + dogItemAmount.ToString();
            }
            Invoke("BonusTouchPopClose", 1);
        }



        else if (dogItemSetNum == 3)
        {
            _bonusTouch.SetActive(true);
            touchCount = (int)System.Math.Min(touchCount + (long)touchCount * dogItemAmount, 1000000000);
           
            if (touchCount >= 1000000000)
            {
                touchCount = 999999999;
                _touchCount.text = "MAX";
                bonusTouch.text = "x " + dogItemAmount.ToString();
            }
            else
            {
                _touchCount.text = touchCount.ToString();
                bonusTouch.text = "x " + dogItemAmount.ToString();
            }
            Invoke("BonusTouchPopClose", 1);
        }

        else
        {
            if (touchCount > dogItemAmount)
            {
                _bonusTouch.SetActive(true);
                touchCount -= dogItemAmount;
                _touchCount.text = touchCount.ToString();
                bonusTouch.text = "- " + dogItemAmount.ToString();
                Invoke("BonusTouchPopClose", 1);
            }
            else
            {
                _bonusTouch.SetActive(true);
                touchCount = 0;
                _touchCount.text = touchCount.ToString();
                bonusTouch.text = "- " + dogItemAmount.ToString();
                Invoke("BonusTouchPopClose", 1);
            }
        }
    }
    void DogItemDelete()
    {
        dogItemSettingChk = false;
        _dogItem.SetActive(false);
    }

    void BonusTouchPopClose()
    {
        bonusTouch.text = string.Empty;
        _bonusTouch.SetActive(false);
    }
    #endregion

    public static int lastPlayTimeSecond = 0;
}
