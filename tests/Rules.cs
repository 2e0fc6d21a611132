/*
 * Checks the timings, ranges and state changes that the job tests depend on: the fade, a button's
 * hover, press and reset, the fish turning near z of plus and minus 20, the Android settings, the
 * water's sway and the tutorial page's clamp. Each test sets a field or an input, runs a short
 * wait and reads the components' fields directly.
 */
using System;
using UnityEngine;
using Xunit;

// The rules that the jobs rest on.
public class Rules : Play
{
	[Fact]
	public void FadeTakesTwoSecondsEachWay()
	{
		Start("Info");
		scriptFadeInOut fade = Get<scriptFadeInOut>("fade");
		Do("wait 1");
		Assert.True(fade.IsFading && fade.guiTexture.enabled && !fade.FadeInFinished);
		// One second into a two-second fade-in gives alpha 0.5, to within 0.02.
		Assert.Equal(0.5f, fade.guiTexture.color.a, 0.02f);
		Do("wait 1.1");
		Assert.True(fade.FadeInFinished && !fade.IsFading && !fade.FadeIn && !fade.guiTexture.enabled);
		Assert.Equal(0, fade.guiTexture.color.a);
		// Escape runs the fade the other way, so it is halfway again after one second.
		Do("key Escape", "wait 1");
		Assert.True(fade.IsFading && fade.guiTexture.enabled && !fade.FadeOutFinished);
		Assert.Equal(0.5f, fade.guiTexture.color.a, 0.02f);
	}

	[Fact]
	public void ButtonHoverPressClickAndReset()
	{
		Start("MenuMain");
		scriptGUIButton play = Get<scriptGUIButton>("Play");
		// A click at 50,50 hits no button, so no fade starts and no sound plays.
		Do("wait 2.5", "mouse 50 50", "click", "wait 1");
		Assert.False(Get<scriptFadeInOut>("fade").IsFading);
		Assert.DoesNotContain(reports, r => r.StartsWith("sound"));

		Do("mouse 400 375");
		Assert.True(play.IsMouseOver);
		Assert.Same(play.texMouseOver, play.guiTexture.texture);
		Do("click");
		Assert.Equal(1, play.nClickedFlag);
		Assert.Same(play.texMouseDown, play.guiTexture.texture);
		// AudioSource reports its object's name, so "Play click" names the object that holds the
		// click sound.
		Assert.Contains("sound Play click", reports);
		Do("wait 0.12");
		Assert.True(play.IsClicked);
		// The button counts as clicked about 0.12 seconds after the press and is fully reset by
		// 0.22.
		Do("wait 0.1");
		Assert.False(play.Enabled || play.IsClicked || play.IsMouseOver);
		Assert.Equal(0, play.nClickedFlag);
		Assert.Same(play.texNormal, play.guiTexture.texture);
	}

	[Fact]
	public void FishSwimBetweenMinusAndPlusTwenty()
	{
		ToLevel1();
		scriptMilkFish fish = Get<scriptMilkFish>("fish1");
		fish.transform.position = new Vector3(-20, 0, 19.9f);
		fish.FlagAi = 1;
		// A fish moving forward at z 19.9 must turn within half a second and then move toward
		// lower z; the case at -19.9 mirrors it.
		Do("wait 0.5");
		Assert.Equal(2, fish.FlagAi);
		float z = fish.transform.position.z;
		Do("wait 0.2");
		Assert.True(fish.transform.position.z < z);

		fish.transform.position = new Vector3(-20, 0, -19.9f);
		Do("wait 0.5");
		Assert.Equal(1, fish.FlagAi);
		z = fish.transform.position.z;
		Do("wait 0.2");
		Assert.True(fish.transform.position.z > z);
	}

	[Fact]
	public void AndroidFishSwimAtTwentyAndBannerShows()
	{
		// The second argument starts the scene as on Android.
		Start("Level1", true);
		Do("wait 0.1");
		scriptMilkFish fish = Get<scriptMilkFish>("fish1");
		Assert.Equal(20, fish.MoveForwardSpeed);
		Assert.False(fish.DetectorCollider.active);

		Start("BangusGame");
		Do("wait 50.1");
		Assert.DoesNotContain("ad ShowBannerView", reports);
		Start("BangusGame", true);
		Do("wait 50.1");
		Assert.Contains("ad ShowBannerView", reports);
	}

	[Fact]
	public void WaterPlanesSwayAndTurnOppositeWays()
	{
		Start("Level1");
		Do("wait 1");
		Transform water1 = Find("water1").transform, water2 = Find("water2").transform;
		Assert.Equal(8 * Math.Sin(0.5 + 0.0174532924), water1.position.z, 0.05);
		Assert.Equal(8 * Math.Sin(-0.5 + 0.0174532924), water2.position.z, 0.05);
		// Euler puts the sine of half the angle in y, so sin(PI/180) is a 2-degree turn about y,
		// and its negative is a turn the other way.
		Assert.Equal(Math.Sin(Math.PI / 180), water1.rotation.y, 0.001);
		Assert.Equal(-Math.Sin(Math.PI / 180), water2.rotation.y, 0.001);
	}

	[Fact]
	public void TutorialPageClampsItsTexture()
	{
		Start("Info");
		GuiTexturePixelInset page = Get<GuiTexturePixelInset>("tutorial");
		Do("wait 0.02");
		Assert.Equal(Vector3.zero, page.transform.localScale);
		page.TextureInt = 9;
		Do("wait 0.02");
		// TextureInt is kept within 0 to 5, so 9 becomes 5 and -3 becomes 0.
		Assert.Equal(5, page.TextureInt);
		page.TextureInt = -3;
		Do("wait 0.02");
		Assert.Equal(0, page.TextureInt);
		page.TextureInt = 4;
		Do("wait 0.02");
		Assert.Same(page.TutorialTexture[4], page.guiTexture.texture);
	}
}
