/*
 * Each test seeds saved values or PlayerPrefs and starts a scene through the GameTest harness with
 * scripted steps such as taps and waits. It then checks the resulting scene, saved values, Manager
 * fields or ad flags, usually together in one tuple assertion. Several tests loop over cases and
 * reset a key or the store events between rounds so that one case does not affect the next.
 * Results are read back through Saved, Manager, Ads, Get and the captured Output text.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Soomla.Store;
using UnityEngine;
using Xunit;

// The rules and branches that play rests on.
public class RuleTests : GameTest
{
	[Fact]
	public void SkinsAndBackgroundsAreBoughtWithTheExactPriceAndNotWithLess()
	{
		// Each tuple holds a button suffix, the owned-flag key and the price.
		var skins = new[] { ("1", "one", 3500), ("2", "two", 500), ("3", "three", 1000), ("4", "four", 2000), ("6", "six", 5000),
			("7", "seven", 6500), ("8", "eight", 1600), ("9", "nine", 1800), ("10", "ten", 2000), ("11", "eleven", 2000) };
		var backgrounds = new[] { ("select_fall", "bg_fall", 2500), ("select_snow", "bg_snow", 2000), ("select_night", "bg_night", 2500) };
		// Skins and backgrounds are merged into one (scene, button, flag, price) sequence, e.g.
		// ("2","two",500) becomes ("scn_skins","spr_btn_skin_default2","two",500).
		foreach (var (scene, button, flag, price) in skins.Select(s => ("scn_skins", "spr_btn_skin_default" + s.Item1, s.Item2, s.Item3))
			.Concat(backgrounds.Select(b => ("scn_bg", "spr_btn_" + b.Item1, b.Item2, b.Item3))))
		{
			// One dollar short, e.g. 499 for skin two, the tap must redirect to scn_inApp and
			// leave both the balance and the flag unchanged.
			SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, price - 1);
			Start(scene, "tap " + button);
			Assert.Equal(("scn_inApp", price - 1, 0), (Scene, Saved(SaveTypes.TYPE_SUPERDOLLAR), Saved(flag)));

			// With exactly the price, the balance drops to 0, the flag becomes 1 and the scene
			// stays put.
			SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, price);
			Start(scene, "tap " + button);
			Assert.Equal((scene, 0, 1), (Scene, Saved(SaveTypes.TYPE_SUPERDOLLAR), Saved(flag)));
		}
	}

	[Fact]
	public void EachOwnedSkinWritesItsOwnSelectValue()
	{
		// Every skin is marked owned first, so taps select rather than buy.
		foreach (var flag in new[] { "one", "two", "three", "four", "six", "seven", "eight", "nine", "ten", "eleven" }) PlayerPrefs.SetInt(flag, 1);
		// select[i] is the value expected in "select" after tapping button i, and it does not
		// follow button order: button 1 writes 5 and button 5 writes 2.
		int[] select = { 0, 5, 1, 3, 4, 2, 6, 7, 8, 9, 10, 11 };
		for (int i = 0; i < 12; i++)
		{
			// Button 0 has no numeric suffix.
			Start("scn_skins", "tap spr_btn_skin_default" + (i == 0 ? "" : i.ToString()));
			Assert.Equal(("scn_menu", select[i]), (Scene, Saved("select")));
		}
	}

	[Fact]
	public void ALifeCosts50AndLivesStopAt10()
	{
		// With 9 lives and 120 dollars, one tap buys a life for 50, leaving 10 lives and 70
		// dollars.
		SaveData.SetInt(SaveTypes.TYPE_LIVES, 9);
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 120);
		Start("scn_skins", "tap spr_btn_skin_hearts");
		Assert.Equal((10, 70), (Saved(SaveTypes.TYPE_LIVES), Saved(SaveTypes.TYPE_SUPERDOLLAR)));
		// At 10 lives a second tap spends nothing; this is checked on the live Manager fields, not
		// only on the saved values.
		Do("tap spr_btn_skin_hearts");
		Assert.Equal(("scn_skins", 10, 70), (Scene, Manager.lives, Manager.superDollar));

		SaveData.SetInt(SaveTypes.TYPE_LIVES, 5);
		// 49 is one short of 50, so the tap redirects to scn_inApp with nothing spent.
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 49);
		Start("scn_skins", "tap spr_btn_skin_hearts");
		Assert.Equal(("scn_inApp", 5, 49), (Scene, Saved(SaveTypes.TYPE_LIVES), Saved(SaveTypes.TYPE_SUPERDOLLAR)));
	}

	[Fact]
	public void HeartsShowAsManyAsTheLives()
	{
		SaveData.SetInt(SaveTypes.TYPE_LIVES, 7);
		Start("scn_skins", "wait 0.1");
		// Hearts are named spr_heart, spr_heart2 … spr_heart10; with 7 lives only the first seven
		// are enabled.
		for (int i = 1; i <= 10; i++) Assert.Equal(i <= 7, Get<SpriteRenderer>("spr_heart" + (i == 1 ? "" : i.ToString())).enabled);
	}

	[Fact]
	public void GameOverAddsTheRunsDollarsAndWritesTheBestScoreOnlyWhenBeaten()
	{
		SaveData.SetInt(SaveTypes.TYPE_BESTSCORE, 5);
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 100);
		// Each pair is a run score and the best score expected afterwards: 4 loses to the stored
		// 5, while 6 beats it and is written.
		foreach (var (score, best) in new[] { (4, 5), (6, 6) })
		{
			Start("scn_inGame", "wait 0.1");
			var controller = Get<scr_controller>("game_controller");
			controller.score = score;
			controller.dollarScore = 15;
			// Zeroing lives ends the run; WaitUntil returns -1 if scn_gameOver is not reached
			// within 10.
			Manager.lives = 0;
			Assert.NotEqual(-1, WaitUntil(() => Scene == "scn_gameOver", 10));
			Assert.Equal((score, best, 15, 15), (Saved(SaveTypes.TYPE_SCORE), Saved(SaveTypes.TYPE_BESTSCORE), Saved(SaveTypes.TYPE_DOLLAR), Saved(SaveTypes.TYPE_CURRENCY)));
		}
		// The balance accumulates over both runs: 100 + 15 + 15 = 130.
		Assert.Equal(130, Saved(SaveTypes.TYPE_SUPERDOLLAR));
	}

	[Fact]
	public void LeavingGameOverAsksEverySecondTimeOnlyWhileAdsAreOnAndAskingIsAllowed()
	{
		// Each case sets one key and lists the scene seen after each of four Count calls; only
		// canAsk 0 reaches scn_ask, on the second and fourth calls.
		foreach (var (key, value, scenes) in new[] { ("canAsk", 0, "scn_menu scn_ask scn_menu scn_ask"), ("canAsk", 1, "scn_menu scn_menu scn_menu scn_menu"),
			("adsActive", 1, "scn_menu scn_menu scn_menu scn_menu") })
		{
			PlayerPrefs.SetInt(key, value);
			Start("scn_gameOver", "wait 0.1");
			// Select is lazy, so the Count calls and waits run only when string.Join enumerates it
			// on the next line.
			var seen = Enumerable.Range(0, 4).Select(i => { Manager.Count(); Do("wait 0.05"); return Scene; });
			Assert.Equal(scenes, string.Join(" ", seen));
			// The key goes back to 0 before the next case.
			PlayerPrefs.SetInt(key, 0);
		}
	}

	[Fact]
	public void AnInterstitialShowsOnEverySecondCallAndNeverWithoutAds()
	{
		Start("scn_menu", "wait 0.1");
		// ToList forces all four calls at this point.
		var loaded = Enumerable.Range(0, 4).Select(i => { Manager.showInstertialAd(); return Ads.interstitialLoaded; }).ToList();
		Assert.Equal(new[] { true, false, true, false }, loaded);
		Assert.Equal(2, Regex.Matches(Output, "admob: ShowInterstitial\n").Count);

		// With adsActive 1, two more calls leave the ShowInterstitial count at 2 and create no
		// banner.
		PlayerPrefs.SetInt("adsActive", 1);
		Start("scn_menu", "wait 0.1");
		Manager.showInstertialAd();
		Manager.showInstertialAd();
		Assert.Equal(2, Regex.Matches(Output, "admob: ShowInterstitial").Count);
		Assert.False(Ads.bannerCreated);
	}

	[Fact]
	public void EachPackCreditsItsDollarsOnlyWhenPaidAndRemoveAdsTurnsAdsOffForGood()
	{
		foreach (var (button, dollars) in new[] { ("300", 300), ("900", 900), ("2500", 2500), ("5000", 5000), ("10000", 10000), ("noAds", 2000) })
		{
			StoreEvents.Reset();
			SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 10);
			// The first tap is expected to credit nothing and leave adsActive at 0.
			Start("scn_inApp", "wait 0.1", "tap spr_btn_inApp_" + button);
			Assert.Equal((10, 0), (Saved(SaveTypes.TYPE_SUPERDOLLAR), Manager.adsActive));
			StoreInventory.MarketPays = true;
			Do("tap spr_btn_inApp_" + button);
			// The paid tap credits both memory and save, e.g. 10 + 2500 = 2510; noAds also credits
			// 2000.
			Assert.Equal((10 + dollars, 10 + dollars), (Manager.superDollar, Saved(SaveTypes.TYPE_SUPERDOLLAR)));
		}
		// Only the noAds round, which runs last, turns adsActive on.
		Assert.Equal((1, 1), (Manager.adsActive, Saved("adsActive")));
		// After a restart from splash, ads stay off and none of the banner calls shows a banner.
		Start("scn_splash", "wait 0.1");
		Assert.False(Ads.bannerCreated || Ads.interstitialLoaded);
		Manager.requestBanner(); Manager.showBannerAd(); Manager.disableBannerAd();
		Assert.False(Ads.bannerShown);
	}

	[Fact]
	public void DollarsStopFallingWhenTheSwitchIsOff()
	{
		PlayerPrefs.SetInt("spawnDollars", 0);
		// The fourteen taps on Count must leave buckSpawn at or below 0 and spawn no pre_dollar.
		Start("scn_menu", Enumerable.Repeat("tap Count", 14).ToArray());
		Assert.True(Manager.buckSpawn <= 0);
		Assert.Null(Find("pre_dollar"));
	}

	[Fact]
	public void EachBackgroundKeepsOnlyItsOwnScenery()
	{
		// Each bgSelect value maps to the names of the remaining scr_partActivate objects, in
		// scene order; bg_night keeps none of them.
		foreach (var (select, kept) in new[] { ("", "prt_cloud prt_cloud2 prt_cloud3 prt_cloud4"), ("bg_fall", "prt_l2 prt_l3 prt_l4 spr_cat_blink spr_bird1 spr_bird2"),
			("bg_snow", "prt_snowflake"), ("bg_night", "") })
		{
			PlayerPrefs.SetString("bgSelect", select);
			Start("scn_menu", "wait 0.1");
			var scenery = Engine.Objects.Where(g => g.GetComponent<scr_partActivate>() != null).Select(g => g.name);
			Assert.Equal(kept, string.Join(" ", scenery));
		}
	}

	[Fact]
	public void TheGameOverScreenLowersWhicheverTrackIsChosen()
	{
		// Whichever track is chosen must be playing at volume 0.3 on scn_gameOver.
		foreach (var (select, track) in new[] { ("", "snd_background_fence"), ("bg_fall", "Background#2"), ("bg_snow", "FC-Winter-Loop"), ("bg_night", "FC-Night") })
		{
			PlayerPrefs.SetString("bgSelect", select);
			Start("scn_gameOver", "wait 0.1");
			Assert.True(Playing(track));
			Assert.Equal(0.3f, Volume(track));
		}
	}

	/// <summary>
	/// Handler counts its calls and returns a fixed answer.
	/// </summary>
	class Handler : CheatHandlerInterface
	{
		public int calls;
		public bool answer;
		public bool HandleCheatDetected() { calls++; return answer; }
	}

	[Fact]
	public void TheTrackerCallsEveryHandlerOnAMismatchOnlyAndHaltsOnlyWhenOneAsksForIt()
	{
		Start("scn_menu", "wait 0.1");
		Handler yes = new Handler { answer = true }, no = new Handler { answer = false };
		CT.CheatTracker.GetInstance().cheatHandlers = new CheatHandlerInterface[] { yes };
		SaveData.SetInt(SaveTypes.TYPE_LIVES, 4);
		// lives is keyed to the saved 4; setting Value to 6 reads back 6 and calls no handler.
		var lives = new CT.IntVar(SaveTypes.TYPE_LIVES) { Value = 6 };
		Assert.Equal((6, 0), (lives.Value, yes.calls));

		// After Tamper, the next write is detected: Value falls back to the saved 4, yes is called
		// once and timeScale stays 1.
		Tamper(lives, 9);
		lives.Value = 8;
		Assert.Equal((4, 1, 1f), (lives.Value, yes.calls, Time.timeScale));

		// A var built from an empty key reads 0 after Tamper and still calls yes.
		var unkeyed = new CT.IntVar("");
		Tamper(unkeyed, 3);
		Assert.Equal((0, 2, 1f), (unkeyed.Value, yes.calls, Time.timeScale));

		// With no listed before yes, one mismatch calls both handlers and timeScale drops to 0,
		// unlike with yes alone.
		CT.CheatTracker.GetInstance().cheatHandlers = new CheatHandlerInterface[] { no, yes };
		Tamper(lives, 9);
		Assert.Equal((4, 1, 3, 0f), (lives.Value, no.calls, yes.calls, Time.timeScale));
	}

	[Fact]
	public void ASpriteSlidesAndFadesInAndOutAndPulsesOnlyWhileShown()
	{
		Start("scn_menu", "wait 0.1");
		var panel = new GameObject("panel");
		panel.transform.position = new Vector3(0, 2, 0);
		var sprite = panel.AddComponent<SpriteRenderer>();
		sprite.sprite = new Sprite("panel");
		var box = panel.AddComponent<BoxCollider2D>();
		var util = panel.AddComponent<SpriteUtilScript>();
		util.displayOption = SpriteUtilScript.DisplayOptions.SLIDE_UP;
		Do("wait 0.1");
		// After one tick the hidden panel has been moved below -6.4.
		Assert.True(panel.transform.position.y < -6.4f);
		// GrabAttention before Display must not pulse; once shown, the panel slides back to y 2 to
		// three decimal places.
		util.GrabAttention();
		util.Display();
		Do("wait 20");
		Assert.Equal(2, panel.transform.position.y, 3);
		// The scale is taken after the slide-in; a GrabAttention while shown grows it within 0.05
		// and restores it exactly after 3.
		float scale = panel.transform.localScale.x;
		util.GrabAttention();
		Do("wait 0.05");
		Assert.True(panel.transform.localScale.x > scale);
		Do("wait 3");
		Assert.Equal(scale, panel.transform.localScale.x);
		util.Hide();
		Do("wait 20");
		// Hide slides the panel below -6.4 and disables both the renderer and the collider.
		Assert.True(panel.transform.position.y < -6.4f && !sprite.enabled && !box.enabled);

		util.displayOption = SpriteUtilScript.DisplayOptions.FADE;
		util.Display();
		Do("wait 0.25");
		// At 0.25 into a fade-in, alpha lies between 0.3 and 0.7; by 0.55 it is fully opaque.
		Assert.InRange(sprite.color.a, 0.3f, 0.7f);
		Do("wait 0.3");
		Assert.True(util.IsDisplaying() && sprite.color.a == 1 && sprite.enabled);
		util.Hide();
		Do("wait 0.6");
		Assert.False(sprite.enabled || box.enabled);
	}
}
