using UnityEngine;

/// <summary>
/// Closes the combination panel when another script sets combiCloseChk.
/// </summary>
public class CombiMgr : MonoBehaviour {

    public GameObject _combiPan;
    public static bool combiCloseChk;
    
	// Use this for initialization
	void Start () {
        combiCloseChk = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (combiCloseChk)
        {
            // Cleared before closing so the panel closes once per request.
            combiCloseChk = false;
            PopClose();
        }
    }
    void PopClose(){
        _combiPan.SetActive(false);
    }
}
