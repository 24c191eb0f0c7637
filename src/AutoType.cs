/*
 * Plays a story of up to five messages, typing each one letter by letter into the Text on this
 * object while clip "sb"+i plays and "storyBg" is turned down. After a message ends or is skipped,
 * Update cross-fades "Image"+i out and "Image"+(i+1) in, and i moves forward. postMessageRead then
 * picks the next message. Once i passes 5, it loads the scene at build index 2. onSkip stops every
 * running coroutine and jumps straight to the fade and the next message.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AutoType : MonoBehaviour {
		public float letterPause = 0.2f;
		/// <summary>
		/// i starts at 1. It names both the audio object "sb"+i and the images, and it rises once
		/// per finished or skipped message, so it is 6 after the fifth.
		/// </summary>
		int i=1;
		public AudioClip sound;
		public string message;
		public string message2;
		public string message3;
		public string message4;
		public string message5;

		public GameObject obj1;
		public GameObject obj2;
		public GameObject skip;

    private bool fadeStart;
		private bool skipPressed;

    // Use this for initialization
	void Start () {

			gameObject.GetComponent<Text>().text = string.Empty;
			StartCoroutine(TypeText());
	}
 
    /// <summary>
    /// Background music drops to a quarter volume while a message types. It returns to full 2.5
    /// seconds after the last letter.
    /// </summary>
    IEnumerator TypeText () {

			GameObject.Find("storyBg").GetComponent<AudioSource>().volume=0.25f;
			GameObject.Find("sb"+i).GetComponent<AudioSource>().Play();
		foreach (char letter in message.ToCharArray()) {
						if (skipPressed) {
							break;
						}
						gameObject.GetComponent<Text>().text += letter;
						yield return new WaitForSeconds(letterPause);
				}
		
		yield return new WaitForSeconds (2.5f);

		GameObject.Find("storyBg").GetComponent<AudioSource>().volume=1f;

		// The fade targets are looked up before i is incremented. For example, at i=1 the fade
		// goes from Image1 to Image2, and i becomes 2.
		if (!skipPressed) {
            fadeStart = true;
            gameObject.GetComponent<Text>().text = string.Empty;

            obj1 = GameObject.Find("Image" + i);
            obj2 = GameObject.Find("Image" + (i + 1));
            i++;

						StartCoroutine (postMessageRead ());
            Debug.Log("letter typing completed");
        }
 	}

		/// <summary>
		/// The message is chosen from i. For example, i==3 loads message3. i==1 never occurs here,
		/// because i is always incremented before this runs.
		/// </summary>
		IEnumerator postMessageRead(){
				if(i==2){ message=message2; }
				if(i==3){ message=message3; }
				if(i==4){ message=message4; }
				if(i==5){ message=message5; }
				yield return new WaitForSeconds (0.1f);
				// skipPressed is cleared before typing restarts. Otherwise the loop in TypeText
				// would break on its first letter.
				if(i<=5){
						gameObject.GetComponent<Text>().text = string.Empty;
						skipPressed=false;
						StartCoroutine (TypeText ());
				}else
				{
					Application.LoadLevel(2);
				}
		}

		/// <summary>
		/// If clip i is no longer playing, clip i-1 is stopped instead. This covers a skip made
		/// after i has already been advanced for the current message.
		/// </summary>
		public void onSkip(){
				GameObject.Find("storyBg").GetComponent<AudioSource>().volume=1f;
				if(GameObject.Find("sb"+i).GetComponent<AudioSource>().isPlaying){
						GameObject.Find("sb"+i).GetComponent<AudioSource>().Stop();
				}else
				{
						GameObject.Find("sb"+(i-1)).GetComponent<AudioSource>().Stop();
				}
				// Stopping every coroutine ends the typing and any pending postMessageRead. The
				// next message is then started only through onWait.
				StopAllCoroutines();
				skipPressed=true;
				skip.SetActive(false);
				gameObject.GetComponent<Text>().text=string.Empty;
        fadeStart = true;
        
        obj1=GameObject.Find("Image"+i);
        obj2=GameObject.Find("Image"+(i+1));
        i=i+1;
				StartCoroutine(onWait());
        
		}

		/// <summary>
		/// The skip button stays hidden while onWait's 2.5-second wait runs. It comes back
		/// afterwards unless i is 5.
		/// </summary>
		private IEnumerator onWait(){
				yield return new WaitForSeconds(2.5f);
				StartCoroutine(postMessageRead());
				if(i!=5){
						skip.SetActive(true);
				}
		}

		/// <summary>
		/// Each frame moves obj1's alpha down and obj2's alpha up by 0.032, so a full fade from 0
		/// takes 32 frames. The RGB is forced to white. The fade stops only when obj2 reaches alpha
		/// 1.
		/// </summary>
		void Update () {
        if (fadeStart) {
            if (obj1!=null) {
            obj1.GetComponent<Image>().color = new Color(1f,1f,1f,obj1.GetComponent<Image>().color.a - 0.032f);
            }
            if (obj2!=null) {
            obj2.GetComponent<Image>().color = new Color(1f,1f,1f,obj2.GetComponent<Image>().color.a + 0.032f);
                if(obj2.GetComponent<Image>().color.a>=1){fadeStart=false;}
            }
        }
    }
}
