using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    
	
    }
	
    // Update is called once per frame
    void Update()
    {
		// Any timeScale set elsewhere is overwritten here every frame.
		Time.timeScale = 1f;	
    }
}
