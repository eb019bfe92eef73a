using UnityEngine;

public class SoundMgr : MonoBehaviour
{
    public AudioClip _titleBgm;
    public AudioClip _ingameBgm;

    public static bool ingameBgmOn;
    public static bool titleBgmOn;
    public static bool bgmStop;

    void Awake()
    {
        // Kept across scene loads so the music and its static flags outlive the title scene.
        DontDestroyOnLoad(gameObject);
    }
    
    void Start()
    {

    }

    void Update()
    {
        // Play requests are not cleared while sound is off. A pending request plays once
        // GM.soundOnChk becomes 0. If both are set, the game music starts last and wins.
        if (GM.soundOnChk == 0)
        {
            if (titleBgmOn)
            {
                TitleSound();
                titleBgmOn = false;
            }
            if (ingameBgmOn)
            {
                IngameSound();
                ingameBgmOn = false;
            }
        }

        // Stop runs whatever the sound setting.
        if (bgmStop)
        {
            bgmStop = false;
            BgmStop();
        }
    }

    void TitleSound()
    {
        GetComponent<AudioSource>().clip = _titleBgm;
        GetComponent<AudioSource>().Play();
    }

    void IngameSound()
    {
        GetComponent<AudioSource>().clip = _ingameBgm;
        GetComponent<AudioSource>().Play();
    }

    void BgmStop()
    {
        GetComponent<AudioSource>().Stop();
    }
}
