/*
 * Each effect script is put on a new object that also carries a tk2dSprite. Game time is then
 * advanced with UnityHost.Run or Frame, and the transform or sprite alpha is checked at chosen
 * moments. The tweens behind these effects are iTween components. Each applies its value in Update
 * from elapsed scaled time, so check times sit a few hundredths of a second past a boundary to let
 * the last frame land. Effect returns an active object, so fields set just after it are in place
 * before the script's Start runs on the next frame. Objects from Scenes.Inactive get their fields
 * before SetActive for the same reason.
 */
using UnityEngine;
using Xunit;

/// <summary>Tween, alpha and slide effects (jobs 32 to 34), run from their Start on the tween stand-in.</summary>
public class EffectTests : Stage
{
	static T Effect<T>(float x = 0f, float y = 0f) where T : Component
	{
		// The sprite goes on before the effect, because several checks read its colour or FlipX.
		GameObject go = Make(typeof(T).Name, x, y);
		go.AddComponent<tk2dSprite>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Passes when actual lies within tolerance of expected, both ends included.
	/// </summary>
	static void Near(float expected, float actual, float tolerance = 0.02f) { Assert.InRange(actual, expected - tolerance, expected + tolerance); }
	static float Alpha(Component c) { return c.GetComponent<tk2dSprite>().color.a; }

	[Fact]
	public void Arrow_swings_its_width_to_98_percent_and_back()
	{
		ArrowEffect arrow = Effect<ArrowEffect>();
		// The first check falls just past the 0.22 s swing and the second once the width has come
		// back. Tolerances can be tight because a finished tween applies phase 1, which lands
		// exactly on the end value.
		UnityHost.Run(0.22f);
		Near(0.98f, arrow.transform.localScale.x, 0.002f);
		UnityHost.Run(0.2f);
		Near(1f, arrow.transform.localScale.x, 0.003f);
	}

	[Fact]
	public void Button_rocks_from_five_to_minus_five_degrees_and_back()
	{
		ButtonEffect button = Effect<ButtonEffect>();
		UnityHost.Frame();
		Near(5f, button.transform.eulerAngles.z, 0.5f);
		UnityHost.Run(0.23f);
		Near(-5f, button.transform.eulerAngles.z, 0.5f);
		UnityHost.Run(0.22f);
		Near(5f, button.transform.eulerAngles.z, 0.5f);
	}

	[Fact]
	public void Football_spins_at_750_degrees_a_second()
	{
		footballEffect ball = Effect<footballEffect>();
		UnityHost.Run(2.02f);
		// At 750 degrees a second, two seconds turn 1500 degrees, taken from a start of 5, so
		// -1495 is expected. The 15 degree tolerance covers the extra 0.02 s (0.02 × 750).
		Near(5f - 1500f, ball.transform.eulerAngles.z, 15f);
	}

	[Fact]
	public void Punch_swells_the_scale_and_swings_back()
	{
		punchScaleEffect punch = Effect<punchScaleEffect>();
		UnityHost.Run(0.27f);
		Assert.True(punch.transform.localScale.x > 1.2f);
		Assert.True(punch.transform.localScale.y > 1.2f);
		// At the end phase is 1, where the punch factor (1 - phase) is 0, so the scale falls back
		// to its start of 1.
		UnityHost.Run(1.25f);
		Near(1f, punch.transform.localScale.x);
	}

	[Fact]
	public void Shaky_shakes_only_on_its_axis_within_the_amount()
	{
		GameObject go = Scenes.Inactive("shaky");
		Shaky shaky = go.AddComponent<Shaky>();
		shaky.shakyX = 0.5f;
		shaky.time = 1f;
		go.SetActive(true);
		UnityHost.Run(0.3f);
		// Jitter on x draws from -0.5 to 0.5 and is scaled down by (1 - phase), so x stays inside
		// that range. On y the amount is 0, so Range(-0, 0) keeps y exactly 0.
		Assert.NotEqual(0f, go.transform.position.x);
		Assert.InRange(go.transform.position.x, -0.5f, 0.5f);
		Assert.Equal(0f, go.transform.position.y);
	}

	[Fact]
	public void Zoom_alternates_wide_and_tall()
	{
		ZoomInOut zoom = Effect<ZoomInOut>();
		zoom.x = zoom.y = 0.1f;
		zoom.time = 1f;
		// Each check comes 0.02 s after a one-second leg ends: first wide, then tall.
		UnityHost.Run(1.02f);
		At(1.1f, 0.9f, zoom.transform.localScale);
		UnityHost.Run(1f);
		At(0.9f, 1.1f, zoom.transform.localScale);
	}

	[Fact]
	public void Indication_turns_and_moves_by_its_offset()
	{
		moveIndication hint = Effect<moveIndication>(2f, 1f);
		hint.x = 1f;
		hint.rotate = 30f;
		hint.time = 1f;
		// The x offset of 1 is added to the start x of 2 while y keeps its 1. The 30 degree angle
		// is compared exactly, because the finished tween applies phase 1.
		UnityHost.Run(1.1f);
		At(3f, 1f, hint.transform.position);
		Assert.Equal(30f, hint.transform.eulerAngles.z);
	}

	[Fact]
	public void Title_moves_and_spins_then_turns_back_and_punches()
	{
		TitleEffect title = Effect<TitleEffect>();
		title.MOveTo = new Vector2(2f, 0f);
		title.time = 1f;
		title.rotation = 90f;
		title.rotation_speed = 90f;
		// Halfway through a one-second move to x 2 and a 90 degree turn, x is near 1 and the x
		// angle near 45; the wider tolerances leave room for easing.
		UnityHost.Run(0.52f);
		Near(1f, title.transform.position.x, 0.05f);
		Near(45f, title.transform.eulerAngles.x, 2f);
		UnityHost.Run(0.6f);
		// About 1.1 s in, the scale is off 1, so the punch has begun. After 2.6 s, position, angle
		// and scale must all have settled back.
		Assert.NotEqual(1f, title.transform.localScale.x);
		UnityHost.Run(1.5f);
		At(2f, 0f, title.transform.position);
		Near(0f, title.transform.eulerAngles.x, 0.1f);
		Near(1f, title.transform.localScale.x);
	}

	[Fact]
	public void Rotatory_effect_turns_after_its_delay_and_back_once()
	{
		RotatoryEffect turn = Effect<RotatoryEffect>();
		turn.angleAxis = "z";
		turn.angle = 90f;
		turn.time = 1f;
		turn.speed = 90f;
		turn.Delay = 0.5f;
		// At 0.45 s the 0.5 s delay has not run out, so the angle is still exactly 0. It reaches
		// 90 by 1.55 s and is back to 0 by 3.15 s.
		UnityHost.Run(0.45f);
		Assert.Equal(0f, turn.transform.eulerAngles.z);
		UnityHost.Run(1.1f);
		Near(90f, turn.transform.eulerAngles.z, 1f);
		UnityHost.Run(1.6f);
		Near(0f, turn.transform.eulerAngles.z, 1f);
	}

	[Fact]
	public void Rotatory_loop_turns_over_and_over_and_starts_again_after_a_stop()
	{
		RotatoryLoop loop = Effect<RotatoryLoop>();
		loop.angleAxis = "z";
		loop.angle = 90f;
		loop.speed = 90f;
		loop.loopType = iTween.LoopType.loop;
		// With 90 degrees at 90 a second the cycle lasts one second. Loop mode takes phase modulo
		// 1, so 0.52 s and 1.52 s both give phase 0.52 and an angle near 45.
		UnityHost.Run(0.52f);
		Near(45f, loop.transform.eulerAngles.z, 2f);
		UnityHost.Run(1f);
		Near(45f, loop.transform.eulerAngles.z, 2f);
		// Stop removes every iTween on the object. The angle is reset so the restarted rotation is
		// measured from 0 again.
		iTween.Stop(loop.gameObject);
		loop.transform.eulerAngles = Vector3.zero;
		loop.StartAgainRotation();
		UnityHost.Run(0.52f);
		Near(45f, loop.transform.eulerAngles.z, 2f);
	}

	[Fact]
	public void Lid_turns_after_its_delay_then_sends_its_post_action()
	{
		DhakanEffect lid = Scenes.Inactive("lid").AddComponent<DhakanEffect>();
		lid.rotationAlong = "z";
		lid.angle = 90f;
		lid.speed = 90f;
		lid.time = 1f;
		lid.delay = 0.5f;
		lid.targetObject = Make("pot");
		Receiver pot = lid.targetObject.AddComponent<Receiver>();
		lid.postActionName = "Done";
		lid.gameObject.SetActive(true);
		// Still unturned when the 0.5 s delay ends. No message by 1.4 s, then Receiver logs
		// exactly one Done once the turn has finished by 1.6 s.
		UnityHost.Run(0.5f);
		Assert.Equal(0f, lid.transform.eulerAngles.z);
		UnityHost.Run(0.9f);
		Assert.Empty(pot.messages);
		UnityHost.Run(0.2f);
		Near(90f, lid.transform.eulerAngles.z, 1f);
		Assert.Single(pot.messages);
	}

	[Fact]
	public void Cloud_drifts_back_and_forth_flipping_its_sprite()
	{
		CloudEffect cloud = Scenes.Inactive("cloud").AddComponent<CloudEffect>();
		cloud.gameObject.AddComponent<tk2dSprite>();
		cloud.initialx = cloud.initialy = -1f;
		cloud.finalx = cloud.finaly = 3f;
		cloud.time = 1f;
		cloud.gameObject.SetActive(true);
		// By 1.05 s the first leg up to y 3 is done and the sprite is flipped. Half a second later
		// y is near the midpoint 1, and by 2.05 s x is back at -1 with the flip cleared.
		UnityHost.Run(1.05f);
		Near(3f, cloud.transform.position.y, 0.15f);
		Assert.True(cloud.GetComponent<tk2dSprite>().FlipX);
		UnityHost.Run(0.5f);
		Near(1f, cloud.transform.position.y, 0.1f);
		UnityHost.Run(0.5f);
		Near(-1f, cloud.transform.position.x, 0.1f);
		Assert.False(cloud.GetComponent<tk2dSprite>().FlipX);
	}

	[Fact]
	public void Cloud_movement_crosses_to_six_and_starts_over()
	{
		CloudMovement cloud = Effect<CloudMovement>();
		cloud.time = 2f;
		UnityHost.Run(1.02f);
		// Crossing 6 units in 2 s puts x at 3 after one second. Reading 1.5 at 2.52 s shows the
		// cloud began again from the left rather than resting at 6.
		Near(3f, cloud.transform.position.x, 0.05f);
		UnityHost.Run(1.5f);
		Near(1.5f, cloud.transform.position.x, 0.05f);
	}

	/// <summary>
	/// Over three legs the object must stay within min and max on both axes. It must also still
	/// carry an iTween, which shows a new leg started when the last one ended.
	/// </summary>
	static void Wanders(Component c, float seconds, float min, float max)
	{
		for (int leg = 0; leg < 3; leg++)
		{
			UnityHost.Run(seconds);
			Assert.InRange(c.transform.position.x, min, max);
			Assert.InRange(c.transform.position.y, min, max);
			Assert.NotNull(c.GetComponent<iTween>());
		}
	}

	[Fact]
	public void Random_cloud_keeps_wandering_inside_its_bounds()
	{
		CloudRandomMove cloud = Scenes.Inactive("cloud").AddComponent<CloudRandomMove>();
		cloud.minWidth = cloud.minHeight = 1f;
		cloud.maxWidth = cloud.maxHeight = 2f;
		cloud.time = 1f;
		cloud.gameObject.SetActive(true);
		Wanders(cloud, 1.1f, 1f, 2f);
	}

	[Fact]
	public void Random_movement_keeps_wandering_inside_its_bounds()
	{
		RandomMovement mover = Scenes.Inactive("mover").AddComponent<RandomMovement>();
		mover.minWidth = mover.minHeight = -1f;
		mover.maxWidth = mover.maxHeight = 1f;
		mover.gameObject.SetActive(true);
		Wanders(mover, 5.1f, -1f, 1f);
	}

	[Fact]
	public void Insect_turns_a_quarter_and_heads_somewhere_new_after_each_leg()
	{
		insectsMovement insect = Effect<insectsMovement>();
		Wanders(insect, 5.1f, insectsMovement.minHeight, insectsMovement.maxHeight);
		// Wanders holds both axes to the height bounds; x is then also held to the width bounds.
		Assert.InRange(insect.transform.position.x, insectsMovement.minWidth, insectsMovement.maxWidth);
		Assert.Equal(270f, insect.transform.eulerAngles.z);
	}

	[Fact]
	public void Drop_falls_and_restarts_from_the_top_each_time()
	{
		dropFallingEffect drop = Effect<dropFallingEffect>(0f, 2f);
		drop.initialx = 1f;
		drop.initialy = 4f;
		drop.finalx = 1.5f;
		drop.finaly = -3f;
		drop.time = 0.9f;
		// The first fall starts from the placed position (0, 2), so its midpoint is (0.75, -0.5).
		// Later falls start from (1, 4), so theirs is (1.25, 0.5). Each check comes 0.45 s in,
		// half of the 0.9 s fall.
		UnityHost.Frame();
		for (int fall = 1; fall <= 10; fall++)
		{
			UnityHost.Run(0.45f);
			Near(fall == 1 ? 0.75f : 1.25f, drop.transform.position.x);
			Near(fall == 1 ? -0.5f : 0.5f, drop.transform.position.y, 0.15f);
			float y = drop.transform.position.y;
			// Steps frame by frame, at most 60, until y rises, which marks the restart at the top.
			for (int frame = 0; frame < 60 && drop.transform.position.y <= y; frame++)
			{
				y = drop.transform.position.y;
				UnityHost.Frame();
			}
		}
	}

	/// <summary>Hidden for its span, shown for the next, hidden again.</summary>
	static void Blinks(Component eye, float hidden, float shown)
	{
		// Checks 0.1 s before the hidden span ends and 0.1 s after it. The final check comes once
		// the shown span has passed.
		UnityHost.Run(hidden - 0.1f);
		Assert.Equal(0f, Alpha(eye));
		UnityHost.Run(0.2f);
		Assert.Equal(1f, Alpha(eye));
		UnityHost.Run(shown);
		Assert.Equal(0f, Alpha(eye));
	}

	[Fact]
	public void Blink_hides_and_shows_for_its_times()
	{
		BlinkEffect blink = Effect<BlinkEffect>();
		blink.timeMin = blink.timeMax = 1f;
		Blinks(blink, 1f, 1f);
	}

	[Fact]
	public void Eye_blinks_shut_for_its_time_and_open_for_a_quarter()
	{
		EYEBLINK eye = Effect<EYEBLINK>();
		eye.timeMin = eye.timeMax = 2f;
		// Open for 0.5 s, a quarter of the 2 s shut time.
		Blinks(eye, 2f, 0.5f);
	}

	[Fact]
	public void Eye_blinks_for_equal_spans()
	{
		EYEBLINK1 eye = Effect<EYEBLINK1>();
		eye.time = 1f;
		Blinks(eye, 1f, 1f);
	}

	[Fact]
	public void Fade_in_fades_the_sprite_out_then_hides_the_help_camera()
	{
		GameObject help = Make("helpScreenCamera");
		FadeIn fade = Effect<FadeIn>();
		fade.time = 1f;
		fade.alphaVal = 1f;
		// Halfway through, alpha is near 0.5 and the help camera is still up. It is hidden only
		// once the fade has ended.
		UnityHost.Run(0.52f);
		Near(0.5f, Alpha(fade), 0.11f);
		Assert.True(help.activeSelf);
		UnityHost.Run(0.6f);
		Near(0f, Alpha(fade), 0.11f);
		Assert.False(help.activeSelf);
	}

	[Fact]
	public void Fade_out_brings_the_sprite_up()
	{
		FadeOut fade = Effect<FadeOut>();
		fade.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		fade.time = 1f;
		fade.alphaVal = 1f;
		UnityHost.Run(0.52f);
		Near(0.5f, Alpha(fade), 0.11f);
		UnityHost.Run(1f);
		Near(1f, Alpha(fade), 0.11f);
	}

	[Fact]
	public void Pulse_falls_and_rises_until_its_time_is_up()
	{
		GameObject go = Scenes.Inactive("pulse");
		go.AddComponent<tk2dSprite>();
		go.AddComponent<FadeInPulse>().time = 2f;
		go.SetActive(true);
		// Alpha is near 0.5 at 0.27 s, has fallen to a low by 0.67 s and rises again by 0.77 s.
		// The object is gone once its 2 s are up.
		UnityHost.Run(0.27f);
		Near(0.5f, Alpha(go.transform), 0.05f);
		UnityHost.Run(0.4f);
		float low = Alpha(go.transform);
		UnityHost.Run(0.1f);
		Assert.True(Alpha(go.transform) > low + 0.1f);
		Assert.NotNull(Find("pulse"));
		UnityHost.Run(1.3f);
		Assert.Null(Find("pulse"));
	}

	[Fact]
	public void Finished_slide_rotation_marks_the_slides_done()
	{
		GameObject card = Make("card");
		card.AddComponent<SlideEffect>();
		// The flag is static, so it is cleared first; otherwise a true left over from another test
		// could leak in.
		SlideEffect.isSlideEffectDone = false;
		// The onComplete message rotateDone goes to the card after the 0.5 s turn, so the flag is
		// still false at 0.4 s and true at 0.6 s.
		iTween.RotateTo(card, iTween.Hash("y", 180f, "time", 0.5f, "onComplete", "rotateDone", "onCompleteTarget", card));
		UnityHost.Run(0.4f);
		Assert.False(SlideEffect.isSlideEffectDone);
		UnityHost.Run(0.2f);
		Assert.True(SlideEffect.isSlideEffectDone);
	}
}
