/*
 * Drives a set of touch and drag components through simulated Unity input and checks what each one
 * does to its scene. Every test builds its scene with the Stage helpers, then presses, drags and
 * releases the component, and advances time with UnityHost.Frame or UnityHost.Run so that tweens,
 * timers and per-frame movement can act. Assertions then read sprite alphas and ids, sorting
 * orders, particle and audio state, Receiver messages and Events counts. Each test builds its own
 * objects and does not depend on another test.
 */
using UnityEngine;
using Xunit;

/// <summary>Touch and drag components (jobs 14 to 31), pressed, dragged and released as Unity sends it.</summary>
public class TouchTests : Stage
{
	/// <summary>
	/// Reads the Renderer's sortingOrder, which these components raise while an item is held and
	/// lower again on release; it throws if the object has no Renderer.
	/// </summary>
	static int Order(Component c) { return c.GetComponent<Renderer>().sortingOrder; }
	/// <summary>
	/// Alpha of the tk2d sprite's color, which the rubbing tools fade between 0 and 1.
	/// </summary>
	static float Alpha(tk2dSprite s) { return s.color.a; }

	/// <summary>
	/// The press is expected to play the click and the sparkles and hide the cursor. The release is
	/// expected to show the cursor again and drop the sorting order from 20 to 10.
	/// </summary>
	[Fact]
	public void Drag_clicks_sparkles_follows_above_the_others_and_snaps_back()
	{
		AudioSource click = Add<AudioSource>("button_click");
		ParticleSystem stars = Add<ParticleSystem>("Stars");
		Drag item = Tool<Drag>("item", 1f, 1f);
		// Counts down, move and up callbacks on the item so the last assertion can check that
		// exactly one of each arrived.
		Events events = new Events(item);
		Press(item);
		Assert.True(click.isPlaying);
		Assert.True(stars.isPlaying);
		At(1f, 1f, stars.transform.position);
		Assert.Equal(20, Order(item));
		Assert.False(Cursor.visible);
		Drag(item, 2f, -1f);
		At(2f, -1f, item.transform.position);
		Release(item);
		At(1f, 1f, item.transform.position);
		Assert.Equal(10, Order(item));
		Assert.True(Cursor.visible);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { events.down, events.move, events.up });
	}

	/// <summary>
	/// The shape is tagged "Cin" and has idle RandomMovement and RotatoryLoop. Release is expected
	/// to start a hop: y reaches about 0.5 after 0.3 s and is back near 0 after 0.7 s. The hand
	/// clip switches from ShapeHand2 to ShapeHand, and idle motion resumes about 1.7 s after
	/// release.
	/// </summary>
	[Fact]
	public void Drag2_hides_marks_carries_particles_then_hops_and_a_Cin_shape_resumes_idle_motion()
	{
		ParticleSystem particles = Add<ParticleSystem>("ShapePar");
		Drag2 shape = Tool<Drag2>("shape", 1f, 0f);
		GameObject marks = Make("marks", 1f, 0f, shape.transform);
		for (int i = 0; i < 4; i++) Make("mark" + i, 1f, 0f, marks.transform);
		tk2dSpriteAnimator hand = Make("hand", 1f, 0f, shape.transform).AddComponent<tk2dSpriteAnimator>();
		shape.tag = "Cin";
		RandomMovement idle = shape.gameObject.AddComponent<RandomMovement>();
		// Setting both widths to 5 fixes the idle sideways range so the later x check can expect a
		// small drift past 3.
		idle.minWidth = idle.maxWidth = 5f;
		RotatoryLoop turn = shape.gameObject.AddComponent<RotatoryLoop>();
		turn.angleAxis = "z";
		turn.angle = 10f;
		turn.time = 1f;
		turn.speed = 10f;
		UnityHost.Frame();
		Events events = new Events(shape);

		Press(shape);
		// Pressing is expected to remove any iTween from the shape.
		Assert.Null(shape.GetComponent<iTween>());
		// Of the four marks, the press is expected to hide children 1 and 3 while child 0 stays
		// active; child 2 is not checked.
		Assert.False(marks.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(marks.transform.GetChild(3).gameObject.activeSelf);
		Assert.True(marks.transform.GetChild(0).gameObject.activeSelf);
		Assert.True(particles.isPlaying);
		Drag(shape, 3f, 0f);
		At(3f, 0f, shape.transform.position);
		At(3f, 0f, particles.transform.position);
		Release(shape);
		Assert.False(particles.isPlaying);
		Assert.Equal("ShapeHand2", hand.clipName);
		Assert.True(hand.Playing);
		UnityHost.Run(0.3f);
		Assert.Equal(0.5f, shape.transform.position.y, 1);
		UnityHost.Run(0.4f);
		Assert.Equal(0f, shape.transform.position.y, 1);
		Assert.False(hand.Playing);
		UnityHost.Run(0.8f);
		Assert.Equal(3f, shape.transform.position.x, 2);
		UnityHost.Run(0.2f);
		Assert.Equal("ShapeHand", hand.clipName);
		Assert.True(hand.Playing);
		// The resumed idle motion is expected to have moved x just past 3 and turned z between
		// -9.9 and -8 degrees, with 10 degrees and speed 10 set on the RotatoryLoop.
		Assert.InRange(shape.transform.position.x, 3.01f, 3.1f);
		Assert.InRange(shape.transform.eulerAngles.z, -9.9f, -8f);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { events.down, events.move, events.up });
	}

	/// <summary>
	/// The pipe starts at 30 degrees and is turned to 60 while held. After release and 0.55 s it is
	/// expected back at 30, so the component restores its starting angle rather than holding the
	/// angle at release.
	/// </summary>
	[Fact]
	public void Drag2d_follows_and_the_pipe_turns_back_to_its_angle()
	{
		Drag2d pipe = Tool<Drag2d>("anesthesiaPipe", 0f, 0f);
		pipe.gameObject.AddComponent<Rigidbody2D>();
		pipe.transform.eulerAngles = new Vector3(0f, 0f, 30f);
		Press(pipe);
		// fixedAngle is expected true while held and false after release, so the Rigidbody2D can
		// rotate only when the pipe is let go.
		Assert.True(pipe.GetComponent<Rigidbody2D>().fixedAngle);
		Drag(pipe, -2f, 1f);
		At(-2f, 1f, pipe.transform.position);
		pipe.transform.eulerAngles = new Vector3(0f, 0f, 60f);
		Release(pipe);
		Assert.False(pipe.GetComponent<Rigidbody2D>().fixedAngle);
		UnityHost.Run(0.55f);
		Assert.Equal(30f, pipe.transform.eulerAngles.z, 1);
	}

	/// <summary>A rubbing tool's scene: the sprite it fades, its sound, its stars and the target told when done.</summary>
	static T Rubber<T>(out tk2dSprite spr, out Receiver target) where T : Component
	{
		spr = Sprite("dirt");
		target = Add<Receiver>("target");
		T tool = Tool<T>("tool");
		// T is only constrained to Component, so dynamic lets one setup assign the same fields on
		// both DragAlphaDEC and DragAlphaIN. A missing or mistyped member fails at run time, not
		// at compile time.
		dynamic script = tool;
		// The box is -1..1 on both axes; later drags inside and outside it test whether rubbing
		// counts.
		script.minX = -1f; script.maxX = 1f; script.minY = -1f; script.maxY = 1f;
		script.spr = spr;
		script.sound = Add<AudioSource>("rub sound");
		script.stars = Add<ParticleSystem>("stars");
		script.targetObject = target.gameObject;
		script.actionName = "Done";
		return tool;
	}

	[Fact]
	public void Rubbing_in_the_box_fades_the_sprite_out_and_sends_the_action_once()
	{
		DragAlphaDEC tool = Rubber<DragAlphaDEC>(out tk2dSprite spr, out Receiver target);
		Press(tool);
		// Ten frames at (3, 3) lie outside the -1..1 box, so alpha stays 1.
		Drag(tool, 3f, 3f, 10);
		Assert.Equal(1f, Alpha(spr));
		// 100 frames inside the box bring alpha from 1 to 0.5, about 0.005 per frame. 150 more
		// would pass zero, so the next check expects alpha held near 0, one Done message, stars
		// playing and the rub sound stopped.
		Drag(tool, 0.5f, 0.5f, 100);
		Assert.Equal(0.5f, Alpha(spr), 2);
		Assert.True(tool.sound.isPlaying);
		Drag(tool, 0.5f, 0.5f, 150);
		Assert.InRange(Alpha(spr), -0.01f, 0.01f);
		Assert.Single(target.messages);
		Assert.True(tool.stars.isPlaying);
		Assert.False(tool.sound.isPlaying);
		Release(tool);
		At(0f, 0f, tool.transform.position);
	}

	[Fact]
	public void Rubbing_in_the_box_fades_the_sprite_in_and_sends_the_action_once()
	{
		DragAlphaIN tool = Rubber<DragAlphaIN>(out tk2dSprite spr, out Receiver target);
		// Starts fully transparent so the in-fading tool can be traced upward: 100 frames reach
		// 0.5 and 150 more are expected to stop near 1 with a single message.
		spr.color = new Color(1f, 1f, 1f, 0f);
		Press(tool);
		Drag(tool, 0.5f, -0.5f, 100);
		Assert.Equal(0.5f, Alpha(spr), 2);
		Drag(tool, 0.5f, -0.5f, 150);
		Assert.InRange(Alpha(spr), 0.99f, 1.01f);
		Assert.Single(target.messages);
		Assert.True(tool.stars.isPlaying);
		Release(tool);
		At(0.5f, -0.5f, tool.transform.position);
	}

	/// <summary>
	/// Adds a child sprite at the tool's position to act as the hot spot (rectSpr). Because it is a
	/// child, it moves with the tool.
	/// </summary>
	static tk2dSprite Tip(Component tool)
	{
		return Make("tip", tool.transform.position.x, tool.transform.position.y, tool.transform).AddComponent<tk2dSprite>();
	}

	[Fact]
	public void Multi_rubbing_fades_each_mark_under_the_hot_spot_raises_the_bar_and_sends_the_mark()
	{
		GameObject bar = Make("statusBar");
		Receiver target = Add<Receiver>("target");
		DragAlphaDECMulti tool = Tool<DragAlphaDECMulti>("sponge");
		tool.rectSpr = Tip(tool);
		// The hot spot is placed 1 unit right of the tool at (0, 0). Dragging the tool to (1.2,
		// 0.2) puts the child near (2.2, 0.2), over mark1 at (2, 0). Dragging to (-3, 0) puts it
		// near (-2, 0), over mark9.
		tool.rectSpr.transform.position = new Vector3(1f, 0f, 0f);
		tool.spr1 = Sprite("mark1", 2f, 0f, 2f);
		tool.spr9 = Sprite("mark9", -2f, 0f, 2f);
		tool.targetObject = target.gameObject;
		tool.actionName = "Done";
		// With sendObj set, each finished mark is sent to the target as the sprite itself, which
		// is why the later message lists contain spr1 and spr9.
		tool.sendObj = true;
		tool.stars = Add<ParticleSystem>("stars");
		tool.stars2 = Add<ParticleSystem>("stars2");
		Press(tool);
		Drag(tool, 1.2f, 0.2f, 50);
		Assert.Equal(0.5f, Alpha(tool.spr1), 2);
		// Each rubbing frame is expected to raise the status bar by 0.0215, so 50 frames give y =
		// 1.075.
		Assert.Equal(50 * 0.0215f, bar.transform.position.y, 0.001f);
		// 60 more frames over mark1, 110 in total, finish it and send spr1 once.
		Drag(tool, 1.2f, 0.2f, 60);
		Assert.Equal(new object[] { tool.spr1 }, target.messages);
		Drag(tool, -3f, 0f, 110);
		Assert.Equal(new object[] { tool.spr1, tool.spr9 }, target.messages);
		Assert.InRange(Alpha(tool.spr9), -0.01f, 0.01f);
		Assert.True(tool.stars.isPlaying && tool.stars2.isPlaying);
		Release(tool);
		At(0f, 0f, tool.transform.position);
	}

	/// <summary>
	/// A tool named pimplePin is expected to finish its mark on the first touch: after only 3
	/// frames the target receives "Done" and red spots play. Alpha has dropped only to 0.99, and
	/// the bar y of 0.005375 is a quarter of the 0.0215 per-frame rise seen in the sponge test.
	/// </summary>
	[Fact]
	public void Pimple_pin_finishes_a_mark_at_its_first_touch()
	{
		Make("statusBar");
		Receiver target = Add<Receiver>("target");
		DragAlphaDECMulti pin = Tool<DragAlphaDECMulti>("pimplePin");
		pin.rectSpr = Tip(pin);
		pin.spr1 = Sprite("pimple", 2f, 0f, 2f);
		pin.redspots = Add<AudioSource>("red spots");
		pin.targetObject = target.gameObject;
		pin.actionName = "Done";
		Press(pin);
		Drag(pin, 2f, 0f, 3);
		Assert.Equal(new object[] { "Done" }, target.messages);
		Assert.True(pin.redspots.isPlaying);
		Assert.Equal(0.99f, Alpha(pin.spr1), 3);
		Assert.Equal(0.005375f, Find("statusBar").transform.position.y, 4);
	}

	/// <summary>
	/// Builds a half-rubbing tool with a playing particle named after it and a 100 s iTween on it.
	/// The test that follows expects a press to stop both.
	/// </summary>
	static DragAlphaDECMultiHalf Cleaner(string name, Receiver target)
	{
		DragAlphaDECMultiHalf tool = Tool<DragAlphaDECMultiHalf>(name);
		Add<ParticleSystem>(name + "Particle").Play();
		iTween.MoveTo(tool.gameObject, iTween.Hash("x", 0f, "time", 100f));
		tool.rectSpr = Tip(tool);
		tool.stars = Add<ParticleSystem>("stars");
		tool.starsOnAlphaDecrease = Add<ParticleSystem>("fading stars");
		tool.targetObject = target.gameObject;
		tool.actionName = "Done";
		// totalDecrease 0.5 makes a spot count as cleaned after half its alpha is gone. At 0.01
		// per frame, 25 frames take spot8 to 0.75, and the next 30 frames pass the 0.5 total, so a
		// message is sent.
		tool.totalDecrease = 0.5f;
		// Runs one frame so the playing particle and the tween are active before the test presses.
		UnityHost.Frame();
		return tool;
	}

	[Fact]
	public void Half_rubbing_cleans_spots_under_the_hot_spot_against_the_total_and_finishing_spot_one_last_switches_the_tool_off()
	{
		Receiver target = Add<Receiver>("target");
		ParticleSystem red = Add<ParticleSystem>("red");
		ParticleSystem lightbrown = Add<ParticleSystem>("lightbrown");
		DragAlphaDECMultiHalf mop = Cleaner("mopeTool", target);
		mop.rectSpr.transform.position = new Vector3(1f, 0f, 0f);
		mop.spr1 = Sprite("spot1", 2f, 0f, 2f);
		mop.spr8 = Sprite("spot8", -2f, 0f, 2f);
		// spot8Ind is expected to fade together with spot8, both reaching 0.75.
		tk2dSprite partner = Sprite("spot8Ind");
		Sprite("spot1Ind");
		// Both spots carry tag "1"; the sprites they are matched with are found by name.
		mop.spr1.tag = mop.spr8.tag = "1";
		Press(mop);
		Assert.False(mop.GetComponent<iTween>().isRunning);
		Assert.False(Find("mopeToolParticle").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(30, Order(mop));
		Drag(mop, 1f, 0f, 25);
		At(2f, 0f, red.transform.position);
		Assert.True(red.isPlaying);
		Drag(mop, 1f, 0f, 30);
		Assert.Equal(new object[] { "Done" }, target.messages);
		// Finishing spot1 first does not switch the mop off: its collider and renderer stay
		// enabled.
		Assert.True(mop.GetComponent<BoxCollider>().enabled && mop.GetComponent<Renderer>().enabled);
		Drag(mop, -3f, 0f, 25);
		Assert.Equal(0.75f, Alpha(mop.spr8), 2);
		Assert.Equal(0.75f, Alpha(partner), 2);
		Assert.True(lightbrown.isPlaying);
		Drag(mop, -3f, 0f, 30);
		Assert.Equal(2, target.messages.Count);
		Release(mop);
		At(0f, 0f, mop.transform.position);
		Assert.False(lightbrown.isPlaying);

		DragAlphaDECMultiHalf sponge = Cleaner("sponge", target);
		// The sponge gets the mop's spot8 as its spr1 and spot1 as spr2. It cleans spot1 first,
		// which leaves the collider on, then spr1 last, which is expected to disable collider and
		// renderer and play stars. The message count goes from 2 to 4.
		sponge.spr1 = mop.spr8;
		sponge.spr2 = mop.spr1;
		Press(sponge);
		Drag(sponge, 2f, 0f, 55);
		Assert.True(sponge.GetComponent<BoxCollider>().enabled);
		Drag(sponge, -2f, 0f, 55);
		Assert.Equal(4, target.messages.Count);
		Assert.False(sponge.GetComponent<BoxCollider>().enabled);
		Assert.False(sponge.GetComponent<Renderer>().enabled);
		Assert.True(sponge.stars.isPlaying);
	}

	[Fact]
	public void Half_rubbing_tools_four_to_seven_show_their_close_up_while_held()
	{
		DragAlphaDECMultiHalf tool = Cleaner("tool5", Add<Receiver>("target"));
		// Two plain parts go in first so the lens is the tool's third child; the lens starts
		// disabled so the press can be seen to enable it.
		for (int i = 1; i < 3; i++) Make("part" + i, 0f, 0f, tool.transform);
		Renderer lens = Make("lens", 0f, 0f, tool.transform).AddComponent<SpriteRenderer>();
		lens.enabled = false;
		tool.closeUp = Make("closeUp");
		tool.closeUp.SetActive(false);
		Press(tool);
		Assert.True(tool.closeUp.activeSelf);
		Assert.True(lens.enabled);
		Release(tool);
		Assert.False(tool.closeUp.activeSelf);
		Assert.False(lens.enabled);
	}

	[Fact]
	public void Cotton_dips_in_the_bowl_then_fades_marks_in_and_sends_each()
	{
		// Two markers at (-4, -4) and (-3, -3) bound the bowl area. Dragging to (-3.5, -3.5)
		// between them is expected to dip the cotton and switch the cottonTool sprite to id 1.
		Make("b1", -4f, -4f);
		Make("b2", -3f, -3f);
		GameObject bowl = Make("bowl", 0f, -2f);
		tk2dSprite cotton = Add<tk2dSprite>("cottonTool");
		cotton.Collection.spriteNames.AddRange(new[] { "Antiseptic_Cooten1", "Antiseptic_Cooten2" });
		Receiver target = Add<Receiver>("target");
		DragAlphaINCMulti tool = Tool<DragAlphaINCMulti>("cotton");
		tool.rectSpr = Tip(tool);
		tool.spr1 = Sprite("cut1", 3f, 0f, 2f);
		tool.spr9 = Sprite("cut9", 0f, 3f, 2f);
		tool.targetObject = target.gameObject;
		tool.actionName = "Done";
		tool.stars = Add<ParticleSystem>("stars");
		tool.stars2 = Add<ParticleSystem>("stars2");
		UnityHost.Frame();
		// After one frame both marks start transparent, because this tool fades marks in.
		Assert.Equal(0f, Alpha(tool.spr1));

		Press(tool);
		Assert.Equal(30, Order(tool));
		// Before dipping, rubbing over mark1 for 5 frames leaves it at alpha 0.
		Drag(tool, 3.5f, 0f, 5);
		Assert.Equal(0f, Alpha(tool.spr1));
		Drag(tool, -3.5f, -3.5f);
		Assert.Equal(1, cotton.spriteId);
		// Alternating between two points 0.1 apart makes every one of the 110 frames a real move.
		// That brings mark1 from 0 to about 1 and sends one message.
		for (int i = 0; i < 110; i++) Drag(tool, 3.4f + i % 2 * 0.1f, i % 2 * 0.1f);
		Assert.InRange(Alpha(tool.spr1), 0.99f, 1.01f);
		Assert.Single(target.messages);
		Assert.True(tool.stars.isPlaying && tool.stars2.isPlaying);
		Drag(tool, 0f, 3f, 5);
		// Five frames over mark9 are expected to read alpha 1.2 and send the second message.
		Assert.Equal(1.2f, Alpha(tool.spr9), 3);
		Assert.Equal(2, target.messages.Count);
		Release(tool);
		At(0f, 0f, tool.transform.position);
		// Three seconds after release the bowl is expected to have moved to x = -5.
		UnityHost.Run(3f);
		Assert.Equal(-5f, bowl.transform.position.x, 2);
	}

	/// <summary>
	/// While held, the bone's tk2d scale is expected to be 1 and its order 130. After release the
	/// scale is 0.5 and the order 110.
	/// </summary>
	[Fact]
	public void Bone_grows_and_rises_while_held_and_goes_back_small()
	{
		DragBones bone = Tool<DragBones>("bone", 1f, 1f);
		bone.gameObject.AddComponent<tk2dSprite>();
		Events events = new Events(bone);
		Press(bone);
		At(1f, 1f, bone.GetComponent<tk2dSprite>().scale);
		Assert.Equal(130, Order(bone));
		Drag(bone, 0f, 2f);
		At(0f, 2f, bone.transform.position);
		Release(bone);
		At(1f, 1f, bone.transform.position);
		At(0.5f, 0.5f, bone.GetComponent<tk2dSprite>().scale);
		Assert.Equal(110, Order(bone));
		Assert.Equal(new[] { 1, 1, 1 }, new[] { events.down, events.move, events.up });
	}

	/// <summary>
	/// Each of the three drag frames is expected to add one clone under Ps_MaskClone; the third
	/// clone, index 2, is the one checked.
	/// </summary>
	[Fact]
	public void Paint_stamps_a_mask_clone_every_drag_frame()
	{
		GameObject clones = Make("Ps_MaskClone");
		Make("P_DepthMask");
		AudioSource paint = Add<AudioSource>("SoundPaint");
		ParticleSystem ball = Add<ParticleSystem>("BallParticle");
		DragColor brush = Add<DragColor>("brush");
		Press(brush);
		Drag(brush, 1f, 1f, 3);
		Assert.Equal(3, clones.transform.childCount);
		At(0.8f, 0.65f, clones.transform.GetChild(2).position);
		Assert.True(paint.isPlaying);
		Release(brush);
		Assert.True(ball.isPlaying);
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void Knife_slides_on_its_line_and_snaps_back()
	{
		DragKnife knife = Tool<DragKnife>("knife", 0f, -2.883171f);
		Press(knife);
		Drag(knife, 2f, 1f);
		At(2f, -2.883171f, knife.transform.position);
		Release(knife);
		At(0f, -2.883171f, knife.transform.position);
	}

	/// <summary>
	/// The second drag falls outside the shaker's box and is expected to leave it in place, yet it
	/// still counts as a move, so the move count is 2.
	/// </summary>
	[Fact]
	public void Shake_follows_only_inside_its_box()
	{
		DragShake shaker = Add<DragShake>("shaker");
		Events events = new Events(shaker);
		Press(shaker);
		Drag(shaker, 1f, 2f);
		At(1f, 2f, shaker.transform.position);
		Drag(shaker, 3f, 2f);
		At(1f, 2f, shaker.transform.position);
		Release(shaker);
		Assert.Equal(new[] { 1, 2, 1 }, new[] { events.down, events.move, events.up });
	}

	/// <summary>
	/// One swipe is a press, four drag frames at (0, 0) and a release.
	/// </summary>
	static void Swipe(DragSwipe tool)
	{
		Press(tool);
		Drag(tool, 0f, 0f, 4);
		Release(tool);
	}

	[Fact]
	public void Swipes_fill_the_injection_step_by_step_and_the_seventh_completes_it()
	{
		string[] fills = { "filler0", "filler1", "filler2", "filler3", "filler4", "filler5", "filler6" };
		tk2dSprite filler = Add<tk2dSprite>("injectionFiller");
		filler.Collection.spriteNames.AddRange(fills);
		tk2dSprite inj = Add<tk2dSprite>("INJ");
		inj.Collection.spriteNames.AddRange(new[] { "inj0", "inj1", "inj2", "inj3", "inj4", "inj5", "inj6" });
		Add<tk2dSprite>("indC2");
		Make("c10", 1f, 1f);
		ParticleSystem particles = Add<ParticleSystem>("p1");
		AudioSource bell = Add<AudioSource>("bell");
		GameObject puzzle = Make("injectionPuzzle");
		GameObject injTool = Make("injectiontool");
		DragSwipe tool = Tool<DragSwipe>("syringe", 2f, 2f);

		// Each of the first six swipes is expected to advance both the filler and INJ sprite ids
		// by one, so swipe n shows id n. The 1.1 s run lets time pass before the next swipe.
		for (int step = 1; step <= 6; step++)
		{
			Swipe(tool);
			Assert.Equal(step, filler.spriteId);
			Assert.Equal(step, inj.spriteId);
			At(2f, 2f, tool.transform.position);
			UnityHost.Run(1.1f);
		}
		// The seventh swipe is expected to tag the filler "100", destroy indC2 and play particles
		// and the bell. After 5 s, injectionPuzzle is expected at y = -8 and the tool at x =
		// -1.53.
		Swipe(tool);
		Assert.Equal("100", filler.tag);
		Assert.Null(Find("indC2"));
		Assert.True(particles.isPlaying);
		Assert.True(bell.isPlaying);
		UnityHost.Run(5f);
		Assert.Equal(-8f, puzzle.transform.position.y, 2);
		Assert.Equal(-1.53f, injTool.transform.position.x, 2);
	}

	/// <summary>
	/// Builds a DragToy with the given number of SpriteRenderer children and an animator.
	/// </summary>
	static GameObject Toy(string name, int children)
	{
		GameObject toy = Tool<DragToy>(name, 1f, 1f).gameObject;
		for (int i = 0; i < children; i++) Make(name + " part" + i, 1f, 1f, toy.transform).AddComponent<SpriteRenderer>();
		toy.AddComponent<tk2dSpriteAnimator>();
		return toy;
	}

	static void Hold(GameObject toy, out Vector3 scale, out int order)
	{
		Press(toy.transform);
		Drag(toy.transform, 0f, 0f);
		scale = toy.transform.localScale;
		order = toy.GetComponent<Renderer>().sortingOrder;
	}

	[Fact]
	public void Toys_grow_and_rise_while_held_by_kind_and_are_restored_and_snapped_back()
	{
		// Each tuple lists name, child count, held scale, held order, released scale and released
		// order. The name alone selects the behaviour: toy2 shrinks to 0.5, mtoy1 grows to 1.3,
		// and rToy1 uses orders 23 and 1.
		foreach (var kind in new[] { ("toy2", 2, 0.5f, 20, 1f, 10), ("mtoy1", 0, 1.3f, 20, 1f, 10), ("btoy3", 1, 0.8f, 20, 1f, 10), ("rToy1", 1, 0.7f, 23, 1f, 1) })
		{
			GameObject toy = Toy(kind.Item1, kind.Item2);
			Hold(toy, out Vector3 scale, out int order);
			Assert.Equal(kind.Item3, scale.x);
			Assert.Equal(kind.Item4, order);
			Release(toy.transform);
			At(1f, 1f, toy.transform.position);
			Assert.Equal(kind.Item5, toy.transform.localScale.x);
			Assert.Equal(kind.Item6, toy.GetComponent<Renderer>().sortingOrder);
			// After release, toy2's second child is expected to sit at order 11, one above the
			// toy's 10.
			if (kind.Item1 == "toy2") Assert.Equal(11, toy.transform.GetChild(1).GetComponent<Renderer>().sortingOrder);
			// rToy1 is expected to lose its one child on release.
			if (kind.Item1 == "rToy1") Assert.Equal(0, toy.transform.childCount);
			Object.Destroy(toy);
		}
	}

	[Fact]
	public void Toy_partners_show_their_shadow_while_held()
	{
		// While bbtoy1 is held, the sprite named toy1 is expected at alpha 0.25 and bbtoy1 at
		// order 5; on release the alpha returns to 0.
		tk2dSprite shadow = Add<tk2dSprite>("toy1");
		GameObject toy = Toy("bbtoy1", 0);
		Hold(toy, out _, out int order);
		Assert.Equal(0.25f, shadow.color.a);
		Assert.Equal(5, order);
		Release(toy.transform);
		Assert.Equal(0f, shadow.color.a);

		// btoyy2 is tagged "1", and pressing it is expected to raise the glow under rToy2 to alpha
		// 1; release returns it to 0.
		tk2dSprite glow = Make("glow", 0f, 0f, Make("rToy2").transform).AddComponent<tk2dSprite>();
		GameObject partner = Toy("btoyy2", 0);
		partner.tag = "1";
		Press(partner.transform);
		Assert.Equal(1f, glow.color.a);
		Release(partner.transform);
		Assert.Equal(0f, glow.color.a);
	}

	/// <summary>
	/// Dragging to y = 3 does not move the strip vertically. A drag to x = 2.5, past Max_X 2, is
	/// expected to leave it where the previous drag put it.
	/// </summary>
	[Fact]
	public void Scroller_slides_horizontally_within_its_limits()
	{
		Scroller scroller = Add<Scroller>("strip", 0f, 1f);
		scroller.Min_X = -2f;
		scroller.Max_X = 2f;
		Press(scroller);
		Drag(scroller, 1.5f, 3f);
		At(1.5f, 1f, scroller.transform.position);
		Drag(scroller, 2.5f, 3f);
		At(1.5f, 1f, scroller.transform.position);
		Release(scroller);
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void Dialog_button_raises_press_and_release_inside_its_sprite_only()
	{
		Dialogbtn button = Add<Dialogbtn>("button", 1f, 1f);
		button.gameObject.AddComponent<tk2dSprite>();
		button.nameOfParent = 7;
		int pressed = 0, released = 0;
		button.TouchDown_Click_Event += () => pressed++;
		button.TouchDown_Click_Event_with_int_params += n => released = n;
		UnityHost.Frame();
		// The pointer goes down and up first at x = 1.6, then at x = 1.4, with the button at (1,
		// 1). Only the second click counts, giving one press and the nameOfParent value 7 passed
		// to the int event.
		foreach (float x in new[] { 1.6f, 1.4f })
		{
			Pointer(x, 1.4f);
			UnityHost.mouseHeld = true;
			UnityHost.Frame();
			UnityHost.mouseHeld = false;
			UnityHost.Frame();
		}
		Assert.Equal(1, pressed);
		Assert.Equal(7, released);
	}

	[Fact]
	public void Jigsaw_settles_each_offered_piece_and_calls_back_after_the_last()
	{
		// Six slots sit at y = 4 with hidden renderers; six loose pieces sit below them at y = -4.
		// Piece0 is tagged "1" before the first frame.
		GameObject settled = Make("settledObjects"), loose = Make("setUpObjects");
		for (int i = 0; i < 6; i++)
		{
			Make("place" + i, i, 4f, settled.transform).AddComponent<BoxCollider>();
			settled.transform.GetChild(i).gameObject.AddComponent<SpriteRenderer>().enabled = false;
			Tool<BoxCollider>("piece" + i, i, -4f).transform.parent = loose.transform;
		}
		for (int i = 1; i <= 4; i++) Add<AudioSource>("SPARKLE" + i);
		ParticleSystem star = Add<ParticleSystem>("newStar");
		Add<AudioSource>("thinkSound");
		Make("pPos", 0f, -2f);
		JigSaw jigsaw = Add<JigSaw>("jigsaw");
		Receiver done = jigsaw.gameObject.AddComponent<Receiver>();
		jigsaw.CompleteionCallBack = "Done";
		loose.transform.GetChild(0).tag = "1";
		UnityHost.Frame();

		for (int placed = 0; placed < 6; placed++)
		{
			GameObject piece = null;
			// The piece currently offered is the loose child tagged "1", so the jigsaw is expected
			// to move that tag to a new piece after each one settles.
			for (int i = 0; i < 6; i++) if (loose.transform.GetChild(i).tag == "1") piece = loose.transform.GetChild(i).gameObject;
			iTween.Stop(piece);
			// Names are "pieceN", so Substring(5) yields N, the matching slot index.
			int index = int.Parse(piece.name.Substring(5));
			piece.transform.position = settled.transform.GetChild(index).position;
			UnityHost.Frame();
			Assert.False(piece.activeSelf);
			Assert.True(settled.transform.GetChild(index).GetComponent<Renderer>().enabled);
			if (placed == 0) Assert.True(star.isPlaying);
			// Only the sixth settled piece sends the completion callback.
			Assert.Equal(placed < 5 ? 0 : 1, done.messages.Count);
		}
	}

	[Fact]
	public void Tilt_moves_within_the_bounds_and_brings_the_object_back_past_them_and_moves_up_or_down_once_a_frame_only_towards_a_bound_it_has_not_passed()
	{
		// Horizontal mode with speed 2 and acceleration x 0.5 moves x by 0.5 * 2 = 1 per second.
		// After 1 s from 0, x is 1.
		AccelerometerInput tilt = Add<AccelerometerInput>("tilted");
		tilt.isHorizontal = true;
		tilt.minX = -2f;
		tilt.maxX = 2f;
		tilt.speed = 2f;
		Input.acceleration = new Vector3(0.5f, 0f, 0f);
		UnityHost.Run(1f);
		Assert.Equal(1f, tilt.transform.position.x, 2);
		// Placed at 3, past maxX 2, the object is expected to be brought back toward the bound by
		// 0.5 over 1 s, reaching 2.5.
		tilt.transform.position = new Vector3(3f, 0f, 0f);
		UnityHost.Run(1f);
		Assert.Equal(2.5f, tilt.transform.position.x, 2);

		tilt.isHorizontal = false;
		tilt.isVertical = true;
		tilt.minY = -1f;
		tilt.maxY = 1f;
		// In vertical mode a single frame at 0.1 moves y to 0.1. At 1.5, past maxY, upward tilt
		// leaves y alone, while downward tilt moves it to 1.4, back toward the bound.
		Input.acceleration = new Vector3(0f, 0.1f, 0f);
		UnityHost.Frame();
		Assert.Equal(0.1f, tilt.transform.position.y, 3);
		tilt.transform.position = new Vector3(0f, 1.5f, 0f);
		UnityHost.Frame();
		Assert.Equal(1.5f, tilt.transform.position.y, 3);
		Input.acceleration = new Vector3(0f, -0.1f, 0f);
		UnityHost.Frame();
		Assert.Equal(1.4f, tilt.transform.position.y, 3);
	}
}
