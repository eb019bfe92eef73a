/*
 * Keeps a few GM statics across sessions as one JSON string in PlayerPrefs. The object survives
 * scene loads and reads the saved values when it is enabled. It writes them whenever another
 * script sets the static saveData flag, which is checked once per frame, and writes again when it
 * is disabled.
 */
using UnityEngine;


using System;

public class DataManager : MonoBehaviour {
    public static bool saveData;

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void OnEnable()
    {
        if (PlayerPrefs.HasKey("MemStr3"))
        {
            string strValue = PlayerPrefs.GetString("MemStr3");

            SaveInfo m_loadedInfo;
            try
            {
                m_loadedInfo = JsonUtility.FromJson<SaveInfo>(strValue);
            }
            catch (ArgumentException)
            {
                // If the saved text cannot be parsed, the GM values are left as they were instead
                // of the load failing.
                return;
            }

            GM.touchCount = m_loadedInfo.save_Count;
            GM.first = m_loadedInfo.save_First;
            GM.soundOnChk = m_loadedInfo.save_SoundOnChk;
            // GM.lastPlayTimeSecond is stored in save_AdsCount and GM.unityAdsTime in
            // save_AdsTimer. SaveData and OnDisable use the same pairing, so each value comes back
            // to the field it was saved from.
            GM.lastPlayTimeSecond = m_loadedInfo.save_AdsCount;
            GM.unityAdsTime = m_loadedInfo.save_AdsTimer;
        }


    }

    void Start()
    {

    }


    // Update is called once per frame
    void Update()
    {
        if (saveData)
        {
            SaveData();
            saveData = false;
        }
    }

    void SaveData()
    {
        SaveInfo m_saveInfo = new SaveInfo();
        m_saveInfo.save_Count = GM.touchCount;
        m_saveInfo.save_First = 1;
        m_saveInfo.save_SoundOnChk = GM.soundOnChk;
        m_saveInfo.save_AdsTimer = GM.unityAdsTime;
        m_saveInfo.save_AdsCount = GM.lastPlayTimeSecond;

        string m_infoStr = JsonUtility.ToJson(m_saveInfo);

        PlayerPrefs.SetString("MemStr3", m_infoStr);
        PlayerPrefs.Save();

    }

    void OnDisable()
    {
        SaveInfo m_saveInfo = new SaveInfo();
        m_saveInfo.save_Count = GM.touchCount;
        m_saveInfo.save_First = 1;
        m_saveInfo.save_SoundOnChk = GM.soundOnChk;
        m_saveInfo.save_AdsTimer = GM.unityAdsTime;
        m_saveInfo.save_AdsCount = GM.lastPlayTimeSecond;

        string m_infoStr = JsonUtility.ToJson(m_saveInfo);

        PlayerPrefs.SetString("MemStr3", m_infoStr);
        PlayerPrefs.Save();
    }
}
