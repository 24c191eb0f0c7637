// Stand-in for the first-person player of an outside asset (FPSPlayer): only the hit points
// that Player_health reads and lowers.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100f;
}
