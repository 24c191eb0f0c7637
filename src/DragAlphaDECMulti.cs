/*
 * Lets the player drag this object and, while the rectSpr sprite sits over any of up to nine mark
 * sprites, fades that mark out one step per drag frame until it is finished. Pressing saves the
 * object's position and hides the cursor. Each drag frame moves the object under the pointer,
 * tests the nine marks in order and then raises ActionMoveEvent. Releasing puts the object back at
 * the saved position and shows the cursor again. A finished mark is flagged and reported to
 * targetObject through SendMessage, and fading marks 1 to 4 also pushes the object named
 * "statusBar" upward.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, and
/// RequireComponent ensures this object has one.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragAlphaDECMulti : MonoBehaviour
{
	/// <summary>
	/// Every hit test reads this sprite's world position, so it must be assigned whenever any mark
	/// is set; the fade sparkles are also moved to it.
	/// </summary>
	public tk2dSprite rectSpr;

	/// <summary>
	/// Name of the method sent to targetObject each time a mark finishes; an empty string turns the
	/// message off.
	/// </summary>
	public string actionName;

	/// <summary>
	/// Every press overwrites this with the current position and every release moves the object
	/// back to it, so a value set in the inspector does not last past the first press.
	/// </summary>
	public Vector3 setPosOnUP;

	/// <summary>
	/// Amount added to a mark's fade on each drag frame spent over it. With 0.01 the alpha drops by
	/// 0.01 per frame, and a mark needs about a hundred such frames before its fade passes 1 and it
	/// finishes. At zero a fade would never progress.
	/// </summary>
	public float decreasingVal = 0.01f; 

	/// <summary>
	/// Marks 1 to 9; any of them may be left null, and its test is then skipped.
	/// </summary>
	public tk2dSprite spr1;

	public tk2dSprite spr2;

	public tk2dSprite spr3;

	public tk2dSprite spr4;

	public tk2dSprite spr5;

	public tk2dSprite spr6;

	public tk2dSprite spr7;

	public tk2dSprite spr8;

	public tk2dSprite spr9;

	public bool toolAnimation;

	/// <summary>
	/// Loops while a mark is fading and is stopped when any mark finishes or on release.
	/// </summary>
	public AudioSource sound;

	/// <summary>
	/// This and stars2 are only played when mark 8 or 9 finishes.
	/// </summary>
	public ParticleSystem stars;

	public ParticleSystem stars2;

	/// <summary>
	/// Only mark 1 starts these sparkles, and they follow rectSpr while it fades.
	/// </summary>
	public ParticleSystem starsOnAlphaDecrease;

	/// <summary>
	/// Receives the SendMessage call for each finished mark; when sendObj is true, the finished
	/// mark's sprite is passed as the argument.
	/// </summary>
	public GameObject targetObject;

	public AudioSource redspots;

	public bool sendObj;

	/// <summary>
	/// Set once a mark has finished. Nothing in this class clears these flags, so a finished mark
	/// is skipped by every later test.
	/// </summary>
	private bool chk1;

	private bool chk2;

	private bool chk3;

	private bool chk4;

	private bool chk5;

	private bool chk6;

	private bool chk7;

	private bool chk8;

	private bool chk9;

	/// <summary>
	/// Fade progress of each mark; the sprite is drawn with alpha 1 minus this value. It starts at
	/// 0 (opaque) and is clamped to 1 when the mark finishes.
	/// </summary>
	private float alphaVar1;

	private float alphaVar2;

	private float alphaVar3;

	private float alphaVar4;

	private float alphaVar5;

	private float alphaVar6;

	private float alphaVar7;

	private float alphaVar8;

	private float alphaVar9;

	/// <summary>
	/// True while this script has started starsOnAlphaDecrease, so Play is issued once per entry
	/// and Stop only when they are running.
	/// </summary>
	private bool isStartParticle;

	private float statusBarVar;

	/// <summary>
	/// Its z is the depth for both ScreenToWorldPoint calls. Because press and drag use the same
	/// depth, the offset stays valid for the whole drag.
	/// </summary>
	private Vector3 screenPoint;

	/// <summary>
	/// Object position minus pointer world position at press. Adding it back while dragging keeps
	/// the grabbed point under the pointer: with the object at (2,1) and the pointer at (1.5,1),
	/// offset is (0.5,0), so a pointer at (3,2) puts the object at (3.5,2).
	/// </summary>
	private Vector3 offset;

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private void OnMouseDown()
	{
		// Draws the dragged object above its neighbours; OnMouseUp restores order 10.
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 20;
		if (stars != null)
		{
			// Order 200 keeps the particles in front of the raised object.
			stars.transform.GetComponent<Renderer>().sortingOrder = 200;
		}
		if (stars2 != null)
		{
			stars2.transform.GetComponent<Renderer>().sortingOrder = 200;
		}
		this.offset = gameObject.transform.position - UnityEngine.Camera.main.ScreenToWorldPoint(new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, this.screenPoint.z));
		UnityEngine.Cursor.visible = false;
		// Saved here so that OnMouseUp can return the object to where the drag began.
		this.setPosOnUP = gameObject.transform.position;
		// Raised last, after the offset and the return position have been stored.
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(UnityEngine.Input.mousePosition.x, UnityEngine.Input.mousePosition.y, this.screenPoint.z);
		// The object is moved before the tests, so each test reads rectSpr's position after this
		// frame's move.
		Vector3 curPosition = UnityEngine.Camera.main.ScreenToWorldPoint(curScreenPoint) + this.offset;
		base.transform.position = curPosition;
		if (this.spr1 != null)
		{
			// The hit test for each mark uses the position of rectSpr, not this tool. The box
			// is the mark's position plus half of its local bounds min and max, so it is half the
			// size of the sprite.
			if (this.rectSpr.transform.position.x > this.spr1.transform.position.x + this.spr1.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr1.transform.position.y + this.spr1.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr1.transform.position.x + this.spr1.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr1.transform.position.y + this.spr1.GetBounds().max.y / 2f && !this.chk1)
			{
				Debug.Log("frstSprite0");
				// A fade above 1 means the steps are used up, so this frame finishes the mark: it
				// flags it, stops the sound and sparkles, clamps the fade and notifies
				// targetObject. The colour is not rewritten here, so the sprite keeps the alpha
				// from its last step.
				if (this.alphaVar1 > 1f)
				{
					this.chk1 = true;
					if (this.sound != null)
					{
						this.sound.Stop();
					}
					this.isStartParticle = false;
					if (this.starsOnAlphaDecrease != null)
					{
						this.starsOnAlphaDecrease.Stop();
					}
					if (gameObject.transform.name == "pimplePin")
					{
						this.redspots.Play();
					}
					this.alphaVar1 = 1f;
					// The message goes out only when targetObject is set and actionName is not
					// empty.
					if (this.targetObject && !this.actionName.Equals(string.Empty))
					{
						if (!this.sendObj)
						{
							this.targetObject.SendMessage(this.actionName);
						}
						else
						{
							this.targetObject.SendMessage(this.actionName, this.spr1);
						}
					}
				}
				else
				{
					// 0.5375 / (1 / decreasingVal) equals 0.5375 × decreasingVal. With 0.01, each
					// step raises the bar by 0.005375 for "pimplePin" and by 0.0215 otherwise, so
					// about a hundred steps move it roughly 2.15 units. A GameObject named
					// "statusBar" must exist in the scene.
					if (gameObject.transform.name == "pimplePin")
					{
						GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 0.5375f / (1f / decreasingVal));
					}
					else
					{
						GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 2.15f / (1f / decreasingVal));
					}
					// The alpha is written after this increment, so with 0.01 the first step
					// already shows alpha 0.99.
					this.alphaVar1 += decreasingVal;
					if (this.sound != null && !this.sound.isPlaying)
					{
						this.sound.Play();
					}
					Debug.Log("frstSprite");
					// The flag stops Play from restarting the sparkles on every frame spent over
					// the mark.
					if (this.starsOnAlphaDecrease != null && !this.isStartParticle)
					{
						this.isStartParticle = true;
						this.starsOnAlphaDecrease.Play();
					}
					if (this.starsOnAlphaDecrease != null)
					{
						this.starsOnAlphaDecrease.transform.position = this.rectSpr.transform.position;
					}
					this.spr1.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar1);
					// For an object named "pimplePin", the mark finishes after its first fade
					// step: it is flagged and reported at once, so it dims by only one step. Marks
					// 2 to 4 do the same.
					if (gameObject.transform.name == "pimplePin")
					{
						this.redspots.Play();
						this.chk1 = true;
						if (this.targetObject && !this.actionName.Equals(string.Empty))
						{
							if (!this.sendObj)
							{
								this.targetObject.SendMessage(this.actionName);
							}
							else
							{
								this.targetObject.SendMessage(this.actionName, this.spr1);
							}
						}
					}
				}
			}
		}
		// Leaving mark 1's box stops the sparkles, because only mark 1 starts them. The chk1 flag
		// is not checked here, so they also stop after mark 1 has finished.
		if (this.spr1 != null && (!(this.rectSpr.transform.position.x > this.spr1.transform.position.x + this.spr1.GetBounds().min.x / 2f) || !(this.rectSpr.transform.position.y > this.spr1.transform.position.y + this.spr1.GetBounds().min.y / 2f) || !(this.rectSpr.transform.position.x < this.spr1.transform.position.x + this.spr1.GetBounds().max.x / 2f) || !(this.rectSpr.transform.position.y < this.spr1.transform.position.y + this.spr1.GetBounds().max.y / 2f)) && this.isStartParticle)
		{
			this.isStartParticle = false;
			this.starsOnAlphaDecrease.Stop();
		}
		// Marks 2 to 4 repeat mark 1's steps without the log lines or the sparkles.
		if (this.spr2 != null && this.rectSpr.transform.position.x > this.spr2.transform.position.x + this.spr2.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr2.transform.position.y + this.spr2.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr2.transform.position.x + this.spr2.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr2.transform.position.y + this.spr2.GetBounds().max.y / 2f && !this.chk2)
		{
			if (this.alphaVar2 > 1f)
			{
				this.chk2 = true;
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				this.alphaVar2 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr2);
					}
				}
			}
			else
			{
				if (gameObject.transform.name == "pimplePin")
				{
					GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 0.5375f / (1f / decreasingVal));
				}
				else
				{
					GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 2.15f / (1f / decreasingVal));
				}
				// Same step as mark 1: the fade advances by decreasingVal, the statusBar has
				// already moved, and the colour below shows alpha 1 minus the new value.
				this.alphaVar2 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr2.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar2);
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
					this.chk2 = true;
					if (this.targetObject && !this.actionName.Equals(string.Empty))
					{
						if (!this.sendObj)
						{
							this.targetObject.SendMessage(this.actionName);
						}
						else
						{
							this.targetObject.SendMessage(this.actionName, this.spr2);
						}
					}
				}
			}
		}
		if (this.spr3 != null && this.rectSpr.transform.position.x > this.spr3.transform.position.x + this.spr3.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr3.transform.position.y + this.spr3.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr3.transform.position.x + this.spr3.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr3.transform.position.y + this.spr3.GetBounds().max.y / 2f && !this.chk3)
		{
			if (this.alphaVar3 > 1f)
			{
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				this.chk3 = true;
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				this.alphaVar3 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr3);
					}
				}
			}
			else
			{
				if (gameObject.transform.name == "pimplePin")
				{
					GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 0.5375f / (1f / decreasingVal));
				}
				else
				{
					GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 2.15f / (1f / decreasingVal));
				}
				// Mark 3 uses the same fade step and statusBar move as marks 1 and 2.
				this.alphaVar3 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr3.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar3);
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
					this.chk3 = true;
					if (this.targetObject && !this.actionName.Equals(string.Empty))
					{
						if (!this.sendObj)
						{
							this.targetObject.SendMessage(this.actionName);
						}
						else
						{
							this.targetObject.SendMessage(this.actionName, this.spr3);
						}
					}
				}
			}
		}
		if (this.spr4 != null && this.rectSpr.transform.position.x > this.spr4.transform.position.x + this.spr4.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr4.transform.position.y + this.spr4.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr4.transform.position.x + this.spr4.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr4.transform.position.y + this.spr4.GetBounds().max.y / 2f && !this.chk4)
		{
			if (this.alphaVar4 > 1f)
			{
				this.chk4 = true;
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				this.alphaVar4 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr4);
					}
				}
			}
			else
			{
				if (gameObject.transform.name == "pimplePin")
				{
					GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 0.5375f / (1f / decreasingVal));
				}
				else
				{
					GameObject.Find("statusBar").transform.position = new Vector2(GameObject.Find("statusBar").transform.position.x, GameObject.Find("statusBar").transform.position.y + 2.15f / (1f / decreasingVal));
				}
				// Mark 4 is the last mark that moves statusBar or finishes early for "pimplePin".
				this.alphaVar4 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr4.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar4);
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
					this.chk4 = true;
					if (this.targetObject && !this.actionName.Equals(string.Empty))
					{
						if (!this.sendObj)
						{
							this.targetObject.SendMessage(this.actionName);
						}
						else
						{
							this.targetObject.SendMessage(this.actionName, this.spr4);
						}
					}
				}
			}
		}
		// Marks 5 to 7 fade and finish like the others, but they do not move statusBar and have no
		// single-step finish for "pimplePin".
		if (this.spr5 != null && this.rectSpr.transform.position.x > this.spr5.transform.position.x + this.spr5.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr5.transform.position.y + this.spr5.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr5.transform.position.x + this.spr5.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr5.transform.position.y + this.spr5.GetBounds().max.y / 2f && !this.chk5)
		{
			if (this.alphaVar5 > 1f)
			{
				this.chk5 = true;
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				this.alphaVar5 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr5);
					}
				}
			}
			else
			{
				// Only the fade, the sound and the colour change for marks 5 to 9.
				this.alphaVar5 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr5.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar5);
			}
		}
		if (this.spr6 != null && this.rectSpr.transform.position.x > this.spr6.transform.position.x + this.spr6.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr6.transform.position.y + this.spr6.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr6.transform.position.x + this.spr6.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr6.transform.position.y + this.spr6.GetBounds().max.y / 2f && !this.chk6)
		{
			if (this.alphaVar6 > 1f)
			{
				this.chk6 = true;
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				this.alphaVar6 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr6);
					}
				}
			}
			else
			{
				this.alphaVar6 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr6.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar6);
			}
		}
		if (this.spr7 != null && this.rectSpr.transform.position.x > this.spr7.transform.position.x + this.spr7.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr7.transform.position.y + this.spr7.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr7.transform.position.x + this.spr7.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr7.transform.position.y + this.spr7.GetBounds().max.y / 2f && !this.chk7)
		{
			if (this.alphaVar7 > 1f)
			{
				this.chk7 = true;
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				this.alphaVar7 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr7);
					}
				}
			}
			else
			{
				this.alphaVar7 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr7.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar7);
			}
		}
		// When mark 8 or 9 finishes, stars and stars2 also play, in addition to the usual steps.
		if (this.spr8 != null && this.rectSpr.transform.position.x > this.spr8.transform.position.x + this.spr8.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr8.transform.position.y + this.spr8.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr8.transform.position.x + this.spr8.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr8.transform.position.y + this.spr8.GetBounds().max.y / 2f && !this.chk8)
		{
			if (this.alphaVar8 > 1f)
			{
				this.chk8 = true;
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				if (this.stars != null)
				{
					this.stars.Play();
				}
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				if (this.stars2 != null)
				{
					this.stars2.Play();
				}
				this.alphaVar8 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr8);
					}
				}
			}
			else
			{
				this.alphaVar8 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr8.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar8);
			}
		}
		// Mark 9 is tested last; if it overlaps other marks, all of them fade in the same frame.
		if (this.spr9 != null && this.rectSpr.transform.position.x > this.spr9.transform.position.x + this.spr9.GetBounds().min.x / 2f && this.rectSpr.transform.position.y > this.spr9.transform.position.y + this.spr9.GetBounds().min.y / 2f && this.rectSpr.transform.position.x < this.spr9.transform.position.x + this.spr9.GetBounds().max.x / 2f && this.rectSpr.transform.position.y < this.spr9.transform.position.y + this.spr9.GetBounds().max.y / 2f && !this.chk9)
		{
			if (this.alphaVar9 > 1f)
			{
				this.chk9 = true;
				if (this.sound != null)
				{
					this.sound.Stop();
				}
				if (this.stars != null)
				{
					this.stars.Play();
				}
				if (gameObject.transform.name == "pimplePin")
				{
					this.redspots.Play();
				}
				if (this.stars2 != null)
				{
					this.stars2.Play();
				}
				this.alphaVar9 = 1f;
				if (this.targetObject && !this.actionName.Equals(string.Empty))
				{
					if (!this.sendObj)
					{
						this.targetObject.SendMessage(this.actionName);
					}
					else
					{
						this.targetObject.SendMessage(this.actionName, this.spr9);
					}
				}
			}
			else
			{
				this.alphaVar9 += decreasingVal;
				if (this.sound != null && !this.sound.isPlaying)
				{
					this.sound.Play();
				}
				this.spr9.transform.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f - this.alphaVar9);
			}
		}
		// Raised after all nine tests on every drag frame, whether or not any mark changed.
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		// Returns the object to the sorting order that OnMouseDown raised it from.
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;
		// Snaps the object back to where this press began; any distance dragged is discarded.
		base.gameObject.transform.position = this.setPosOnUP;
		// The fade sound and sparkles are stopped on release, because only completion or leaving
		// mark 1 stop them otherwise.
		if (this.sound != null && this.sound.isPlaying)
		{
			this.sound.Stop();
		}
		// Stops the sparkles if the release happens while the object is still over mark 1.
		if (this.isStartParticle)
		{
			this.isStartParticle = false;
			this.starsOnAlphaDecrease.Stop();
		}
		// Restores the cursor that OnMouseDown hid.
		UnityEngine.Cursor.visible = true;
		// Raised last, after the object has been moved back and the cursor shown.
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}
}
