/*
 * Each frame it shows the held counts of items 60 and 70 out of ten, shows a placeholder icon for
 * an empty stack, and shows the make button only while both counts reach ten. A make trades ten of
 * each for one item 77, opens the reward popup and flags both save managers. RewardPopClose runs
 * three seconds later and clears the popup state.
 */
using UnityEngine;

public class CombiSet_6 : MonoBehaviour {
    public UILabel combi1_amount;
    public UILabel combi2_amount;
    public GameObject combi_Use_btn;
    public GameObject _rewardPop;
    public GameObject defaultIcon1;
    public GameObject defaultIcon2;
    public GameObject _NoEnoughPop;
    

    // Use this for initialization
    void Start () {
        combi_Use_btn.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        combi1_amount.text = GM.item_DB[60].AMOUNT.ToString() + " / 10 piece";
        combi2_amount.text = GM.item_DB[70].AMOUNT.ToString() + " / 10 piece";
        if (GM.item_DB[60].AMOUNT != 0)
        {
            defaultIcon1.SetActive(false);
        }
        else
        {
            defaultIcon1.SetActive(true);
        }

        if (GM.item_DB[70].AMOUNT != 0)
        {
            defaultIcon2.SetActive(false);
        }
        else
        {
            defaultIcon2.SetActive(true);
        }

        // CombiMakeBtnOn subtracts without checking the counts, so this visibility test keeps a
        // make from running below ten. For example, counts of 12 and 10 allow one make and leave 2
        // and 0.
        if (GM.item_DB[60].AMOUNT >= 10 && GM.item_DB[70].AMOUNT >= 10)
        {
            combi_Use_btn.SetActive(true);
        }
        else
        {
            combi_Use_btn.SetActive(false);
        }

        if (GM.item_DB[77].AMOUNT > 0)
        {
            this.GetComponent<Animator>().SetBool("ani", true);
        }
    }
    public void CombiMakeBtnOn()
    {
        // It acts only when GM.menuChk is 1. The value becomes 4 here until RewardPopClose resets
        // it, so presses while the popup is open do nothing.
        if (GM.menuChk == 1)
        {
            GM.catNum = 77;
            GM.dogGrade = 4;
            GM.item_DB[77].AMOUNT += 1;
            GM.item_DB[60].AMOUNT -= 10;
            GM.item_DB[70].AMOUNT -= 10;
            RewardPopMgr.resultNum = 1;
            _rewardPop.SetActive(true);
            GM.menuChk = 4;
            Invoke("RewardPopClose", 3f);
            GMDBMgr.saveData = true;
            DataManager.saveData = true;
        }
    }
    void RewardPopClose()
    {
        RewardPopMgr.resultNum = 0;
        RewardPopMgr.aniDefultChk = true;
        _rewardPop.SetActive(false);
        GM.menuChk = 1;
        GM.catNum = 0;
    }
    void NotEnoughPopClose()
    {
        _NoEnoughPop.SetActive(false);
    }
}
