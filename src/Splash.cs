/*
 * Shows the splash for three seconds, then loads MainMenu; Update holds Time.timeScale at 1, which
 * the scaled delay needs.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour 
{
	void Start() 
	{
		StartCoroutine (Goto_Main_Menu());
		print ("Start");
	}

	IEnumerator Goto_Main_Menu()
	{
		print ("Start 2");
		yield return new WaitForSeconds(3);
		print ("Start 3");
		Application.LoadLevel ("MainMenu");
	}

	void Update()
	{
		Time.timeScale = 1f;


	}
}
