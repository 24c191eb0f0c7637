/*
 * Runs a jigsaw in which pieces are offered one at a time and lock into place when dropped on
 * their matching slot. Start pairs the children of setUpObjects and settledObjects by index, and
 * Update checks each pair's collider bounds every frame. A piece's tag holds its state: "1" while
 * offered, "2" once placed, anything else while waiting. After each placement a random waiting
 * piece moves to pPos, and the last placement sends the completion message.
 */
using System;
using System.Collections;
using UnityEngine;

public class JigSaw : MonoBehaviour
{
	private ArrayList settledObjects;

	private ArrayList setUpObjects;

	private int objCounter;

	public string CompleteionCallBack;

	private void Start()
	{
		this.settledObjects = new ArrayList();
		this.setUpObjects = new ArrayList();
		// The count comes from settledObjects, so setUpObjects needs at least as many children, in
		// the same order, for the index pairing to hold.
		for (int i = 0; i < GameObject.Find("settledObjects").transform.childCount; i++)
		{
			GameObject piece = GameObject.Find("setUpObjects").transform.GetChild(i).transform.gameObject;
			this.setUpObjects.Add(piece);
			GameObject settledPiece = GameObject.Find("settledObjects").transform.GetChild(i).transform.gameObject;
			this.settledObjects.Add(settledPiece);
		}
	}

	private void Update()
	{
		for (int i = 0; i < this.setUpObjects.Count; i++)
		{
			GameObject piece = (GameObject)this.setUpObjects[i];
			GameObject settledPiece = (GameObject)this.settledObjects[i];
			// Nothing here tags the first piece, so play begins only once some piece carries tag
			// "1". Setting "2" right away keeps the same overlap from being handled twice.
			if (piece.GetComponent<Collider>().bounds.Intersects(settledPiece.GetComponent<Collider>().bounds) && piece.tag.Equals("1"))
			{
				piece.tag = "2";
				base.StartCoroutine(this.starsAnim(settledPiece));
				this.objCounter++;
				piece.GetComponent<Renderer>().enabled = false;
				settledPiece.GetComponent<Renderer>().enabled = true;
				iTween.PunchScale(settledPiece, iTween.Hash(new object[]
				{
					"x",
					0.2f,
					"y",
					0.2f,
					"time",
					1f
				}));
				piece.SetActive(false);
				// Example with 4 pieces: placements 1 to 3 each offer another piece. The fourth
				// makes objCounter equal Count and sends the message instead.
				if (this.objCounter != this.setUpObjects.Count)
				{
					this.postPieceAdjusting();
				}
				else if (this.CompleteionCallBack != null && !this.CompleteionCallBack.Equals(string.Empty))
				{
					// SendMessage calls the method of that name on this object's components.
					base.gameObject.SendMessage(this.CompleteionCallBack);
				}
			}
		}
	}

	private IEnumerator starsAnim(GameObject obj)
	{
		// Random.Range with ints excludes the top value, so one of SPARKLE1 to SPARKLE4 plays.
		GameObject.Find("SPARKLE" + UnityEngine.Random.Range(1, 5)).GetComponent<AudioSource>().Play();
		GameObject.Find("newStar").transform.position = obj.transform.position;
		GameObject.Find("newStar").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("newStar").GetComponent<ParticleSystem>().Stop();
		yield break;
	}

	private void postPieceAdjusting()
	{
		// Retries until it picks a piece that was not offered yet; Update calls this only while
		// one remains.
		int pieceIndex = UnityEngine.Random.Range(0, this.setUpObjects.Count);
		Debug.Log("random piece is " + pieceIndex);
		GameObject piece = (GameObject)this.setUpObjects[pieceIndex];
		if (!piece.tag.Equals("1") && !piece.tag.Equals("2"))
		{
			piece.tag = "1";
			GameObject.Find("thinkSound").GetComponent<AudioSource>().PlayDelayed(0.5f);
			iTween.MoveTo(piece, iTween.Hash(new object[]
			{
				"x",
				GameObject.Find("pPos").transform.position.x,
				"y",
				GameObject.Find("pPos").transform.position.y,
				"time",
				1f,
				"easeType",
				iTween.EaseType.easeInOutBack
			}));
			iTween.RotateTo(piece, iTween.Hash(new object[]
			{
				"z",
				900,
				"speed",
				220,
				"easeType",
				iTween.EaseType.linear
			}));
		}
		else
		{
			this.postPieceAdjusting();
		}
	}
}
