// The three scenes of the game, as the editor's scene files would hold them: objects, components
// and wired fields. Missing art is left out; a clip that raises an event is a small component here.
using System;
using UnityEngine;

static class Scenes
{
    public static void Build(int scene)
    {
        if (scene == 0)
            Intro();
        else if (scene == 1)
            Title();
        else
            Game();
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    static UILabel Label(string name, GameObject parent, bool active = true)
    {
        return Obj(name, parent, active).AddComponent<UILabel>();
    }

    static UISprite Sprite(string name, GameObject parent, bool active = true)
    {
        return Obj(name, parent, active).AddComponent<UISprite>();
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static Button Button(string name, GameObject parent, Action onClick)
    {
        Button button = Obj(name, parent).AddComponent<Button>();
        button.onClick = onClick;
        return button;
    }

    static void UiRoot()
    {
        GameObject root = Obj("UIRoot");
        FadeEffect fade = root.AddComponent<FadeEffect>();
        fade._uiRoot = root;
        fade._fadeoutBlack = Obj("FadeOutBlack", root, false);
        fade._fadeoutWhite = Obj("FadeOutWhite", root, false);
        fade._fadeinBlack = Obj("FadeInBlack", root, false);
        fade._fadeinWhite = Obj("FadeInWhite", root, false);
    }

    static void Intro()
    {
        GameObject logo = Obj("CI");
        logo.AddComponent<CiTrance>();
        logo.AddComponent<AudioSource>();
        logo.AddComponent<CiSound>()._catSound = Clip("ci_sound");
        Clips logoClip = logo.AddComponent<Clips>();
        logoClip.onShow = "CiSoundPlay";
        UiRoot();

        GameObject sound = Obj("SoundMgr");
        sound.AddComponent<AudioSource>();
        SoundMgr soundMgr = sound.AddComponent<SoundMgr>();
        soundMgr._titleBgm = Clip("title_bgm");
        soundMgr._ingameBgm = Clip("ingame_bgm");
        GameObject effects = Obj("EftSoundMgr");
        effects.AddComponent<AudioSource>();
        EftSoundMgr eftSoundMgr = effects.AddComponent<EftSoundMgr>();
        eftSoundMgr._hitEft = Clip("hit");
        eftSoundMgr._getEft = Clip("get");
        eftSoundMgr._cameraEft = Clip("camera");

        Obj("DataManager").AddComponent<DataManager>();
        Obj("ItemParse_Monster").AddComponent<ItemParse_Monster>();
    }

    static void Title()
    {
        TitleTrance title = Obj("TitleTrance").AddComponent<TitleTrance>();
        title._bg1 = Obj("Bg1");
        Button("Prolog1", title._bg1, title.Prolog1);
        title._bg2 = Obj("Bg2", null, false);
        Button("Prolog2", title._bg2, title.Prolog2);
        UiRoot();
    }

    static void Game()
    {
        Obj("GMDBMgr").AddComponent<GMDBMgr>();
        GM gm = Obj("GM").AddComponent<GM>();
        gm._touchCount = Label("TouchCount", null);
        gm.timeText = Label("TimeText", null);
        Button("Touch", null, gm.TouchScreen);
        Button("Finish", null, gm.FinishBtn);
        Button("Album", null, gm.AlbumBtn);
        Button("Combi", null, gm.CombiBtn);
        Button("Save", null, gm.SaveBtn);
        Button("Option", null, gm.OptionOpenBtn);
        Button("DoubleAds", null, gm.DoubleAdsBtn);
        Button("Link1", null, gm.LinkBtn);
        Button("Link2", null, gm.Link2Btn);
        Button("Link3", null, gm.Link3Btn);
        gm._talkPop1 = Obj("TalkPop1", null, false);
        gm._talkPop2 = Obj("TalkPop2", null, false);
        gm.bonusTouch = Label("BonusTouch", null, false);
        gm._bonusTouch = gm.bonusTouch.gameObject;
        gm._autoObj = Obj("AutoObj", null, false);
        gm._savePop = Obj("SavePop", null, false);

        gm._optionPop = Obj("OptionPop", null, false);
        Button("SoundOn", gm._optionPop, gm.SoundOn);
        Button("SoundOff", gm._optionPop, gm.SoundOff);
        Button("OptionClose", gm._optionPop, gm.OptionClose);
        gm._QuitPop = Obj("QuitPop", null, false);
        Button("QuitYes", gm._QuitPop, gm.QuitYes);
        Button("QuitNo", gm._QuitPop, gm.QuitNo);

        GameObject rewardPop = gm._rewardPop = Obj("RewardPop", null, false);
        RewardPopMgr rewardPopMgr = rewardPop.AddComponent<RewardPopMgr>();
        rewardPop.AddComponent<Animator>();
        gm._rewardCatSpr = rewardPopMgr.icon = Sprite("Icon", rewardPop);
        gm._rewardCatNew = Obj("New", rewardPop, false);
        GameObject failPop = rewardPopMgr._failPop = Obj("FailPop", rewardPop, false);
        gm._hintNum = Label("Hint", failPop);
        Button("FailClose", failPop, rewardPopMgr.FailPopClose);
        Button("UnityAd", failPop, gm.FailBtn);
        Button("AdColonyAd", failPop, rewardPopMgr.AdsSuccesBtn);
        Clips rewardClips = rewardPop.AddComponent<Clips>();
        rewardClips.onShow = "ResultPop";
        rewardClips.failPop = failPop;

        GameObject dog = gm._dogItem = Obj("DogItem", null, false);
        dog.tag = "Item";
        dog.AddComponent<Collider>();
        DogItemMgr dogItemMgr = dog.AddComponent<DogItemMgr>();
        dogItemMgr._image = Sprite("Icon", dog);
        dogItemMgr._amount = Label("Amount", dog);
        dog.AddComponent<Button>().onPress = pressed =>
        {
            if (pressed)
                dogItemMgr.OnPressed();
            else
                dogItemMgr.RelesedBtn();
        };
        GameObject cell = Obj("Cell");
        cell.AddComponent<CellMgr>();
        cell.AddComponent<Animator>();
        cell.AddComponent<Collider>();
        cell.AddComponent<Clips>();

        GameObject combination = Obj("Combination");
        CombiMgr combiMgr = combination.AddComponent<CombiMgr>();
        gm._combiPop = combiMgr._combiPan = Obj("CombiPanel", combination, false);
        Button("Back", gm._combiPop, gm.BackBtn);
        for (int n = 1; n <= 10; n++)
        {
            GameObject slot = Obj("Combi" + n, gm._combiPop);
            slot.AddComponent<Animator>();
            dynamic set = slot.AddComponent(Type.GetType("CombiSet_" + n + ", Assembly-CSharp"));
            set.combi1_amount = Label("Amount1", slot);
            set.defaultIcon1 = Obj("Icon1", slot);
            set.combi2_amount = Label("Amount2", slot);
            set.defaultIcon2 = Obj("Icon2", slot);
            set.combi_Use_btn = Button("Make" + n, slot, () => set.CombiMakeBtnOn()).gameObject;
            set._rewardPop = rewardPop;
        }

        GameObject album = Obj("Album");
        AlbumMgr albumMgr = album.AddComponent<AlbumMgr>();
        GameObject albumPanel = albumMgr._albumPan = Obj("AlbumPanel", album, false);
        Button("Back", albumPanel, gm.BackBtn);
        albumMgr._grid = Obj("Grid", albumPanel);
        GameObject card = albumMgr._itemPrefab = Obj("Card", albumPanel, false);
        ItemScript itemScript = card.AddComponent<ItemScript>();
        card.AddComponent<Animator>();
        itemScript.m_sprIcon = Sprite("Img1", card);
        itemScript.m_sprIcon2 = Sprite("Img2", card, false);
        itemScript.m_sprIcon3 = Sprite("Img3", card, false);
        itemScript._dogImg1 = itemScript.m_sprIcon.gameObject;
        itemScript._dogImg2 = itemScript.m_sprIcon2.gameObject;
        itemScript._dogImg3 = itemScript.m_sprIcon3.gameObject;
        itemScript.m_amountText = Label("Amount", card);
        itemScript.m_NumText = Label("Num", card);
        itemScript._star1 = Obj("Star1", card, false);
        itemScript._star2 = Obj("Star2", card, false);
        itemScript._star3 = Obj("Star3", card, false);
        itemScript._star4 = Obj("Star4", card, false);
        GameObject detail = albumMgr._catDetailPop = Obj("DetailPop", albumPanel, false);
        CatDetail catDetail = detail.AddComponent<CatDetail>();
        catDetail._catSpr = Sprite("Icon", detail);
        catDetail._catText = Label("Text", detail);
    }
}

// NGUI's UIButton: OnClick calls the method it is wired to; OnPress reports a press and its release.
class Button : MonoBehaviour
{
    /// <summary>
    /// A single Action is wired here, where NGUI's UIButton keeps a list of EventDelegates in its
    /// onClick.
    /// </summary>
    public Action onClick;
    public Action<bool> onPress;

    void OnClick() { onClick?.Invoke(); }
    void OnPress(bool pressed) { onPress?.Invoke(pressed); }
}

// What the animation clips would raise: a message a moment after the object shows, the reward
// popup's result (2 shows the fail popup, 1 plays the get sound), and the end of the cell's eat
// and cry clips (CellIdleAni).
class Clips : MonoBehaviour
{
    public string onShow;
    public GameObject failPop;
    int result;
    bool playing;

    void OnEnable()
    {
        if (onShow != null)
            Invoke("Shown", 0.5f);
    }

    void Shown()
    {
        if (gameObject.activeInHierarchy)
            gameObject.SendMessage(onShow);
    }

    void Update()
    {
        Animator animator = GetComponent<Animator>();
        if (failPop != null && animator.GetInteger("result") != result)
        {
            result = animator.GetInteger("result");
            failPop.SetActive(result == 2);
            if (result == 1)
                gameObject.SendMessage("GetSound");
        }
        if (failPop == null && animator != null && !playing && (animator.GetBool("eat") || animator.GetBool("cry")))
        {
            playing = true;
            Invoke("ClipEnd", 1f);
        }
    }

    void ClipEnd()
    {
        playing = false;
        gameObject.SendMessage("CellIdleAni");
    }
}
