/*
 * Runs a timed scene change. After 2.5 seconds it raises FadeEffect.fadeOut_white once, and after
 * 5 seconds it loads build index 1. Setting start_fade then stops both timers, so the load is
 * asked for only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CiTrance : MonoBehaviour {

    private float timer;
    private float timer2;
    private bool start_fade;
    private bool start2_fade;

	// Use this for initialization
	void Start () {
        start2_fade = false;
        start_fade = false;
        timer = 0;
        timer2 = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(start_fade == false)
        {
            timer += Time.deltaTime;
            if(start2_fade == false)
            {
                timer2 += Time.deltaTime;
                if(timer2 > 2.5f)
                {
                    start2_fade = true;
                    FadeEffect.fadeOut_white = true;
                }
            }
            if(timer > 5f)
            {
                timer = 0;
                SceneManager.LoadScene(1);
                start_fade = true;
            }
        }
        
    }

}
