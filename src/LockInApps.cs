/*
 * On its first Start, sets a fixed group of car and level flags to true in PlayerPrefsX, then
 * records that this has run so that later starts skip all the writes.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // A missing isFirstTime key reads as false, so the block runs when the key is absent or
        // false.
        if (!PlayerPrefsX.GetBool("isFirstTime", false))
        {
            PlayerPrefsX.SetBool("car2", true);
            PlayerPrefsX.SetBool("car3", true);
            PlayerPrefsX.SetBool("car4", true);
            PlayerPrefsX.SetBool("level1", true);
            PlayerPrefsX.SetBool("level2", true);
            PlayerPrefsX.SetBool("level3", true);
            PlayerPrefsX.SetBool("level4", true);
            PlayerPrefsX.SetBool("level5", true);
            PlayerPrefsX.SetBool("level6", true);
            PlayerPrefsX.SetBool("level7", true);
            PlayerPrefsX.SetBool("level8", true);
            PlayerPrefsX.SetBool("level9", true);
            PlayerPrefsX.SetBool("level10", true);
            PlayerPrefsX.SetBool("level11", true);
            PlayerPrefsX.SetBool("level12", true);
            // This is written after all the other flags. Once it is stored as true, every later
            // Start skips this block.
            PlayerPrefsX.SetBool("isFirstTime", true);
        }


	}
}
