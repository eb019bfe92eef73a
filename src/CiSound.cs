using UnityEngine;

/// <summary>
/// Plays the assigned clip on this object's AudioSource when CiSoundPlay is called.
/// </summary>
public class CiSound : MonoBehaviour {

    public AudioClip _catSound;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void CiSoundPlay()
    {
        GetComponent<AudioSource>().clip = _catSound;
        GetComponent<AudioSource>().Play();
    }
}
