/*
 * These tests cover components outside the game flow: the language setter with the localization it
 * drives, the radial progress bar stepped by Host frames, the canvas sizing at launch, and
 * ProgressValue's arithmetic.
 */
using System.Reflection;
using I2.Loc;
using ProgressBar;
using ProgressBar.Utils;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests {
	[Fact]
	public void LocalizationFollowsTheLanguageAndIgnoresAnUnknownOne () {
		SetLanguage setLanguage = new GameObject ("language").AddComponent<SetLanguage> ();
		setLanguage._Language = "Chinese";
		setLanguage.ApplyLanguage ();
		Assert.Equal ("一起来猜成语吧！", ScriptLocalization.Get ("share_text"));
		setLanguage._Language = "Chinese (Traditional)";
		setLanguage.ApplyLanguage ();
		// An unknown language name leaves the previous language and its strings in place.
		setLanguage._Language = "Klingon";
		setLanguage.ApplyLanguage ();
		Assert.Equal ("Chinese (Traditional)", LocalizationManager.CurrentLanguage);
		Assert.Equal ("一起來猜成語吧！", ScriptLocalization.Get ("share_text"));
	}

	[Fact]
	public void TheRadialBarMovesToItsTargetAndCompletesOnce () {
		Play.launch ();
		GameObject go = new GameObject ("progress");
		Image fill = go.AddComponent<Image> ();
		ProgressRadialBehaviour bar = go.AddComponent<ProgressRadialBehaviour> ();
		Text label = go.AddComponent<Text> ();
		OnCompleteEvent onComplete = new OnCompleteEvent ();
		int completed = 0;
		onComplete.AddListener (() => completed++);
		// Both fields are non-public, so the test sets them through reflection.
		typeof(ProgressRadialBehaviour).GetField ("m_AttachedText", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (bar, label);
		typeof(ProgressRadialBehaviour).GetField ("OnCompleteMethods", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (bar, onComplete);
		bar.ProgressSpeed = 1;
		bar.TriggerOnComplete = true;
		Host.frame (0.25f);

		// At ProgressSpeed 1 the shown value climbs 100 per second: 0.25 s toward 50 reaches 25,
		// so the fill is 0.25.
		bar.Value = 50;
		Host.frame (0.25f);
		Assert.Equal (0.25f, fill.fillAmount);
		Assert.Equal ("25 %", label.text);
		// 25 + 60 = 85 would be the result without a limit, but a later step of 150 (see
		// DecrementValue) clamps, and here the value ends at 100. Six frames are 1.5 s, more than
		// the 0.75 s needed, and completion fires once.
		bar.IncrementValue (60);
		for (int i = 0; i < 6; i++) {
			Host.frame (0.25f);
		}
		Assert.Equal (100, bar.Value);
		Assert.Equal ("100 %", label.text);
		Assert.Equal (1, completed);
		bar.DecrementValue (150);
		Assert.Equal (0, bar.Value);
	}

	[Fact]
	public void ScreenExpandSizesTheCanvasToTheScreensAspect () {
		// A 1440x1920 screen has a 3:4 aspect. With the height kept at 1280, the canvas width is
		// 1280 * 1440 / 1920 = 960. The screen is reset in finally because it is static.
		Screen.width = 1440;
		Screen.height = 1920;
		try {
			Play.launch ();
		} finally {
			Screen.width = 720;
			Screen.height = 1280;
		}
		Vector2 size = ((RectTransform)GameObject.Find ("Canvas").transform).sizeDelta;
		Assert.Equal (960, size.x);
		Assert.Equal (1280, size.y);
	}

	[Fact]
	public void ProgressValueGivesNormalizedAndPercentValues () {
		ProgressValue value = new ProgressValue (2, 3);
		// 2/3 gives 66.67 percent, and PercentAsInt is 66, so it truncates where rounding would
		// give 67.
		Assert.Equal (2f / 3, value.Normalized, 5);
		Assert.Equal (200f / 3, value.PercentAsFloat, 3);
		Assert.Equal (66, value.PercentAsInt);
	}
}
