/*
 * When an object tagged Item enters this trigger, it is hidden and the Animator is set to eat or
 * cry, chosen by the static GM.dogItemSetNum; GM.dogItemUseChk is then raised for other code.
 * CellIdleAni sets the three Animator bools back to idle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CellMgr : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().tag == "Item")
        {
            // Kinds 1 to 3 set eat. Any other value, such as 0, 4 or 5, sets cry. Both branches
            // consume the item and raise the used flag.
            if(GM.dogItemSetNum == 1 || GM.dogItemSetNum == 2 || GM.dogItemSetNum == 3)
            {
                other.gameObject.SetActive(false);
                this.GetComponent<Animator>().SetBool("eat", true);
                this.GetComponent<Animator>().SetBool("idle", false);
                this.GetComponent<Animator>().SetBool("cry", false);
                GM.dogItemUseChk = true;
            }
            else
            {
                other.gameObject.SetActive(false);
                this.GetComponent<Animator>().SetBool("eat", false);
                this.GetComponent<Animator>().SetBool("idle", false);
                this.GetComponent<Animator>().SetBool("cry", true);
                GM.dogItemUseChk = true;
            }
        }
    }
    void CellIdleAni()
    {
        this.GetComponent<Animator>().SetBool("idle", true);
        this.GetComponent<Animator>().SetBool("eat", false);
        this.GetComponent<Animator>().SetBool("cry", false);
    }
}
