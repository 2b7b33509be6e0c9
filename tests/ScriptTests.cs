using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each script on the stand-in's player loop, as the engine would play it.
/// </summary>
public class ScriptTests {

	/// <summary>
	/// xUnit builds a new instance for every test, so this resets the static player loop before
	/// each one.
	/// </summary>
	public ScriptTests () { PlayerLoop.Reset (); }

	static T Make<T> (string name) where T : Component => new GameObject (name).AddComponent<T> ();

	static void Play (int frames, float seconds, params KeyCode[] keys) {
		for (int i = 0; i < frames; i++) PlayerLoop.Frame (seconds, keys);
	}

	[Fact]
	public void ColorizerRecoloursItsOwnCopyOnceASecond () {
		var given = new Material ();
		var renderer = Make<MeshRenderer> ("Box");
		renderer.sharedMaterial = given;
		var colorizer = renderer.gameObject.AddComponent<Colorizer> ();
		Play (1, .1f);
		Color first = colorizer.BGMat.color;
		Assert.NotSame (given, colorizer.BGMat);
		// After 0.9 s in all the colour still holds. Three more frames reach 1.2 s, which passes
		// the one-second mark.
		Play (8, .1f);
		Assert.Equal (first, colorizer.BGMat.color);
		Play (3, .1f);
		Assert.NotEqual (first, colorizer.BGMat.color);
		Assert.Equal (new Color (1, 1, 1), given.color);
	}//eo ColorizerRecoloursItsOwnCopyOnceASecond

	[Fact]
	public void FlasherTogglesItsSpriteEveryPointFifteenSeconds () {
		var word = Make<SpriteRenderer> ("Word");
		word.gameObject.AddComponent<Flasher> ();
		string seen = "";
		// At 0.04 s a frame, the pattern shows four frames on, then four frames off.
		for (int i = 0; i < 13; i++) { PlayerLoop.Frame (.04f); seen += word.enabled ? 1 : 0; }
		Assert.Equal ("1111000011110", seen);
	}

	[Fact]
	public void TimerLoadsLevelZeroOnceQAndPAreHeldOverThreeSeconds () {
		var timer = Make<Timer> ("Timer");
		// This is 2.5 s of holding. Releasing P for one frame sets Count back to 0.
		Play (25, .1f, KeyCode.Q, KeyCode.P);
		Play (1, .1f, KeyCode.Q);
		Assert.Equal (0, timer.Count);
		// A fresh 2.9 s is still under three seconds, so no level has loaded. Two more frames make
		// 3.1 s.
		Play (29, .1f, KeyCode.Q, KeyCode.P);
		Assert.Equal (-1, Application.loadedLevel);
		Play (2, .1f, KeyCode.Q, KeyCode.P);
		Assert.Equal (0, Application.loadedLevel);
	}//eo TimerLoadsLevelZeroOnceQAndPAreHeldOverThreeSeconds

	[Fact]
	public void WaveOmaticSteersEachWaveWithinTenAndPSetsFixedSpeeds () {
		var wave1 = Make<Animator> ("Wave01");
		var wave2 = Make<Animator> ("Wave02");
		Make<WaveOmatic> ("Waves");
		// Two frames of 0.1 s move the speeds by 0.1 each way, from 1 to 1.1 and 0.9.
		Play (2, .1f, KeyCode.I, KeyCode.J);
		Assert.Equal (1.1f, wave1.speed, 4);
		Assert.Equal (.9f, wave2.speed, 4);
		// These 300 frames would carry the speeds far past 10, so they show the clamp.
		Play (300, .1f, KeyCode.I, KeyCode.J);
		Assert.Equal (new[] { 10f, -10f }, new[] { wave1.speed, wave2.speed });
		Play (410, .1f, KeyCode.K, KeyCode.L);
		Assert.Equal (new[] { -10f, 10f }, new[] { wave1.speed, wave2.speed });
		Play (2, .1f, KeyCode.P);
		Assert.Equal (new[] { 7.55f, 10f }, new[] { wave1.speed, wave2.speed });
		Play (1, .1f);
		Assert.Equal (new[] { 1f, 1f }, new[] { wave1.speed, wave2.speed });
	}//eo WaveOmaticSteersEachWaveWithinTenAndPSetsFixedSpeeds

