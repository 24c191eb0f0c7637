/*
 * Lets the player drag this sprite with the mouse and wear away up to fifteen assigned spot
 * sprites by holding the tool's hot-spot over them. OnMouseDown raises the tool in draw order and
 * stores its start position and grab offset. OnMouseDrag moves the tool every frame. For each
 * assigned spot whose area contains the hot-spot, it adds decreasingVal to that spot's counter and
 * redraws the spot with alpha 1 minus the counter. When a counter passes totalDecrease, the spot
 * is marked done for good, effects play and targetObject is sent actionName. OnMouseUp snaps the
 * tool back to its start position and stops sound and the wear effect; counters and done flags are
 * never reset here, so progress carries over between drags.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity delivers OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// attribute makes sure one exists; the spot 1 completion also looks the collider up by this exact
/// type.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragAlphaDECMultiHalf : MonoBehaviour {

	/// <summary>
	/// Active only while a tool named tool4, tool5, tool6 or tool7 is held: switched on at press
	/// and off at release.
	/// </summary>
	public GameObject closeUp;

	/// <summary>
	/// Per-spot done flags, matched by number to spr1 to spr15. Once a flag is true, that spot's
	/// area test always fails, so its counter stops and no further message is sent for it. Nothing
	/// in this component clears them.
	/// </summary>
	private bool chk1,chk2,chk3,chk4,chk5,chk6,chk7,chk8,chk9,chk10,chk11,chk12,chk13,chk14,chk15;
	/// <summary>
	/// Per-spot wear counters starting at 0. Each drag frame inside a spot adds decreasingVal, and
	/// the spot is drawn with alpha 1 minus the counter; on completion the counter is pinned to
	/// totalDecrease. Example: decreasingVal 0.01 and totalDecrease 1 need about a hundred frames
	/// over the spot before the counter exceeds 1, and the spot finishes on the next frame inside
	/// after that.
	/// </summary>
	private float alphaVar1,alphaVar2,alphaVar3,alphaVar4,alphaVar5,alphaVar6,alphaVar7,alphaVar8,alphaVar9,alphaVar10,alphaVar11,alphaVar12,alphaVar13,alphaVar14,alphaVar15;
	/// <summary>
	/// Hot-spot of the tool. This position is tested against the spot's area, not
	/// the tool's own pivot.
	/// </summary>
	public tk2dSprite rectSpr;
	/// <summary>
	/// Wear added per drag frame, not per second, so the time needed to clear a spot changes with
	/// frame rate.
	/// </summary>
	public float decreasingVal=0.01f;
	/// <summary>
	/// Method name sent to targetObject when a spot finishes; an empty string turns the messages
	/// off.
	/// </summary>
	public string actionName;
	/// <summary>
	/// Overwritten with the tool's position on every press and restored on release, so a value set
	/// in the Inspector does not survive the first press.
	/// </summary>
	public Vector3 setPosOnUP;
	/// <summary>
	/// Counter level a spot must pass to count as done. The last alpha drawn is about 1 minus this
	/// value, so anything below 1 leaves the spot partly visible; for example, 0.6 finishes it at
	/// about alpha 0.4.
	/// </summary>
	public float totalDecrease=1.0f;

	/// <summary>
	/// Spots to wear away; any may be left null and is then skipped. Spots 1 to 9 also get an exit
	/// check that reads their tag as an integer, so each of those needs a numeric tag such as 1 or
	/// 2, since int.Parse throws on a tag like Untagged.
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
	public tk2dSprite spr10;
	public tk2dSprite spr11;
	public tk2dSprite spr12;
	public tk2dSprite spr13;
	public tk2dSprite spr14;
	public tk2dSprite spr15;

	public bool toolAnimation=false;
	/// <summary>
	/// Work sound: started when a spot is being worn and it is not already playing, stopped when a
	/// spot finishes and on release.
	/// </summary>
	public AudioSource sound;
	/// <summary>
	/// stars and stars2 play when spots 1 to 9 finish; spots 10 to 15 finish without them.
	/// </summary>
	public ParticleSystem stars;
	public ParticleSystem stars2;
	/// <summary>
	/// Effect shown while wearing. For tools named toyBrush, mopeTool or duster, the wear step of
	/// several spots replaces this reference with a scene object found by name. The replacement
	/// stays in the field, so later presses and releases act on the last one found.
	/// </summary>
	public ParticleSystem starsOnAlphaDecrease;
	/// <summary>
	/// Receives actionName by SendMessage when a spot finishes; when sendObj is true, the finished
	/// spot sprite is passed as the argument, so the receiver can tell which spot it was.
	/// </summary>
	public GameObject targetObject;
	/// <summary>
	/// Played only when this tool is named pimplePin.
	/// </summary>
	public AudioSource redspots;
	/// <summary>
	/// A single flag shared by all spots: set once the wear effect has been started, and cleared
	/// when a spot finishes or when the hot-spot leaves a spot tagged 2. It keeps Play from being
	/// called every frame; spots 5 to 9 test starsOnAlphaDecrease.isPlaying instead.
	/// </summary>
	private bool isStartParticle=false;
	public bool sendObj=false;

	/// <summary>
	/// Each event is raised at the end of its mouse handler, after this component's own work, so
	/// listeners see the updated state.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private float statusBarVar;

	/// <summary>
	/// Its z is the depth passed to ScreenToWorldPoint both at press and during the drag; using the
	/// same depth both times keeps offset consistent.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// Tool position minus the cursor's world point at press, so the tool keeps the grabbed point
	/// under the cursor instead of jumping its pivot to it.
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Prepares a drag: lifts the tool and its effects in draw order, stores offset and start
	/// position, hides the cursor, halts this tool's idle particle and tween, and shows the
	/// close-up parts for tool4 to tool7.
	/// </summary>
	void OnMouseDown()
	{
		// Order 30 while held; OnMouseUp drops it back to 10.
		transform.gameObject.transform.GetComponent<Renderer>().sortingOrder = 30;
		// The finish stars draw at 200, above the held tool at 30, while the wear effect at 20
		// draws below the tool.
		if(stars!=null)
		{
			stars.transform.GetComponent<Renderer>().sortingOrder=200;
		}
		if(stars2!=null)
		{
			stars2.transform.GetComponent<Renderer>().sortingOrder=200;
		}
		if(starsOnAlphaDecrease!=null)
		{
			starsOnAlphaDecrease.transform.GetComponent<Renderer>().sortingOrder=20;
		}

		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Hidden for the whole drag; only OnMouseUp shows it again.
		Cursor.visible =false;
		setPosOnUP = gameObject.transform.position;

		// Needs a scene object named after this tool plus Particle that carries a ParticleSystem.
		// GameObject.Find returns null otherwise, the chained call then throws, and the rest of
		// the press does not run.
		if (GameObject.Find(gameObject.transform.name + "Particle").GetComponent<ParticleSystem>().isPlaying) {
			GameObject.Find(gameObject.transform.name + "Particle").GetComponent<ParticleSystem>().Stop ();
		}

		// Also needs an iTween component on this object; its isRunning flag is cleared before the
		// drag starts moving the transform.
		if (gameObject.GetComponent<iTween>().isRunning) {
			gameObject.GetComponent<iTween> ().isRunning = false;
		}

		// tool4 to tool7 show closeUp and the renderer of their child at index 3 only while held,
		// so those tools need at least four children. Both are turned off again in OnMouseUp.
		if(gameObject.transform.name=="tool4" || gameObject.transform.name=="tool5" || gameObject.transform.name=="tool6" || gameObject.transform.name=="tool7"){
			closeUp.SetActive (true);
		}

		if(gameObject.transform.name=="tool4" || gameObject.transform.name=="tool5" || gameObject.transform.name=="tool6" || gameObject.transform.name=="tool7"){
			gameObject.transform.GetChild (3).transform.gameObject.GetComponent<Renderer>().enabled =true;
		}

		// Listeners run after all setup above, including the stored start position.
		if (ActionDownEvent != null) ActionDownEvent();
	}

	/// <summary>
	/// Runs every frame while the button is held after a press on this collider. It moves the tool
	/// first, then tests spots 1 to 15 in turn. If their areas overlap under the hot-spot, more
	/// than one spot can be worn in the same frame.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Same depth and stored offset as at press, so the grab point follows the cursor.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		if(spr1 != null)
		{
			// Area test: on both axes, the hot-spot must lie strictly between the spot position
			// plus half its bounds minimum and the spot position plus half its bounds maximum.
			// Example: a spot at x 4 with bounds min.x -2 and max.x 2 accepts hot-spot x in the
			// open range 3 to 5. Done spots fail here through !chk1.
			if (rectSpr.transform.position.x > spr1.transform.position.x + spr1.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr1.transform.position.x + spr1.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y / 2 && !chk1)
			{	

				// Completion is tested before wear is added, so the frame that pushes the counter
				// past totalDecrease only draws; the spot finishes on the next frame the hot-spot
				// is still inside.
				if(alphaVar1 > totalDecrease)
				{
					// Set first, so no later frame reaches this branch again for spot 1.
					chk1=true;

					if(sound!=null)
					{
						sound.Stop();
					}

					if(stars!=null)
					{
						stars.Play ();
					}

					if(stars2!=null)
					{
						stars2.Play ();
					}					

					// Cleared so the wear effect starts again on the next spot worn.
					isStartParticle=false;

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}

					// Tag 1 marks the spot idle, so the exit check below leaves the effect alone
					// for it.
					spr1.tag = "1";				

					// Pins the counter at totalDecrease. No color is set in this branch, so the
					// spot keeps the alpha drawn on the previous frame.
					alphaVar1=totalDecrease;
					// Unity's bool conversion on targetObject skips the message when it is
					// unassigned or destroyed; an empty actionName skips it too.
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr1);
						}
					}

					// Finishing spot 1 when no other assigned spot is left turns this tool off
					// completely: no collider, so no more mouse events, and no renderer. Spots 2
					// through 15 do not do this.
					if((spr2==null||chk2)&&(spr3==null||chk3)&&(spr4==null||chk4)&&(spr5==null||chk5)&&(spr6==null||chk6)&&(spr7==null||chk7)&&(spr8==null||chk8)&&(spr9==null||chk9)&&(spr10==null||chk10)&&(spr11==null||chk11)&&(spr12==null||chk12)&&(spr13==null||chk13)&&(spr14==null||chk14)&&(spr15==null||chk15)){
						gameObject.GetComponent<BoxCollider>().enabled=false;
						gameObject.GetComponent <Renderer>().enabled=false;

						if(gameObject.transform.name=="tool4" || gameObject.transform.name=="tool5" || gameObject.transform.name=="tool6" || gameObject.transform.name=="tool7"){
							gameObject.transform.GetChild (3).transform.gameObject.GetComponent<Renderer>().enabled =false;
						}
					}
				}else{	

					// Tag 2 means wear is in progress; it lets the exit check stop the effect if
					// the hot-spot slides off this spot.
					spr1.tag = "2";

					// Example: with decreasingVal 0.01, the fifth frame inside takes the counter
					// from 0.04 to 0.05, and the spot is then drawn at alpha 0.95.
					alphaVar1=alphaVar1+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					// Only the first wear frame after the flag is cleared starts the effect. For
					// these three tool names, a scene effect is first looked up by name, and that
					// object must exist or the lookup throws.
					if(!isStartParticle)
					{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("blue").GetComponent<ParticleSystem>();
							}

							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("red").GetComponent<ParticleSystem>();
							}

							if(gameObject.transform.name=="duster")
							{
								starsOnAlphaDecrease=GameObject.Find ("blue").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
					}
					}

					if(starsOnAlphaDecrease!=null)
					{
						// Spots 1 and 10 to 15 move the effect onto the hot-spot every wear frame;
						// spots 2 to 9 leave it where it is.
						starsOnAlphaDecrease.transform.position=rectSpr.transform.position;
						
					}

					// Alpha falls as the counter rises. Red, green and blue are set to white every
					// frame, which replaces any tint the sprite had.
					spr1.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar1));
					if(gameObject.transform.name=="duster" || gameObject.transform.name=="mopeTool")
					{
						// For duster and mopeTool, a companion sprite named after the spot plus
						// Ind fades in step with it; that object must exist in the scene.
						GameObject.Find(spr1.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar1));
					}
					// pimplePin finishes a spot on first contact. The flag is set and the target
					// is told after a single step of wear, and stars and stars2 do not play for it
					// here.
					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
						chk1=true;
						if(targetObject && !actionName.Equals(string.Empty))
						{
							if(!sendObj)
							{
								targetObject.SendMessage(actionName);
							}else{
								targetObject.SendMessage(actionName,spr1);
							}
						}
					}



				}
			}
		}

		// Exit check, run every drag frame after the wear test, for spots 1 to 9 only. When the
		// hot-spot is outside spot 1, the spot is tagged 2 and the shared flag is set, the effect
		// stops and the tag goes back to 1.
		if(spr1 != null)
		{
			if(! (rectSpr.transform.position.x > spr1.transform.position.x + spr1.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr1.transform.position.y + spr1.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr1.transform.position.x + spr1.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr1.transform.position.y + spr1.GetBounds().max.y / 2))
			{	
				// A finished spot keeps tag 1 and is passed over here.
				if(int.Parse(spr1.tag)==2 && isStartParticle)
				{
					spr1.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}

		// Spot 2 repeats spot 1's wear, finish and exit steps. Finishing it never disables the
		// tool, its effect is not moved to the hot-spot, and the scene effects picked for the
		// three named tools differ.
		if(spr2 != null)
		{
			if (rectSpr.transform.position.x > spr2.transform.position.x + spr2.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr2.transform.position.y + spr2.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr2.transform.position.x + spr2.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr2.transform.position.y + spr2.GetBounds().max.y / 2 && !chk2)
			{	

				if(alphaVar2 > totalDecrease)
				{
					chk2=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}

					if(stars2!=null)
					{
						stars2.Play ();
					}
					isStartParticle=false;

					spr2.tag = "1";

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar2=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr2);
						}
					}
				}else{
					spr2.tag = "2";
					alphaVar2=alphaVar2+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!isStartParticle)
						{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("darkbrown").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("red").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="duster")
							{
								starsOnAlphaDecrease=GameObject.Find ("red2").GetComponent<ParticleSystem>();
							}

						isStartParticle=true;
						starsOnAlphaDecrease.Play ();
					}
					}

					spr2.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar2));
					if(gameObject.transform.name=="duster" || gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr2.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar2));
					}
					// Same one-touch finish for pimplePin as spot 1.
					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();	
						chk2=true;
						if(targetObject && !actionName.Equals(string.Empty))
						{
							if(!sendObj)
							{
								targetObject.SendMessage(actionName);
							}else{
								targetObject.SendMessage(actionName,spr2);
							}
						}
					}
				}
			}
		}

		if(spr2 != null)
		{
			if(! (rectSpr.transform.position.x > spr2.transform.position.x + spr2.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr2.transform.position.y + spr2.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr2.transform.position.x + spr2.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr2.transform.position.y + spr2.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr2.tag)==2 && isStartParticle)
				{
					spr2.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}

		// Same steps as spot 2, except chk3 is set after the effects rather than first; nothing
		// read in between depends on it.
		if(spr3 != null)
		{
			if (rectSpr.transform.position.x > spr3.transform.position.x + spr3.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr3.transform.position.y + spr3.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr3.transform.position.x + spr3.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr3.transform.position.y + spr3.GetBounds().max.y / 2 && !chk3)
			{	
				if(alphaVar3 > totalDecrease)
				{
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}

					if(stars2!=null)
					{
						stars2.Play ();
					}
					isStartParticle=false;

					spr3.tag = "1";

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}
					chk3=true;

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar3=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr3);
						}
					}
				}else{
					spr3.tag = "2";
					alphaVar3=alphaVar3+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!isStartParticle)
						{							
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("yellow").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="duster")
							{
								starsOnAlphaDecrease=GameObject.Find ("orange").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
					}
					}

					spr3.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar3));
					if(gameObject.transform.name=="duster" || gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr3.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar3));
					}
					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
						chk3=true;
						if(targetObject && !actionName.Equals(string.Empty))
						{
							if(!sendObj)
							{
								targetObject.SendMessage(actionName);
							}else{
								targetObject.SendMessage(actionName,spr3);
							}
						}
					}
				}
			}
		}

		if(spr3 != null)
		{
			if(! (rectSpr.transform.position.x > spr3.transform.position.x + spr3.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr3.transform.position.y + spr3.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr3.transform.position.x + spr3.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr3.transform.position.y + spr3.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr3.tag)==2 && isStartParticle)
				{
					spr3.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}

		// Same as spot 2, with its own choice of scene effects for the named tools.
		if(spr4 != null)
		{
			if (rectSpr.transform.position.x > spr4.transform.position.x + spr4.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr4.transform.position.y + spr4.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr4.transform.position.x + spr4.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr4.transform.position.y + spr4.GetBounds().max.y / 2 && !chk4)
			{	

				if(alphaVar4 > totalDecrease)
				{
					chk4=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}
					isStartParticle=false;

					spr4.tag = "1";

					if(stars2!=null)
					{
						stars2.Play ();
					}
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar4=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr4);
						}
					}
				}else{
					spr4.tag = "2";
					alphaVar4=alphaVar4+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!isStartParticle)
						{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("yellow").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="duster")
							{
								starsOnAlphaDecrease=GameObject.Find ("darkbrown").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
					}
					}

					spr4.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar4));
					if(gameObject.transform.name=="duster" || gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr4.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar4));
					}
					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
						chk4=true;
						if(targetObject && !actionName.Equals(string.Empty))
						{
							if(!sendObj)
							{
								targetObject.SendMessage(actionName);
							}else{
								targetObject.SendMessage(actionName,spr4);
							}
						}
					}
				}
			}
		}

		if(spr4 != null)
		{
			if(! (rectSpr.transform.position.x > spr4.transform.position.x + spr4.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr4.transform.position.y + spr4.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr4.transform.position.x + spr4.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr4.transform.position.y + spr4.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr4.tag)==2 && isStartParticle)
				{
					spr4.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}

		// Spots 5 to 9 have no pimplePin cases, so pimplePin wears them gradually like any other
		// tool, and redspots never plays for them.
		if(spr5 != null)
		{
			if (rectSpr.transform.position.x > spr5.transform.position.x + spr5.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr5.transform.position.y + spr5.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr5.transform.position.x + spr5.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr5.transform.position.y + spr5.GetBounds().max.y / 2 && !chk5)
			{	
				if(alphaVar5 > totalDecrease)
				{
					chk5=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}
					isStartParticle=false;

					spr5.tag = "1";

					if(stars2!=null)
					{
						stars2.Play ();
					}
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					alphaVar5=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr5);
						}
					}
				}else{
					spr5.tag = "2";
					alphaVar5=alphaVar5+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					// Here the effect is restarted whenever it is not playing, instead of only
					// after the shared flag was cleared; the flag is still set for the exit check.
					if(!starsOnAlphaDecrease.isPlaying)
						{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("black").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="duster")
							{
								starsOnAlphaDecrease=GameObject.Find ("brown").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
					}
					}

					spr5.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar5));
					if(gameObject.transform.name=="duster" || gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr5.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar5));
					}
				}
			}
		}

		if(spr5 != null)
		{
			if(! (rectSpr.transform.position.x > spr5.transform.position.x + spr5.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr5.transform.position.y + spr5.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr5.transform.position.x + spr5.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr5.transform.position.y + spr5.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr5.tag)==2 && isStartParticle)
				{
					spr5.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}


		// Spots 6 to 9 look up a replacement effect only for toyBrush and mopeTool, so a duster
		// keeps whatever effect the field already holds. Only mopeTool fades an Ind companion
		// here.
		if(spr6 != null)
		{
			if (rectSpr.transform.position.x > spr6.transform.position.x + spr6.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr6.transform.position.y + spr6.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr6.transform.position.x + spr6.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr6.transform.position.y + spr6.GetBounds().max.y / 2 && !chk6)
			{	
				if(alphaVar6 > totalDecrease)
				{
					chk6=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}
					isStartParticle=false;

					spr6.tag = "1";

					if(stars2!=null)
					{
						stars2.Play ();
					}
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}
					alphaVar6=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr6);
						}
					}
				}else{
					spr6.tag = "2";
					alphaVar6=alphaVar6+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!starsOnAlphaDecrease.isPlaying)
						{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
					}
					}

					spr6.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar6));
					if(gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr6.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar6));
					}
				}
			}
		}

		if(spr6 != null)
		{
			if(! (rectSpr.transform.position.x > spr6.transform.position.x + spr6.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr6.transform.position.y + spr6.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr6.transform.position.x + spr6.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr6.transform.position.y + spr6.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr6.tag)==2 && isStartParticle)
				{
					spr6.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}

		if(spr7 != null)
		{
			if (rectSpr.transform.position.x > spr7.transform.position.x + spr7.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr7.transform.position.y + spr7.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr7.transform.position.x + spr7.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr7.transform.position.y + spr7.GetBounds().max.y / 2 && !chk7)
			{	
				if(alphaVar7 > totalDecrease)
				{
					chk7=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}
					isStartParticle=false;

					spr7.tag = "1";

					if(stars2!=null)
					{
						stars2.Play ();
					}
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}
					alphaVar7=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr7);
						}
					}
				}else{
					spr7.tag = "2";
					alphaVar7=alphaVar7+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!starsOnAlphaDecrease.isPlaying)
						{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
					}
					}

					spr7.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar7));
					if(gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr7.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar7));
					}
				}
			}
		}

		if(spr7 != null)
		{
			if(! (rectSpr.transform.position.x > spr7.transform.position.x + spr7.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr7.transform.position.y + spr7.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr7.transform.position.x + spr7.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr7.transform.position.y + spr7.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr7.tag)==2 && isStartParticle)
				{
					spr7.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}



		if(spr8 != null)
		{
			if (rectSpr.transform.position.x > spr8.transform.position.x + spr8.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr8.transform.position.y + spr8.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr8.transform.position.x + spr8.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr8.transform.position.y + spr8.GetBounds().max.y / 2 && !chk8)
			{	
				if(alphaVar8 > totalDecrease)
				{
					chk8=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}
					isStartParticle=false;

					spr8.tag = "1";

					if(stars2!=null)
					{
						stars2.Play ();
					}
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}
					alphaVar8=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr8);
						}
					}
				}else{
					spr8.tag = "2";
					alphaVar8=alphaVar8+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!starsOnAlphaDecrease.isPlaying)
						{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("black").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
					}
					}

					spr8.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar8));
					if(gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr8.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar8));
					}
				}
			}
		}

		if(spr8 != null)
		{
			if(! (rectSpr.transform.position.x > spr8.transform.position.x + spr8.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr8.transform.position.y + spr8.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr8.transform.position.x + spr8.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr8.transform.position.y + spr8.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr8.tag)==2 && isStartParticle)
				{
					spr8.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}

		// The finishing order differs from spots 5 to 8 (the effect stops before stars2 plays),
		// but the resulting state is the same.
		if(spr9 != null)
		{
			if (rectSpr.transform.position.x > spr9.transform.position.x + spr9.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr9.transform.position.y + spr9.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr9.transform.position.x + spr9.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr9.transform.position.y + spr9.GetBounds().max.y / 2 && !chk9)
			{	
				if(alphaVar9 > totalDecrease)
				{
					chk9=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					if(stars!=null)
					{
						stars.Play ();
					}
					isStartParticle=false;

					spr9.tag = "1";

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}
					if(stars2!=null)
					{
						stars2.Play ();
					}
					alphaVar9=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr9);
						}
					}
				}else{
					spr9.tag = "2";
					alphaVar9=alphaVar9+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!starsOnAlphaDecrease.isPlaying)
						{
							if(gameObject.transform.name=="toyBrush")
							{
								starsOnAlphaDecrease=GameObject.Find ("black").GetComponent<ParticleSystem>();
							}
							
							if(gameObject.transform.name=="mopeTool")
							{
								starsOnAlphaDecrease=GameObject.Find ("lightbrown").GetComponent<ParticleSystem>();
							}

							isStartParticle=true;
							starsOnAlphaDecrease.Play ();

					}
					}

					spr9.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar9));
					if(gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr9.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar9));
					}
				}
			}
		}

		if(spr9 != null)
		{
			if(! (rectSpr.transform.position.x > spr9.transform.position.x + spr9.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr9.transform.position.y + spr9.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr9.transform.position.x + spr9.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr9.transform.position.y + spr9.GetBounds().max.y / 2))
			{	
				if(int.Parse(spr9.tag)==2 && isStartParticle)
				{
					spr9.tag = "1";

					isStartParticle=false;
					starsOnAlphaDecrease.Stop();
				}
			}
		}



		// Spots 10 to 15 have no exit check and never set a tag, so leaving them does not stop the
		// effect. They finish without stars or stars2. They use only the assigned
		// starsOnAlphaDecrease, with no scene lookup, and move it to the hot-spot every wear
		// frame.
		if(spr10 != null)
		{
			if (rectSpr.transform.position.x > spr10.transform.position.x + spr10.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr10.transform.position.y + spr10.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr10.transform.position.x + spr10.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr10.transform.position.y + spr10.GetBounds().max.y / 2 && !chk10)
			{	
				if(alphaVar10 > totalDecrease)
				{
					chk10=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					isStartParticle=false;
				
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar10=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr10);
						}
					}
				}else{
					alphaVar10=alphaVar10+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					// Started once until the shared flag is cleared by a finish or by an exit
					// check of spots 1 to 9.
					if(!isStartParticle)
						{isStartParticle=true;
						starsOnAlphaDecrease.Play ();
					}
					}

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.transform.position=rectSpr.transform.position;
						
					}

					spr10.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar10));
					// Spots 10 and 11 fade an Ind companion only for mopeTool; spots 12 to 15 have
					// none.
					if(gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr10.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar10));
					}
				}
			}
		}


		if(spr11 != null)
		{
			if (rectSpr.transform.position.x > spr11.transform.position.x + spr11.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr11.transform.position.y + spr11.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr11.transform.position.x + spr11.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr11.transform.position.y + spr11.GetBounds().max.y / 2 && !chk11)
			{	
				if(alphaVar11 > totalDecrease)
				{
					chk11=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					isStartParticle=false;
				
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar11=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr11);
						}
					}
				}else{
					alphaVar11=alphaVar11+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
					if(!isStartParticle)
						{isStartParticle=true;
						starsOnAlphaDecrease.Play ();
					}
					}

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.transform.position=rectSpr.transform.position;
						
					}

					spr11.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar11));
					if(gameObject.transform.name=="mopeTool")
					{
						GameObject.Find(spr11.transform.name+"Ind").GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar11));
					}
				}
			}
		}


		if(spr12 != null)
		{
			if (rectSpr.transform.position.x > spr12.transform.position.x + spr12.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr12.transform.position.y + spr12.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr12.transform.position.x + spr12.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr12.transform.position.y + spr12.GetBounds().max.y / 2 && !chk12)
			{	
				if(alphaVar12 > totalDecrease)
				{
					chk12=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					isStartParticle=false;
				
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar12=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr12);
						}
					}
				}else{
					alphaVar12=alphaVar12+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						if(!isStartParticle)
						{
							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.transform.position=rectSpr.transform.position;
						
					}

					spr12.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar12));

				}
			}
		}

		if(spr13 != null)
		{
			if (rectSpr.transform.position.x > spr13.transform.position.x + spr13.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr13.transform.position.y + spr13.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr13.transform.position.x + spr13.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr13.transform.position.y + spr13.GetBounds().max.y / 2 && !chk13)
			{	
				if(alphaVar13 > totalDecrease)
				{
					chk13=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					isStartParticle=false;
				
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar13=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr13);
						}
					}
				}else{
					alphaVar13=alphaVar13+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						if(!isStartParticle)
						{
							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.transform.position=rectSpr.transform.position;
						
					}

					spr13.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar13));

				}
			}
		}

		if(spr14 != null)
		{
			if (rectSpr.transform.position.x > spr14.transform.position.x + spr14.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr14.transform.position.y + spr14.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr14.transform.position.x + spr14.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr14.transform.position.y + spr14.GetBounds().max.y / 2 && !chk14)
			{	
				if(alphaVar14 > totalDecrease)
				{
					chk14=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					isStartParticle=false;
				
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar14=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr14);
						}
					}
				}else{
					alphaVar14=alphaVar14+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						if(!isStartParticle)
						{
							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.transform.position=rectSpr.transform.position;
						
					}

					spr14.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar14));

				}
			}
		}

		if(spr15 != null)
		{
			if (rectSpr.transform.position.x > spr15.transform.position.x + spr15.GetBounds().min.x / 2 && rectSpr.transform.position.y > spr15.transform.position.y + spr15.GetBounds().min.y / 2
				&& rectSpr.transform.position.x < spr15.transform.position.x + spr15.GetBounds().max.x / 2 && rectSpr.transform.position.y < spr15.transform.position.y + spr15.GetBounds().max.y / 2 && !chk15)
			{	
				if(alphaVar15 > totalDecrease)
				{
					chk15=true;
					if(sound!=null)
					{
						sound.Stop();
					}
					isStartParticle=false;
				
					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.Stop();
					}

					if(gameObject.transform.name=="pimplePin")
					{
						redspots.Play();
					}


					alphaVar15=totalDecrease;
					if(targetObject && !actionName.Equals(string.Empty))
					{
						if(!sendObj)
						{
							targetObject.SendMessage(actionName);
						}else{
							targetObject.SendMessage(actionName,spr15);
						}
					}
				}else{
					alphaVar15=alphaVar15+decreasingVal;
					if(sound!=null)
					{
						if(!sound.isPlaying)
						{ 
							sound.Play();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						if(!isStartParticle)
						{
							isStartParticle=true;
							starsOnAlphaDecrease.Play ();
						}
					}

					if(starsOnAlphaDecrease!=null)
					{
						starsOnAlphaDecrease.transform.position=rectSpr.transform.position;
						
					}

					spr15.transform.GetComponent<tk2dSprite>().color=new Color(	1,1,1,(1-alphaVar15));

				}
			}
		}


		// Fires once per drag frame after every spot has been tested, whether or not any spot
		// changed.
		if (ActionMoveEvent != null) ActionMoveEvent();
	}

	/// <summary>
	/// Ends a drag: drops the draw order, snaps the tool back to where it was pressed, hides the
	/// close-up parts, stops the wear effect and sound, and shows the cursor. Counters, done flags,
	/// spot tags and isStartParticle are left as they are, so a half-worn spot stays half worn for
	/// the next drag.
	/// </summary>
	void OnMouseUp()
	{
		transform.gameObject.transform.GetComponent<Renderer>().sortingOrder = 10;

		// Jumps straight back to the position OnMouseDown stored.
		gameObject.transform.position= setPosOnUP;

		if(gameObject.transform.name=="tool4" || gameObject.transform.name=="tool5" || gameObject.transform.name=="tool6" || gameObject.transform.name=="tool7"){
			closeUp.SetActive (false);
		}

		// Stops whichever effect the field holds now, which may be a scene effect swapped in
		// during the drag.
		if(starsOnAlphaDecrease!=null)
		{
			if(starsOnAlphaDecrease.isPlaying)
			{
				starsOnAlphaDecrease.Stop();
			}
		}

		if(sound!=null)
		{
			if(sound.isPlaying)
			{
				sound.Stop();
			}
		}

		if(gameObject.transform.name=="tool4" || gameObject.transform.name=="tool5" || gameObject.transform.name=="tool6" || gameObject.transform.name=="tool7"){
			gameObject.transform.GetChild (3).transform.gameObject.GetComponent<Renderer>().enabled =false;
		}

		Cursor.visible = true;

		// Raised last, after the tool is back in place and the cursor is visible.
		if (ActionUpEvent != null) ActionUpEvent();
	}
}
