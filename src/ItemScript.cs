/*
 * Shows one album card from an ItemInfo. SetInfo copies the record's fields into public fields,
 * then picks sprites, star markers and dog images by amount and grade, and fills the labels.
 * OnClick reuses those copied fields: it passes the card's id and texts to CatDetail and raises
 * AlbumMgr's flag to open the detail popup.
 */
using UnityEngine;

[System.Serializable]
public class ItemScript : MonoBehaviour
{
    public UISprite m_sprIcon;
    public UISprite m_sprIcon2;
    public UISprite m_sprIcon3;

    public UILabel m_amountText;

    public UILabel m_NumText;

    public int catAmount;
    public int catId;
    public int catCount;

    public ItemInfo m_Item;
    public string korText;
    public string engText;

    public GameObject _star1;
    public GameObject _star2;
    public GameObject _star3;
    public GameObject _star4;

    public GameObject _dogImg1;
    public GameObject _dogImg2;
    public GameObject _dogImg3;

    void Start()
    {

    }
    
    void Update()
    {

    }

    public void SetInfo(ItemInfo itemInfo)
    {
        m_Item = itemInfo;
        catAmount = m_Item.AMOUNT;
        catId = m_Item.ID;
        korText = m_Item.TEXT;
        engText = m_Item.ENG;
        catCount = m_Item.COUNT;

        // An amount of zero shows the placeholder sprite "999" and skips the grade branches, so
        // stars and dog images keep their earlier state.
        if (catAmount == 0)
        {
            m_sprIcon.spriteName = "999";
            m_sprIcon.MakePixelPerfect();
        }
        
        else if(m_Item.GRADE == 1)
        {
            _dogImg1.SetActive(true);
            _dogImg2.SetActive(false);
            _dogImg3.SetActive(false);

            m_sprIcon.spriteName = catId.ToString();
            m_sprIcon.MakePixelPerfect();

            _star1.SetActive(true);
            _star2.SetActive(false);
            _star3.SetActive(false);
            _star4.SetActive(false);
        }
        else if(m_Item.GRADE == 2)
        {
            _dogImg1.SetActive(true);
            _dogImg2.SetActive(false);
            _dogImg3.SetActive(false);

            m_sprIcon.spriteName = catId.ToString();
            m_sprIcon.MakePixelPerfect();

            _star1.SetActive(false);
            _star2.SetActive(true);
            _star3.SetActive(false);
            _star4.SetActive(false);
        }
        else if (m_Item.GRADE == 3)
        {
            _dogImg1.SetActive(true);
            _dogImg2.SetActive(false);
            _dogImg3.SetActive(false);

            m_sprIcon.spriteName = catId.ToString();
            m_sprIcon.MakePixelPerfect();

            _star1.SetActive(false);
            _star2.SetActive(false);
            _star3.SetActive(true);
            _star4.SetActive(false);
        }
        else
        {
            _dogImg1.SetActive(true);
            _dogImg2.SetActive(true);
            _dogImg3.SetActive(true);

            _star1.SetActive(false);
            _star2.SetActive(false);
            _star3.SetActive(false);
            _star4.SetActive(true);

            m_sprIcon.spriteName = catId.ToString() + "_1";
            m_sprIcon.MakePixelPerfect();

            m_sprIcon2.spriteName = catId.ToString() + "_2";
            m_sprIcon2.MakePixelPerfect();

            m_sprIcon3.spriteName = catId.ToString() + "_3";
            m_sprIcon3.MakePixelPerfect();

            GetComponent<Animator>().SetBool("ani", true);
        }

        // Labels are written only for owned cards. When the count is 0 the number label is not
        // touched and keeps whatever text it had.
        if(catAmount > 0)
        {
            if(catCount != 0)
            {
                m_NumText.text = "No."+m_Item.COUNT.ToString();
                m_amountText.text = m_Item.AMOUNT.ToString()+" piece";
            }
            else
            {
                m_amountText.text = m_Item.AMOUNT.ToString() + " piece";
            }
        }
    }

    void OnClick()
    {
        // A menuChk of 6 blocks the popup, and cards with zero amount never open it.
        if(GM.menuChk != 6)
        {
            if(catAmount > 0)
            {
                AlbumMgr.catDetailPopOpenChk = true;
                CatDetail.catNum = catId;
                CatDetail.korText = korText;
                CatDetail.engText = engText;
            }
        }
    }
}
