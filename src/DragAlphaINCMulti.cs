/*
 * Drags a tool object that must first be dipped and then rubbed over up to nine sprites to fade
 * them in. Mouse down records the start position and raises sorting orders. Each drag frame moves
 * the tool with the cursor, and nothing fades until rectSpr enters the area between the objects
 * named b1 and b2. After that dip, each assigned sprite whose area contains the tool gains alpha
 * until it passes 1.0, then completes once with a sound stop, particles and a SendMessage to
 * targetObject. On release the tool snaps back to its start position.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class DragAlphaINCMulti : MonoBehaviour
{
	
	/// <summary>
	/// Its world position, not this object's, is what the dip test and spr1's area test compare;
	/// spr2 to spr9 test this object's own position instead.
	/// </summary>
	public tk2dSprite rectSpr;
	public string actionName;
	public bool istoolrepeat;
	public  event System.Action ActionDownEvent;
	public  event System.Action ActionMoveEvent;
	public  event System.Action ActionUpEvent;
	/// <summary>
	/// Up to nine optional fade targets; a null slot is skipped, and each slot has its own chkN
	/// flag and alphaVarN counter, so sprites progress and complete independently.
	/// </summary>
	public tk2dSprite spr1,spr2,spr3,spr4,spr5,spr6,spr7,spr8,spr9;
	public bool toolAnimation;
	public AudioSource sound;
	public ParticleSystem stars,stars2;
	public GameObject targetObject;
	/// <summary>
	/// Only read in the spr1 branch: when true, the completion message carries spr1 as its
	/// argument; spr2 to spr9 always send the message without one.
	/// </summary>
	public bool sendObj;
	/// <summary>
	/// Set when the matching sprite completes and never cleared, so each sprite fires its
	/// completion at most once for the life of this component.
	/// </summary>
	bool chk1, chk2, chk3, chk4, chk5,chk6, chk7, chk8, chk9;
	/// <summary>
	/// Per-sprite fade amounts used directly as the color alpha; they start at 0 and are reset
	/// after completion, but the chk flag stops any further growth.
	/// </summary>
	float alphaVar1, alphaVar2, alphaVar3, alphaVar4, alphaVar5, alphaVar6,alphaVar7, alphaVar8, alphaVar9;
	/// <summary>
	/// Last rectSpr position that counted toward spr1's fade; a drag frame only counts if both x
	/// and y differ from these, so a purely horizontal or vertical move adds nothing.
	/// </summary>
	float currentposx,currentposy;
	/// <summary>
	/// Position captured on mouse down and restored on mouse up, so the tool always returns to
	/// where the drag began.
	/// </summary>
	public float postionx,positiony;
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// False until rectSpr first enters the b1-b2 area; once true it stays true, and from then on
	/// only the sprite fade checks run.
	/// </summary>
	bool dip = false;

	void Start()
	{
		// Only spr1 is made fully transparent at start; spr2 to spr9 keep whatever color they had
		// before the drag.
		if(spr1!=null)
		{
			spr1.color = new Color (1.0f, 1.0f, 1.0f, 0.0f);
		}
	}


	void OnMouseDown()
	{
		// Difference between the object and the cursor's world point, added back every drag frame
		// so the object keeps its grab point instead of jumping to the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible=false;
		
		if(ActionDownEvent!=null)
		{
			ActionDownEvent();
		}
		postionx = gameObject.transform.position.x;
		positiony = gameObject.transform.position.y;
		// While dragging, the object named spritCotton goes to sorting order 50, both particle
		// systems go to 200 so they draw above it, and this object goes to 30; on release only
		// this object's order is changed again.
		if(GameObject.Find("spritCotton") != null)
		{
			GameObject.Find("spritCotton").GetComponent<Renderer>().sortingOrder = 50;
		}
		if(stars != null)
		{
			stars.transform.GetComponent<Renderer>().sortingOrder = 200;
		}
		if(stars2 != null)
		{
			stars2.transform.GetComponent<Renderer>().sortingOrder = 200;
		}
		gameObject.transform.GetComponent<Renderer>().sortingOrder = 30;
	}
	/// <summary>
	/// Each frame moves the object first and then tests the new position, so the checks always see
	/// where the tool is this frame.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		// Dip stage: b1 acts as the lower-left and b2 as the upper-right corner, both tests are
		// strict, and both objects are looked up by name every frame, so they must exist until the
		// dip happens.
		if(!dip)
		{
			if(rectSpr.transform.position.x>GameObject.Find("b1").transform.position.x)
			{
				if(rectSpr.transform.position.y>GameObject.Find("b1").transform.position.y)
				{
					if(rectSpr.transform.position.x<GameObject.Find("b2").transform.position.x)
					{
						if(rectSpr.transform.position.y<GameObject.Find("b2").transform.position.y)
						{
							dip =true;
							// On the dip, the object named bowl is tweened to x = -5 over 1.5
							// seconds after a 1.5 second delay, and the cottonTool sprite is
							// switched by name within its own collection.
							iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",-5f, "time",1.5f, "delay",1.5f));
							GameObject.Find("cottonTool").GetComponent<tk2dSprite>().SetSprite(GameObject.Find("cottonTool").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("Antiseptic_Cooten2"));
						}
					}
				}
			}
		}
		else
		{
	
			// spr1's area is its position plus half of its bounds on each side, shifted 0.5 right:
			// a sprite at x = 2 with bounds min.x = -1 and max.x = 1 accepts rectSpr x strictly
			// between 2.0 and 3.0.
			if(spr1!=null)
			{
				Debug.Log("inside the sprite1");
				Debug.Log(chk1);
				if(rectSpr.transform.position.x > spr1.transform.position.x + 0.5f + spr1.GetBounds().min.x / 2f)
				{
					if(rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y / 2f)
					{
						if(rectSpr.transform.position.x < spr1.transform.position.x + 0.5f+spr1.GetBounds().max.x / 2f)
						{
							if(rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y / 2f)
							{
								if(!chk1)
								{
			
									// Completion is checked before the increment, so it happens on
									// the next drag frame inside the area after alpha has already
									// passed 1.0, not on the frame that pushed it over.
									if(alphaVar1 > 1.0f)
									{
										chk1 = true;
										Debug.Log("inside the sprite1 condition Alpha1 ");
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar1=0.01f;
										if(targetObject != null)
										{
											// With sendObj false the message goes without an
											// argument; both paths send only when targetObject is
											// set and actionName is not empty, so completion still
											// plays the effects without a receiver.
											if(sendObj == false)
											{
												if(!actionName.Equals(string.Empty))  // Do not leave action name empty
												{
													targetObject.SendMessage(actionName);
												}
											}
											else
											{
												if(!actionName.Equals(string.Empty))
												{
													targetObject.SendMessage(actionName,spr1);
												}
											}
										}
									}
									else
									{
										// Both coordinates must change from the last counted
										// position; at 0.01 per counted frame, alpha passes 1.0
										// after roughly 100 such frames, so spr1 responds to
										// movement rather than to the tool being held still.
										if(rectSpr.transform.position.x != currentposx )
										{
											if(rectSpr.transform.position.y != currentposy)
											{
												currentposx = rectSpr.transform.position.x;
												currentposy = rectSpr.transform.position.y;
												Debug.Log("inside the sprite1 condition inc ");
												alphaVar1+= 0.01f;
												if(sound != null)
												{
													if(!sound.isPlaying)
													{
														sound.Play();
													}
												}
												spr1.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar1);
											}
										}
									}
								}
								
							}
						}
					}
				}
			}
			// spr2 tests this object's position against half its bounds without spr1's 0.5 shift,
			// adds 0.005 on every frame inside regardless of movement, and needs about 200 drag
			// frames to pass 1.0.
			if(spr2!=null)
			{
				if(gameObject.transform.position.x>spr2.transform.position.x + spr2.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr2.transform.position.y + spr2.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr2.transform.position.x+spr2.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y< spr2.transform.position.y + spr2.GetBounds().max.y / 2f)
							{
								if(!chk2)
								{
									if(alphaVar2>1.0f)
									{
										chk2=true;
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar2=0.0f;
										// Unlike spr1, the slots from spr2 on ignore sendObj and
										// send the message without an argument.
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar2+=0.005f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										spr2.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar2);
									}
								}
								
							}
						}
					}
				}
			}
			// spr3 to spr9 share one pattern with a 0.3 step: alpha goes 0.3, 0.6, 0.9, 1.2 over
			// four frames inside the area, and the fifth frame finds it above 1.0 and completes.
			if(spr3!=null)
			{
				if(gameObject.transform.position.x>spr3.transform.position.x + spr3.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr3.transform.position.y + spr3.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr3.transform.position.x+spr3.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y<spr3.transform.position.y + spr3.GetBounds().max.y / 2f)
							{
								if(!chk3)
								{
									if(alphaVar3>1.0f)
									{
										chk3=true;
										// Any sprite's completion stops the shared sound, even if
										// another slot's fade had started it.
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar3=0.0f;
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar3+=0.3f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										// The color written on the fourth step carries alpha 1.2,
										// the raw counter value, since nothing clamps it here.
										spr3.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar3);
									}
								}
								
							}
						}
					}
				}
			}
			// Same test and 0.3 step as spr3, on this slot's own flag and counter; the slots below
			// repeat it for spr5 to spr9.
			if(spr4!=null)
			{
				if(gameObject.transform.position.x>spr4.transform.position.x + spr4.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr4.transform.position.y + spr4.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr4.transform.position.x+spr4.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y<spr4.transform.position.y + spr4.GetBounds().max.y / 2f)
							{
								if(!chk4)
								{
									if(alphaVar4>1.0f)
									{
										chk4=true;
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar4=0.0f;
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar4+=0.3f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										spr4.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar4);
									}
								}
								
							}
						}
					}
				}
			}
			if(spr5!=null)
			{
				if(gameObject.transform.position.x>spr5.transform.position.x + spr5.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr5.transform.position.y + spr5.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr5.transform.position.x+spr5.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y<spr5.transform.position.y + spr5.GetBounds().max.y / 2f)
							{
								if(!chk5)
								{
									if(alphaVar5>1.0f)
									{
										chk5=true;
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar5=0.0f;
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar5+=0.3f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										spr5.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar5);
									}
								}
								
							}
						}
					}
				}
			}
			if(spr6!=null)
			{
				if(gameObject.transform.position.x>spr6.transform.position.x + spr6.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr6.transform.position.y + spr6.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr6.transform.position.x+spr6.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y<spr6.transform.position.y + spr6.GetBounds().max.y / 2f)
							{
								if(!chk6)
								{
									if(alphaVar6>1.0f)
									{
										chk6=true;
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar6=0.0f;
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar6+=0.3f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										spr6.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar6);
									}
								}
								
							}
						}
					}
				}
			}
			if(spr7!=null)
			{
				if(gameObject.transform.position.x>spr7.transform.position.x + spr7.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr7.transform.position.y + spr7.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr7.transform.position.x+spr7.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y<spr7.transform.position.y + spr7.GetBounds().max.y / 2f)
							{
								if(!chk7)
								{
									if(alphaVar7>1.0f)
									{
										chk7=true;
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar7=0.0f;
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar7+=0.3f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										spr7.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar7);
									}
								}
								
							}
						}
					}
				}
			}
			if(spr8!=null)
			{
				if(gameObject.transform.position.x>spr8.transform.position.x + spr8.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr8.transform.position.y + spr8.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr8.transform.position.x+spr8.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y<spr8.transform.position.y + spr8.GetBounds().max.y / 2f)
							{
								if(!chk8)
								{
									if(alphaVar8>1.0f)
									{
										chk8=true;
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar8=0.0f;
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar8+=0.3f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										spr8.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar8);
									}
								}
								
							}
						}
					}
				}
			}
			if(spr9!=null)
			{
				if(gameObject.transform.position.x>spr9.transform.position.x + spr9.GetBounds().min.x / 2f)
				{
					if(gameObject.transform.position.y>spr9.transform.position.y + spr9.GetBounds().min.y / 2f)
					{
						if(gameObject.transform.position.x<spr9.transform.position.x+spr9.GetBounds().max.x / 2f)
						{
							if(gameObject.transform.position.y<spr9.transform.position.y + spr9.GetBounds().max.y / 2f)
							{
								if(!chk9)
								{
									if(alphaVar9>1.0f)
									{
										chk9=true;
										if(sound != null)
										{
											sound.Stop();
										}
										if(stars != null)
										{
											stars.Play();
										}
										if(stars2 != null)
										{
											stars2.Play();
										}
										alphaVar9=0.0f;
										if(targetObject!=null&&!actionName.Equals(string.Empty))//do not left action name empty
										{
											targetObject.SendMessage(actionName);
										}
									}
									else
									{
										alphaVar9+=0.3f;
										if(sound != null)
										{
											if(!sound.isPlaying)
											{
												sound.Play();
											}
										}
										spr9.transform.GetComponent<tk2dSprite>().color = new Color(1.0f,1.0f,1.0f,0.0f+alphaVar9);
									}
								}
								
							}
						}
					}
				}
			}
		}

		// The move event is raised after all slot checks on every drag frame, whether or not
		// anything faded.
		if(ActionMoveEvent!=null)
		{
			ActionMoveEvent();
		}

	}
	void OnMouseUp()
	{
		// Snaps back to the saved start; building the position from a Vector2 sets z to 0.
		gameObject.transform.position = new Vector2 (postionx, positiony);
		// Lowered to 10 from the 30 set on mouse down.
		gameObject.transform.GetComponent<Renderer> ().sortingOrder = 10;
		if(GameObject.Find("spritCotton") != null)
		{
			
		}
		Cursor.visible=true;
		if(ActionUpEvent!=null)
		{
			ActionUpEvent();
		}
	}
}
