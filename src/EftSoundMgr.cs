/*
 * Plays one-shot effect clips when other scripts set the static hitSound, getSound or cameraSound
 * flags. The object persists across scene loads and checks the flags each frame.
 */
using UnityEngine;

public class EftSoundMgr : MonoBehaviour {

    public AudioClip _hitEft;
    public AudioClip _getEft;
    public AudioClip _cameraEft;

    public static bool hitSound;
    public static bool getSound;
    public static bool cameraSound;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The flags are consumed only while GM.soundOnChk is 0. Otherwise they stay set and the
		// sound plays once the value returns to 0.
		if(GM.soundOnChk == 0)
        {
            if (hitSound)
            {
                Hit();
                hitSound = false;
            }
            if (getSound)
            {
                getSound = false;
                Get();
            }
            if (cameraSound)
            {
                cameraSound = false;
                Camera();
            }
        }
    }
    void Hit()
    {

        GetComponent<AudioSource>().PlayOneShot(_hitEft);
    }

    void Get()
    {
        GetComponent<AudioSource>().PlayOneShot(_getEft);
    }
    void Camera()
    {
        GetComponent<AudioSource>().PlayOneShot(_cameraEft);
    }

}
