/*
 * Keeps one BgSoundController alive across scene loads, and any later copy destroys its own game
 * object in Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {
	private static BgSoundController instance = null;
	public static BgSoundController Instance{
		get { return instance; }
	}

	
	void Awake() {
		
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		
		instance = this;
		DontDestroyOnLoad(this.gameObject);
		
	}
	
}
