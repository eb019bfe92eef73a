/*
 * Serializable struct of saved counters, flags and an ad timer.
 */
using UnityEngine;

//세이브
[System.Serializable]
public struct SaveInfo
{
    public int save_Count;
    public int save_First;
    public int save_SoundOnChk;

    public int save_AdsCount;
    public float save_AdsTimer;
}
