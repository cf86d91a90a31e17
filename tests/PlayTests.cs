using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

// One test for each thing a player does, typed as a player would.
public class PlayTests : GameTest
{
	[Fact]
	public void LaunchLoadsTheSavedStateStartsAdsAndMusicThenOpensTheMenu()
	{
		// Values are saved before Start so that the launch has to load them.
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 120);
		PlayerPrefs.SetInt("bg_snow", 1);
		PlayerPrefs.SetString("bgSelect", "bg_snow");
		PlayerPrefs.SetInt("three", 1);
		PlayerPrefs.SetString("language", "SP");
		PlayerPrefs.SetInt("sfx", 0);
		Start("scn_splash", "wait 0.5");
		var m = Manager;
		// Lives and adsActive were never saved in this test, so 2 and 0 are the values the manager
		// must hold when nothing is saved.
		Assert.Equal((120, 2, 1, 1, "bg_snow", "SP", 0, 0), (m.superDollar, m.lives, m.bg_snow, m.three, m.bgSelect, m.language, m.sfx, m.adsActive));
		Assert.True(Ads.bannerCreated && Ads.bannerShown && Ads.interstitialLoaded);
		Assert.True(Playing("FC-Winter-Loop"));
		Assert.False(Playing("splash"));
		// The waits add up to 1.1 s for the splash sound, 6.9 s still on the splash and 7.1 s on
		// the menu, so the scene change is pinned to a 0.2 s window.
		Do("wait 0.6");
		Assert.True(Playing("splash"));
		Do("wait 5.8");
		Assert.Equal("scn_splash", Scene);
		Do("wait 0.2");
		Assert.Equal("scn_menu", Scene);
	}

	[Fact]
	public void LogoFadesAndOpensFacebookWhoseGuestButtonOpensTheMenu()
	{
		Start("scn_logo", "wait 3");
		// After 3 s the logo must be under half alpha, and it must still be the logo scene at 6.9
		// s.
		Assert.True(Get<SpriteRenderer>("logo").color.a < 0.5f);
		Do("wait 3.9");
		Assert.Equal("scn_logo", Scene);
		Do("wait 0.2", "tap login_guest");
		Assert.Equal("scn_menu", Scene);
		Start("scn_error", "tap spr_btn_exit");
		Assert.Equal("scn_FB", Scene);
	}

	[Fact]
	public void MenuButtonsOpenTheirScenesAndTheCanShowsTheSkinAndBlinks()
	{
		// Count is the can; a tap on it in the menu starts the game, so it is listed with
		// scn_inGame.
		foreach (var (button, scene) in new[] { ("spr_btn_canSkin", "scn_skins"), ("spr_btn_bg", "scn_bg"), ("spr_btn_inApp", "scn_inApp"),
			("spr_btn_removeAds", "scn_inApp"), ("spr_btn_options", "scn_options"), ("Count", "scn_inGame") })
		{
			Start("scn_menu", "tap " + button);
			Assert.Equal(scene, Scene);
		}
		Start("scn_menu", "tap spr_btn_moreGames", "back");
		// The URL and moveTaskToBack lines are read from the console output that GameTest
		// captures.
		Assert.Contains("open url: https://play.google.com/", Output);
		Assert.Contains("moveTaskToBack(True)", Output);
		Do("tap spr_btn_exit");
		Assert.True(Engine.QuitRequested);

		PlayerPrefs.SetInt("select", 3);
		Start("scn_menu", "wait 0.1");
		Assert.Equal("can3_1", Sprite("Count"));
		// With skin 3 selected the can shows can3_1 and must switch to the blinking sprite within
		// 8.1 s.
		Assert.NotEqual(-1, WaitUntil(() => Sprite("Count") == "sprCanIsBlinking", 8.1f));
	}

	[Fact]
	public void EachTapBouncesScoresAndSpawnsEffectsTheWallsPushAndTheFloorCostsALife()
	{
		Start("scn_menu", "tap Count");
		var can = Get<Rigidbody2D>("Count");
		// The first tap leaves the menu and throws the can upward without scoring; only the taps
		// after it count.
		Assert.True(can.velocity.y > 0);
		float spawn = Manager.buckSpawn;
		Do("wait 0.4");
		Assert.True(can.transform.position.y > 2);
		Do("wait 0.1", "tap Count");
		Assert.Equal("1", Text("txt_score"));
		Assert.Equal("can0_2", Sprite("Count"));
		Assert.True(can.velocity.y > 10);
		Assert.True(Playing("Can Tapped Happy 2"));
		Assert.NotNull(Find("pre_points(Clone)"));
		// Each scoring tap lowers buckSpawn by one.
		Assert.Equal(spawn - 1, Manager.buckSpawn);
		Do("tap Count");
		Assert.Equal(("2", "can0_3"), (Text("txt_score"), Sprite("Count")));
		Do("wait 2.5");
		Assert.Null(Find("pre_points(Clone)"));
		Assert.Null(Find("prt_tap(Clone)"));
		Assert.Null(Find("prt_bubbles(Clone)"));

		// The can is placed at x = -3 and thrown left at 5 units/s; after 0.3 s it may have gone
		// no further than -3.11 and must move right, so the wall pushes it back.
		can.transform.position = new Vector3(-3, 0, 0);
		can.velocity = new Vector2(-5, 0);
		Do("wait 0.3");
		Assert.True(can.transform.position.x >= -3.11f);
		Assert.True(can.velocity.x > 0);

		// With no more taps the can reaches the floor and lives drop from the default 2 to 1
		// within 10 s.
		Assert.NotEqual(-1, WaitUntil(() => Manager.lives == 1, 10));
		Assert.Equal(1, Saved(SaveTypes.TYPE_LIVES));
		Do("wait 0.1");
		Assert.False(Get<SpriteRenderer>("spr_heart2").enabled);
		Assert.Equal("1/10", Text("txt_hearts"));
		Assert.Equal("scn_inGame", Scene);
	}

	[Fact]
	public void WarningsDropCansDollarsFallAndPayAndALullShowsEncouragement()
	{
		SaveData.SetInt(SaveTypes.TYPE_LIVES, 10);
		// No warning may exist at 19.9 s, but one must appear by 30.1 s, placed above y = 5, and a
		// can must follow within 4 s.
		Start("scn_menu", "tap Count", "wait 19.9");
		Assert.Null(Find("pre_warning"));
		float warned = WaitUntil(() => Find("pre_warning") != null, 10.2f);
		Assert.NotEqual(-1, warned);
		Assert.True(Find("pre_warning").transform.position.y > 5);
		Assert.NotEqual(-1, WaitUntil(() => Find("pre_can(Clone)") != null, 4));
		Assert.Null(Find("pre_warning"));

		Start("scn_menu", "tap Count");
		int taps = 0;
		// A dollar must appear after 6 to 12 scoring taps, falling slowly, and tapping it pays 5.
		while (Find("pre_dollar") == null && taps < 12) { Do("tap Count"); taps++; }
		Assert.InRange(taps, 6, 12);
		Assert.True(Get<Rigidbody2D>("pre_dollar").gravityScale <= 0.1f);
		Do("tap pre_dollar");
		Assert.Equal("5", Text("txt_crazyBucks"));
		Assert.NotEqual(-1, WaitUntil(() => Find("pre_encourage(Clone)") != null, 1));
	}

	[Fact]
	public void PauseStopsTimeShowsTheOverlayAndCansIgnoreTaps()
	{
		Start("scn_menu", "tap Count", "tap spr_btn_pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Get<SpriteRenderer>("bg_dark").enabled && Get<SpriteRenderer>("spr_text_pause_english").enabled);
		var where = Find("Count").transform.position;
		// While paused the can must not move and a tap must not score.
		Do("wait 1", "tap Count");
		Assert.Equal(where, Find("Count").transform.position);
		Assert.Equal("0", Text("txt_score"));
		Do("tap spr_btn_resume", "tap Count");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Get<SpriteRenderer>("bg_dark").enabled);
		Assert.Equal("1", Text("txt_score"));
		// Going home from pause must also set timeScale back to 1.
		Do("tap spr_btn_pause", "tap spr_btn_home");
		Assert.Equal(("scn_menu", 1f), (Scene, Time.timeScale));
	}

	[Fact]
	public void GameOverSavesTheRunShowsItAndLeadsBackToTheMenuOrTheAsk()
	{
		Prime31.FacebookSession.isLoggedIn = true;
		// Four taps give a score of 3, because the first tap only starts the game.
		Start("scn_menu", "tap Count", "tap Count", "tap Count", "tap Count");
		Assert.NotEqual(-1, WaitUntil(() => Scene == "scn_gameOver", 40));
		Do("wait 0.1");
		Assert.Equal((3, 3, 0), (Saved(SaveTypes.TYPE_SCORE), Saved(SaveTypes.TYPE_BESTSCORE), Saved(SaveTypes.TYPE_DOLLAR)));
		Assert.Equal(("3", "3", "0"), (Text("txt_score"), Text("txt_bestScore"), Text("txt_crazyBucks")));
		Assert.Equal(0.3f, Volume("snd_background_fence"));
		Assert.True(Ads.interstitialLoaded);
		Do("tap spr_btn_restart");
		Assert.Equal("scn_menu", Scene);
		Assert.False(Prime31.FacebookSession.isLoggedIn);

		// The second game over shows the interstitial that the first one loaded, and back then
		// leads to the ask scene.
		Do("tap Count");
		Assert.NotEqual(-1, WaitUntil(() => Scene == "scn_gameOver", 40));
		Assert.False(Ads.interstitialLoaded);
		Assert.Contains("admob: ShowInterstitial", Output);
		Do("back");
		Assert.Equal("scn_ask", Scene);
		Do("tap spr_btn_no", "tap Count");
		Assert.NotEqual(-1, WaitUntil(() => Scene == "scn_gameOver", 40));
		Do("tap spr_btn_menu");
		Assert.Equal("scn_menu", Scene);
		// Two taps give a score of 1, so the score from the earlier run is not carried over.
		Do("tap Count", "tap Count");
		Assert.Equal("1", Text("txt_score"));
	}

	[Fact]
	public void SkinsShopPagesBuysSelectsAndSellsLives()
	{
		// From 650, the second skin costs 500 (leaving 150), a heart costs 50 (leaving 100, lives
		// 2 to 3), and the third skin cannot be paid, so the coin shop opens and the balance stays
		// 100.
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 650);
		Start("scn_skins", "wait 0.1");
		float Alpha(string arrow) => Get<Renderer>(arrow).material.color.a;
		Assert.Equal((0f, 1f), (Alpha("spr_btn_arrow_left"), Alpha("spr_btn_arrow_right")));
		Do("tap spr_btn_arrow_right");
		// One arrow tap moves to page 2, and the arrow alphas show that no page lies further
		// right.
		Assert.Equal((2, 1f, 0f), (Get<scr_skin_transition>("Transition").count, Alpha("spr_btn_arrow_left"), Alpha("spr_btn_arrow_right")));
		Do("tap spr_btn_arrow_left");
		Assert.Equal(1, Get<scr_skin_transition>("Transition").count);

		Do("tap spr_btn_skin_default2");
		Assert.Equal((150, 150, 1), (Manager.superDollar, Saved(SaveTypes.TYPE_SUPERDOLLAR), Saved("two")));
		Assert.Equal("skin", Sprite("spr_btn_skin_default2"));
		Do("tap spr_btn_skin_hearts");
		Assert.Equal((3, 100, "3/10"), (Saved(SaveTypes.TYPE_LIVES), Saved(SaveTypes.TYPE_SUPERDOLLAR), Text("txt_hearts")));
		Assert.True(Get<SpriteRenderer>("spr_heart3").enabled);
		Do("tap spr_btn_skin_default3");
		Assert.Equal(("scn_inApp", 100), (Scene, Manager.superDollar));

		// The skin bought above is still saved, so a tap now selects it instead of buying it, and
		// its sprite stays can1_1 during play.
		Start("scn_skins", "tap spr_btn_skin_default2");
		Assert.Equal(("scn_menu", 1), (Scene, Saved("select")));
		Assert.Equal("can1_1", Sprite("Count"));
		Do("tap Count");
		Assert.Equal("can1_1", Sprite("Count"));
		Start("scn_skins", "tap spr_hud_dollars");
		Assert.Equal("scn_inApp", Scene);
		Start("scn_skins", "tap spr_btn_back");
		Assert.Equal("scn_menu", Scene);
	}

	[Fact]
	public void BackgroundsShopPagesWithMusicBuysAndSelectsForTheMenuTheGameAndTheNextRun()
	{
		// From 2500 the snow background costs 2000, leaving 500; the second tap on it selects it.
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 2500);
		Start("scn_bg", "wait 0.1");
		Assert.True(Playing("snd_background_fence"));
		foreach (var track in new[] { "FC-Winter-Loop", "Background#2", "FC-Night" })
		{
			Do("tap spr_btn_arrow_right");
			Assert.True(Playing(track));
			// Each page must leave exactly one looping source playing, so page music never
			// overlaps.
			Assert.Equal(1, Engine.Objects.SelectMany(g => g.GetComponentsInChildren<AudioSource>()).Count(a => a.isPlaying && a.loop));
		}
		Do("tap spr_btn_select_snow");
		Assert.Equal((500, 1), (Saved(SaveTypes.TYPE_SUPERDOLLAR), Saved("bg_snow")));
		Do("tap spr_btn_select_snow");
		Assert.Equal(("scn_menu", "bg_snow"), (Scene, PlayerPrefs.GetString("bgSelect")));
		Assert.Equal("snow", Sprite("bg"));
		Assert.NotNull(Find("prt_snowflake"));
		Assert.Null(Find("prt_cloud"));
		Assert.True(Playing("FC-Winter-Loop") && !Playing("snd_background_fence"));
		Do("tap Count");
		Assert.Equal("snow", Sprite("bg"));

		// The selected background's music also plays at launch.
		Start("scn_splash", "wait 0.1");
		Assert.True(Playing("FC-Winter-Loop"));
		// Fall costs more than the 500 left, so the coin shop opens and nothing is taken.
		Start("scn_bg", "tap spr_btn_select_fall");
		Assert.Equal(("scn_inApp", 500), (Scene, Manager.superDollar));
		// Leaving with back after paging keeps the selected snow music and stops the page's music.
		Start("scn_bg", "tap spr_btn_arrow_right", "tap spr_btn_back");
		Assert.Equal("scn_menu", Scene);
		Assert.True(Playing("FC-Winter-Loop") && !Playing("FC-Night"));
	}

	[Fact]
	public void OptionsSwitchOnAndOffShowItAndStaySo()
	{
		Start("scn_options", "tap spr_btn_sfx", "tap spr_btn_music", "tap spr_btn_dollars");
		Assert.Equal((0, 0, 0), (Manager.sfx, Manager.music, Manager.spawnDollars));
		Assert.All(new[] { "spr_btn_sfx", "spr_btn_music", "spr_btn_dollars" }, b => Assert.Equal("optionSelectNo", Sprite(b)));
		Assert.False(Playing("snd_background_fence"));
		Do("tap spr_btn_music");
		Assert.True(Playing("snd_background_fence"));
		Assert.Equal("optionSelectYes", Sprite("spr_btn_music"));
		Do("tap spr_btn_music");

		// A fresh start of the options scene must show the saved off values.
		Start("scn_options", "wait 0.1");
		Assert.Equal((0, 0, 0), (Manager.sfx, Manager.music, Manager.spawnDollars));
		Assert.Equal("optionSelectNo", Sprite("spr_btn_sfx"));
		Assert.False(Playing("snd_background_fence"));
		Do("tap spr_btn_languages");
		Assert.Equal("scn_language", Scene);
		Start("scn_options", "tap spr_btn_back");
		Assert.Equal("scn_menu", Scene);
	}

	[Fact]
	public void EachLanguageIsSavedAndShownInEveryScene()
	{
		// Each language button pairs with the code that is saved and used in the sprite names.
		foreach (var (button, code) in new[] { ("english", "EN"), ("chinese", "CZ"), ("portugese", "PO"), ("spanish", "SP") })
		{
			Start("scn_language", "tap spr_btn_" + button);
			Assert.Equal(("scn_menu", code), (Scene, PlayerPrefs.GetString("language")));
			Assert.Equal("tapCanToStart" + code, Sprite("spr_text_tapCan"));
			Do("tap spr_btn_options");
			Assert.Equal("option" + code, Sprite("spr_text_options"));
		}
	}

	[Fact]
	public void CoinShopStartsPurchasesThatCreditOnlyWhenPaid()
	{
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 40);
		Start("scn_inApp", "wait 0.1");
		Assert.Equal("40", Text("txt_dollars"));
		// Until MarketPays is set the purchase is cancelled and nothing is credited.
		Do("tap spr_btn_inApp_900");
		Assert.Contains("purchase of 900-pack cancelled", Output);
		Assert.Equal((40, 40), (Manager.superDollar, Saved(SaveTypes.TYPE_SUPERDOLLAR)));

		StoreInventory.MarketPays = true;
		// 40 + 900 = 940; the no-ads pack then adds 2000 (2940), turns ads off, hides the banner
		// and removes its own button.
		Do("tap spr_btn_inApp_900");
		Assert.Equal((940, "940"), (Saved(SaveTypes.TYPE_SUPERDOLLAR), Text("txt_dollars")));
		Do("tap spr_btn_inApp_noAds");
		Assert.Equal((2940, 1, 1), (Saved(SaveTypes.TYPE_SUPERDOLLAR), Manager.adsActive, Saved("adsActive")));
		Assert.False(Ads.bannerShown);
		Assert.Null(Find("spr_btn_inApp_noAds"));
		Do("tap spr_btn_back");
		Assert.Equal("scn_menu", Scene);
	}

	[Fact]
	public void AskAnswersLeadOnAndNeverStopsAskingForGood()
	{
		Start("scn_ask", "tap spr_btn_yes");
		Assert.Equal("scn_inApp", Scene);
		Start("scn_ask", "tap spr_btn_no");
		// No saves canAsk 0 and never saves canAsk 1.
		Assert.Equal(("scn_menu", 0), (Scene, Saved("canAsk")));
		Start("scn_ask", "tap spr_btn_never");
		Assert.Equal(("scn_menu", 1), (Scene, Saved("canAsk")));

		// With canAsk 1 saved, back from game over followed by Count goes to the menu instead of
		// the ask scene it opens in the game-over test.
		Start("scn_gameOver", "back");
		Manager.Count();
		Do("wait 0.1");
		Assert.Equal("scn_menu", Scene);
	}

	[Fact]
	public void ACheatIsCaughtOnTheNextReadTheGameHaltsAndCloseOpensTheMenu()
	{
		SaveData.SetInt(SaveTypes.TYPE_SUPERDOLLAR, 100);
		Start("scn_skins", "wait 0.1");
		// The private tracked field is changed behind the game's back; the next read must halt the
		// game and keep the real 100.
		Tamper(Tracked(Manager, "mSuperDollars"), 99999);
		Do("wait 0.1");
		Assert.Equal(("scn_noCheating", 0f), (Scene, Time.timeScale));
		Assert.Equal(100, Manager.superDollar);
		Do("tap spr_btn_close");
		Assert.Equal("scn_menu", Scene);
	}

	[Fact]
	public void OldMenuSlidesThenUnlocksAndInstructionsBackPlaysItsSound()
	{
		Start("scn_menu2", "wait 0.5");
		Assert.False(Get<scr_menuTransition>("menu").canClick);
		Do("wait 0.5");
		// Between 1 s and 2 s the menu must not move, so the slide has ended, and all buttons are
		// clickable.
		var stopped = Find("menu").transform.position;
		Do("wait 1");
		Assert.Equal(stopped, Find("menu").transform.position);
		Assert.True(Get<scr_menuTransition>("menu").canClick);
		Assert.All(new[] { "spr_btn_start", "spr_btn_howToPlay", "spr_btn_shop", "spr_btn_exit" }, b => Assert.True(Get<scr_buttons>(b).canClick));

		Start("scn_instructions", "wait 0.1");
		// The press lasts one frame before release, so the button's sound is checked while it is
		// held.
		Press("spr_btn_back");
		Assert.True(Playing("spr_btn_back"));
		Release();
		Assert.Equal("scn_menu2", Scene);
	}

	[Fact]
	public void SpritesAreScaledPlacedAndZoomedInAndTheBackgroundFillsTheView()
	{
		Start("scn_gameOver", "wait 0.02");
		var board = Find("spr_scoreBoard").transform;
		// At 0.02 s the board is still small and zooming in.
		Assert.True(board.localScale.x < 0.5f);
		Do("wait 2");
		// 0.5625 / (320 / 480) = 0.84375, and the board's top sits at 6.4, so its centre is 6.4 -
		// 0.421875 = 5.978125.
		float scale = 0.5625f / (320f / 480f);
		Assert.Equal(new Vector3(scale, scale, 1), board.localScale);
		Assert.Equal(6.4f - scale / 2, board.position.y, 3);
		Start("scn_menu", "wait 0.1");
		Assert.Equal(new Vector3(7.2f, 12.8f, 1), Find("bg").transform.localScale);
	}

	[Fact]
	public void ATouchTintsTheButtonAndReleaseOrLeavingRestoresIt()
	{
		Start("scn_FB", "wait 0.1");
		var material = Get<Renderer>("login_guest").material;
		Press("login_guest");
		Assert.Equal(Color.grey, material.color);
		// Moving the pointer off the button without releasing restores white as well.
		Engine.PointAt(new Vector3(3, -6, 0));
		Engine.Frame();
		Assert.Equal(Color.white, material.color);
		Press("login_guest");
		Assert.Equal(Color.grey, material.color);
		Release();
		Assert.Equal(Color.white, material.color);
	}

	[Fact]
	public void TheStoreStartsWithTheGamesAssetsGivesChipsAndStartsBilling()
	{
		int chips = 0;
		bool initialized = false, billing = false;
		StoreEvents.OnSoomlaStoreInitialized += () => initialized = true;
		StoreEvents.OnCurrencyBalanceChanged += (currency, balance, added) => chips = currency.ItemId == CrazyCanAssets.CHIP_CURRENCY_ITEM_ID ? balance : -1;
		// Billing counts as started only if it comes after the store was initialized.
		StoreEvents.OnIabServiceStarted += () => billing = initialized;
		Start("scn_inApp", "wait 0.1");
		Assert.True(initialized && billing);
		// The store starts with a balance of 400 in the game's chip currency.
		Assert.Equal(400, chips);
	}
}
