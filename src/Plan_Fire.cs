/*
 * Spawns one Bullet at spawnpoint whenever a once-a-second coroutine re-arms the fire flag, which
 * Update then clears.
 */
using UnityEngine;
using System.Collections;

public class Plan_Fire : MonoBehaviour
{
		public GameObject spawnpoint;
		public Rigidbody Bullet;
		private int coolTime;
		private	bool	fire	=	true;
		private	void Start()
		{
				StartCoroutine (CoolDown ());
		}

		private	void	Update()
		{
		
				//spawn object
				if	(fire)
				{
						Instantiate(Bullet, spawnpoint.transform.position, transform.rotation);
						fire	=	false;
				}

		}

	IEnumerator CoolDown ()
		{
			// coolTime is never changed here, so it stays 0 and this test passes every second.
			if	(	coolTime	%	3	==	0)
				fire	=	true;
				yield	return	new WaitForSeconds(1);
				StartCoroutine (CoolDown ());
		}
}
