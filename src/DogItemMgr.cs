/*
 * Each frame it copies GM.dogItemSetNum into the item button. Values 1 to 5 pick sprite item_1 to
 * item_5, call MakePixelPerfect and show GM.dogItemAmount, and any other value leaves the last
 * display as it was. Pressing the button sets GM.itemPressedChk and releasing it clears the flag.
 */
using UnityEngine;

public class DogItemMgr : MonoBehaviour {

    public UISprite _image;
    public UILabel _amount;
    
	void Start () {
	    
	}
	
	
	void Update () {
		if(GM.dogItemSetNum == 1)
        {
            _image.spriteName = "item_1";
            _image.MakePixelPerfect();
            _amount.text = GM.dogItemAmount.ToString();
        }
        if (GM.dogItemSetNum == 2)
        {
            _image.spriteName = "item_2";
            _image.MakePixelPerfect();
            _amount.text = GM.dogItemAmount.ToString();
        }
        if (GM.dogItemSetNum == 3)
        {
            _image.spriteName = "item_3";
            _image.MakePixelPerfect();
            _amount.text = GM.dogItemAmount.ToString();
        }
        if (GM.dogItemSetNum == 4)
        {
            _image.spriteName = "item_4";
            _image.MakePixelPerfect();
            // Kind 4 is the only kind shown with a leading minus, so an amount of 3 reads "- 3".
            _amount.text = "- " + GM.dogItemAmount.ToString();
        }
        if (GM.dogItemSetNum == 5)
        {
            _image.spriteName = "item_5";
            _image.MakePixelPerfect();
            _amount.text = GM.dogItemAmount.ToString();
        }
    }
    public void OnPressed()
    {
        GM.itemPressedChk = true;
    }
    public void RelesedBtn()
    {
        GM.itemPressedChk = false;
    }
}
