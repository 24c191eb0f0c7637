using UnityEngine;

/// <summary>
/// Keeps the level chosen in Level_Selection for GamePlay across scene loads. No scene object
/// creates it: the first use makes it and keeps it on load.
/// </summary>
public class GameManager : MonoBehaviour {
	private static GameManager instance = null;
	public static GameManager Instance{
		get {
			if (instance == null) {
				GameObject go = new GameObject("GameManager");
				instance = go.AddComponent<GameManager>();
				DontDestroyOnLoad(go);
			}
			return instance;
		}
	}

	public int selected_Level;
}