	[Fact]
	public void MenuClassHidesAndShowsAMenusTopSprite () {
		var top = Make<SpriteRenderer> ("TopLine");
		var bottom = Make<SpriteRenderer> ("BottomLine");
		var menu = new MenuClass.Menu (top.gameObject, bottom.gameObject, top, bottom);
		var menus = Make<MenuClass> ("Menus");
		menus.DeactivateMenu (menu);
		Assert.False (menu.MenuActive || top.enabled);
		Assert.True (bottom.enabled);
		menus.ActivateMenu (menu);
		Assert.True (menu.MenuActive && top.enabled);
	}//eo MenuClassHidesAndShowsAMenusTopSprite

	[Fact]
	public void ColorShifterRecoloursItsMaterialOnQAtMostEveryColorRate () {
		Make<SpriteRenderer> ("BG");
		var shifter = Make<ColorShifter> ("Shifter");
		Play (1, .1f);
		Assert.Equal (new Color (1, 1, 1), shifter.ColorShiftMat.color);
		Play (1, .1f, KeyCode.Q);
		Color first = shifter.ColorShiftMat.color;
		Assert.NotEqual (new Color (1, 1, 1), first);
		// Only 0.4 s has passed since the last recolour, so the colour holds. Two more frames make
		// 0.6 s.
		Play (4, .1f, KeyCode.Q);
		Assert.Equal (first, shifter.ColorShiftMat.color);
		Play (2, .1f, KeyCode.Q);
		Assert.NotEqual (first, shifter.ColorShiftMat.color);
	}//eo ColorShifterRecoloursItsMaterialOnQAtMostEveryColorRate

	[Fact]
	public void ColorShifterKeysMoveColorRateAndBrightnessWithinTheirRange () {
		var shifter = Make<ColorShifter> ("Shifter");
		// Holding W for one second takes colorRate from its start to 0.45.
		Play (10, .1f, KeyCode.W);
		Assert.Equal (.45f, shifter.colorRate, 4);
		Play (100, .1f, KeyCode.W);
		Assert.Equal (0, shifter.colorRate);
		Play (300, .1f, KeyCode.S);
		Assert.Equal (1, shifter.colorRate);
		Play (10, .1f, KeyCode.A);
		Assert.Equal (.95f, shifter.brightness, 4);
		Assert.Equal (shifter.brightness, RenderSettings.ambientIntensity);
		Play (300, .1f, KeyCode.A);
		Assert.InRange (shifter.brightness, 0, .005f);
		Play (10, .1f, KeyCode.D);
		// Ten frames of D on a brightness near 0 give about 0.05. RenderSettings.ambientIntensity
		// follows it.
		Assert.InRange (RenderSettings.ambientIntensity, .05f, .055f);
	}//eo ColorShifterKeysMoveColorRateAndBrightnessWithinTheirRange

	[Fact]
	public void MainMenuLoadsThePickedSceneOnlyAfterItsFirstSecond () {
		var bottom = Make<SpriteRenderer> ("BottomLine");
		var top = Make<SpriteRenderer> ("TopLine");
		Make<MainMenu> ("Menu");
		Play (1, .1f, KeyCode.S);
		// Q at 0.2 s is ignored because the first second has not passed.
		Play (1, .1f, KeyCode.Q);
		Assert.Equal (-1, Application.loadedLevel);
		Assert.Equal (new[] { "0 Main Title", "2 Main Scene 2" }, new[] { top.sprite.name, bottom.sprite.name });
		// This brings the total to 1.2 s, so the P on the next frame loads scene 2.
		Play (10, .1f);
		Play (1, .1f, KeyCode.P);
		Assert.Equal (2, Application.loadedLevel);
		Play (1, .1f, KeyCode.W);
		Play (1, .1f, KeyCode.Q);
		Assert.Equal ("1 Main Scene 1", bottom.sprite.name);
		Assert.Equal (1, Application.loadedLevel);
	}//eo MainMenuLoadsThePickedSceneOnlyAfterItsFirstSecond

	[Fact]
	public void RematchMenuSwitchesItsBottomLineBetweenItsEntries () {
		var bottom = Make<SpriteRenderer> ("BottomLine");
		var top = Make<SpriteRenderer> ("TopLine");
		Make<RematchMenu> ("Menu");
		Play (1, .1f, KeyCode.S);
		Play (1, .1f);
		Assert.Equal ("2 Rematch Entry 2", bottom.sprite.name);
		Play (1, .1f, KeyCode.W);
		Play (1, .1f);
		Assert.Equal ("1 Rematch Entry 1", bottom.sprite.name);
		Assert.Equal ("0 Rematch Title", top.sprite.name);
	}//eo RematchMenuSwitchesItsBottomLineBetweenItsEntries
}//eoc
