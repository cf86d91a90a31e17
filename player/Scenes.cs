// The scenes, built in code in place of the engine's scene files: only the objects that the scripts
// look up or that play needs, one line an object, laid out on a grid inside the camera's view.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Short names for the component types used again and again; Can is the set every can carries:
	/// a sprite, a body that physics moves, and a solid box collider.
	/// </summary>
	static readonly Type SR = typeof(SpriteRenderer), BC = typeof(BoxCollider2D), Sound = typeof(AudioSource), Lang = typeof(Scr_languageSpriteManager);
	static readonly Type[] Can = { SR, typeof(Rigidbody2D), BC };
	/// <summary>
	/// The grid place the next O call takes; Common sets it back to 0, so each scene's layout
	/// starts afresh.
	/// </summary>
	static int slot;

	public static void Register()
	{
		// Each builder runs inside Engine.Load while building is set, so no script is awoken until
		// the whole scene exists. Load then awakens the new objects in creation order, and that
		// order also sets the order of Start and Update.
		Engine.Register("scn_splash", () => { Common(); O("splash", SR, Sound, typeof(scr_splashScreenDelay)); });
		Engine.Register("scn_logo", () => { Common(); O("logo", SR, Sound, typeof(scr_fade)); });
		// Fields set through Set here are in place before the button's Awake, since nothing wakes
		// during the build.
		Engine.Register("scn_FB", () => { Common(); Btn("login_guest", typeof(scr_quickButton), typeof(Button)).Set<Button>(b => { b.selectedColour = Color.grey; b.defaultColour = Color.white; }); });
		Engine.Register("scn_error", () => { Common(); Btn("spr_btn_exit", typeof(scr_quickButton)); });
		Engine.Register("scn_menu", Menu);
		Engine.Register("scn_inGame", InGame);
		Engine.Register("scn_gameOver", GameOver);
		Engine.Register("scn_skins", Skins);
		Engine.Register("scn_bg", Backgrounds);
		Engine.Register("scn_options", () =>
		{
			Common();
			Shop("spr_btn_sfx"); Shop("spr_btn_music"); Shop("spr_btn_dollars"); Shop("spr_btn_languages", Lang);
			Btn("spr_btn_back", typeof(scr_buttons));
			foreach (var name in new[] { "spr_text_options", "spr_text_sfx", "spr_text_music", "spr_text_dollars" }) O(name, SR, Lang);
		});
		Engine.Register("scn_language", () => { Common(); foreach (var name in new[] { "spr_btn_english", "spr_btn_chinese", "spr_btn_portugese", "spr_btn_spanish" }) Shop(name); });
		Engine.Register("scn_inApp", () =>
		{
			Common();
			O("Store", typeof(Store));
			Dollars();
			Shop("spr_btn_inApp_noAds", Lang);
			// Five pack buttons, from spr_btn_inApp_300 up to spr_btn_inApp_10000.
			foreach (var pack in new[] { "300", "900", "2500", "5000", "10000" }) Shop("spr_btn_inApp_" + pack);
			Btn("spr_btn_back", typeof(scr_buttons));
			O("spr_text_shops", SR, Lang);
		});
		Engine.Register("scn_ask", () => { Common(); O("spr_hud_noAds", SR, Lang); foreach (var name in new[] { "spr_btn_yes", "spr_btn_no", "spr_btn_never" }) Shop(name, Lang); });
		Engine.Register("scn_noCheating", () => { Common(); Shop("spr_btn_close"); });
		Engine.Register("scn_instructions", () =>
		{
			Common();
			Btn("spr_btn_back", Sound, typeof(scr_backInvis));
			O("spr_instructions", SR, typeof(scr_instructInvis), typeof(scr_invisGui));
		});
		Engine.Register("scn_menu2", () =>
		{
			Common();
			O("menu", SR, typeof(scr_menuTransition));
			foreach (var name in new[] { "spr_btn_start", "spr_btn_howToPlay", "spr_btn_shop", "spr_btn_exit" }) Btn(name, typeof(scr_buttons));
		});
	}

	// In every scene: the camera with the touch input, then the manager (kept across loads).
	static void Common()
	{
		// Every builder calls Common before placing anything on the grid, so this reset starts
		// each scene's grid at the top-left.
		slot = 0;
		// The camera goes through At, so it takes no grid place. Its tag is how Camera.main finds
		// it; without it Input can't turn the pointer into screen points for TouchInput. A size of
		// 6.4 gives a view 12.8 high.
		At("Main Camera", new Vector3(0, 0, -10), typeof(Camera), typeof(TouchInput)).Tag("MainCamera").Set<Camera>(c => c.orthographicSize = 6.4f);
		// This object takes grid slot 0, so a scene's own objects begin at the second place.
		O("backgroundSND", typeof(scr_dontDestroy), typeof(AdMobPlugin));
	}

	static void Menu()
	{
		Common();
		Background();
		// The menu's can sits at a fixed point below the centre rather than on the grid.
		At("Count", new Vector3(0, -2, 0), Can.Concat(new[] { typeof(scr_count), typeof(scr_beginCanSkin), typeof(scr_canBlink) }).ToArray());
		O("spr_text_tapCan", SR, Lang, typeof(scr_fontColor));
		foreach (var name in new[] { "spr_btn_canSkin", "spr_btn_bg", "spr_btn_inApp", "spr_btn_options", "spr_btn_removeAds", "spr_btn_moreGames", "spr_btn_exit" })
			Btn(name, typeof(scr_buttons));
	}

	static void InGame()
	{
		// The prefabs are made before Common. They go through At, so they take no grid places and
		// its reset doesn't touch them. Engine.Prefab keeps them from ever being awoken, updated,
		// hit or listed. Load still gives them blank sprites, and Engine.Clone makes live copies
		// of them.
		var points = Prefab("pre_points", typeof(TextMesh), typeof(scr_textFloatEffect));
		var arrow = Prefab("pre_arrow", SR);
		var tap = Prefab("prt_tap", typeof(ParticleSystem), SR, typeof(scr_particleLayer), typeof(scr_destroyPrt));
		var bubbles = Prefab("prt_bubbles", typeof(ParticleSystem), SR, typeof(scr_particleLayer), typeof(scr_destroyPrt));
		var encourage = Prefab("pre_encourage", SR, typeof(scr_encouraged), typeof(scr_textFloatEffect));
		// The same wiring goes onto the can prefab and onto the Count can; all three encourage
		// fields share one prefab.
		Action<scr_canBounce> wire = c => { c.arrow = arrow; c.particleTap = tap; c.bubblesTap = bubbles; c.pointsTap = points; c.encourage1 = c.encourage2 = c.encourage3 = encourage; };
		var can = Prefab("pre_can", Can.Append(typeof(scr_canBounce)).ToArray()).Set(wire);
		var dollar = Prefab("pre_dollar", SR, typeof(Rigidbody2D), BC, typeof(scr_dollar)).Set<scr_dollar>(d => d.dollarTap = points);
		var warning = Prefab("pre_warning", SR, typeof(scr_canWarning));

		Common();
		Background();
		TextMesh score = Text("txt_score"), best = Text("txt_bestScore"), bucks = Text("txt_crazyBucks");
		// The can comes first, so its Start, which calls the controller's TapStart, runs before the controller's.
		At("Count", new Vector3(0, -2, 0), Can.Concat(new[] { typeof(scr_count), typeof(scr_canBounce) }).ToArray()).Set(wire);
		// The tag lets scripts look the controller up; its prefab and text fields are set before
		// its Awake.
		O("game_controller", typeof(scr_controller)).Tag("game_controller").Set<scr_controller>(c => { c.cans = can; c.dollars = dollar; c.warning = warning; c.newScore = score; c.newBestScore = best; c.newCrazyBucks = bucks; });
		// The view is 7.2 wide and 12.8 high around the origin.
		// The walls reach far above the view, so a can tapped high can't pass over them.
		At("LeftWall", new Vector3(-4.1f, 0, 0), BC).Tag("LeftWall").transform.localScale = new Vector3(1, 600, 1);
		// With no sprite, the collider's box is the scale, 1 wide, so the wall's inner face is at
		// 4.1 - 0.5 = 3.6, the view's side edge.
		At("RightWall", new Vector3(4.1f, 0, 0), BC).Tag("RightWall").transform.localScale = new Vector3(1, 600, 1);
		// This is a box 20 x 1 around y -7.4 with no body, so it is solid. A 1 x 1 can overlaps it
		// once its centre falls below -7.4 + 1 = -6.4, the view's bottom edge.
		At("death", new Vector3(0, -7.4f, 0), BC).Tag("death").transform.localScale = new Vector3(20, 1, 1);
		foreach (var name in new[] { "spr_btn_pause", "spr_btn_resume", "spr_btn_home" }) Btn(name, typeof(scr_buttons));
		O("bg_dark", SR, typeof(scr_pauseController));
		O("spr_text_pause_english", SR, typeof(scr_pauseController), Lang);
		O("spr_pauseCount", SR, typeof(scr_pauseCount));
		Hearts();
		O("spr_HUD_points", SR, Lang);
		O("sound", Sound, typeof(scr_playSound)).Tag("sound");
	}

	static void GameOver()
	{
		Common();
		TextMesh score = Text("txt_score"), best = Text("txt_bestScore"), bucks = Text("txt_crazyBucks");
		O("scoreBoard", typeof(scr_gameOverScnController)).Set<scr_gameOverScnController>(c => { c.newScoreText = score; c.newBestScoreText = best; c.newCrazyBucksText = bucks; });
		O("spr_scoreBoard", SR, Lang, typeof(SpriteUtilScript)).Set<SpriteUtilScript>(s => { s.posOption = SpriteUtilScript.PositioningOptions.TOP_CENTER; s.displayOption = SpriteUtilScript.DisplayOptions.ZOOM; s.autoDisplay = true; });
		Btn("spr_btn_menu", typeof(scr_buttons));
		Btn("spr_btn_restart", typeof(scr_buttons), Lang);
		Btn("spr_btn_share", typeof(scr_btn_fb));
	}

	static void Skins()
	{
		Common();
		GameObject page1 = O("skins_page1", SR), page2 = O("skins_page2", SR);
		// The two pages are built just above, so the transition gets live objects.
		O("Transition", typeof(scr_skin_transition)).Set<scr_skin_transition>(t => { t.pos1 = page1; t.pos2 = page2; });
		Shop("spr_btn_arrow_left"); Shop("spr_btn_arrow_right"); Shop("spr_btn_skin_hearts");
		for (int i = 0; i < 12; i++)
		{
			// Only the first eight buttons get eyes. With i = 3, eyes3 goes to
			// spr_btn_skin_default3, while i = 9 leaves spr_btn_skin_default9 with a null eyes
			// field. With i = 0 the button's name has no number.
			var eyes = i < 8 ? O("eyes" + i, SR) : null;
			Shop("spr_btn_skin_default" + (i == 0 ? "" : i.ToString())).Set<scr_shopButtons>(b => b.eyes = eyes);
		}
		Btn("spr_btn_back", typeof(scr_buttons));
		Btn("spr_hud_dollars", typeof(scr_buttons));
		Dollars();
		Hearts();
		O("spr_text_cans", SR, Lang);
	}

	static void Backgrounds()
	{
		Common();
		// ToArray builds bg_page1 to bg_page4 here, in order and in grid places, before the
		// transition that needs them, and it lets the pages be indexed.
		var pages = Enumerable.Range(1, 4).Select(i => O("bg_page" + i, SR)).ToArray();
		O("Transition", typeof(scr_bg_transition)).Set<scr_bg_transition>(t => { t.pos1 = pages[0]; t.pos2 = pages[1]; t.pos3 = pages[2]; t.pos4 = pages[3]; });
		Shop("spr_btn_arrow_left"); Shop("spr_btn_arrow_right");
		Shop("spr_btn_select_fence", Lang); Shop("spr_btn_select_fall", Lang); Shop("spr_btn_select_snow"); Shop("spr_btn_select_night");
		Btn("spr_btn_back", typeof(scr_buttons));
		Btn("spr_hud_dollars", typeof(scr_buttons));
		Dollars();
		O("spr_text_bg", SR, Lang);
	}

	static void Background()
	{
		At("bg", new Vector3(0, 0, 0), SR, typeof(scr_bg_change), typeof(scr_resolutionScale));
		// Eleven decorations, each with scr_partActivate; only prt_l2 also gets scr_leavesRandom.
		foreach (var name in new[] { "prt_cloud", "prt_cloud2", "prt_cloud3", "prt_cloud4", "prt_l2", "prt_l3", "prt_l4", "spr_cat_blink", "spr_bird1", "spr_bird2", "prt_snowflake" })
			O(name, name == "prt_l2" ? new[] { SR, typeof(scr_partActivate), typeof(scr_leavesRandom) } : new[] { SR, typeof(scr_partActivate) });
	}

	static void Hearts()
	{
		// Ten hearts: spr_heart, then spr_heart2 up to spr_heart10.
		for (int i = 1; i <= 10; i++) O("spr_heart" + (i == 1 ? "" : i.ToString()), SR, typeof(scr_heartDisplay));
		// The object carries both kinds of text, and the script gets a reference to each.
		O("txt_hearts", typeof(GUIText), typeof(TextMesh), typeof(scr_heartText)).Set<scr_heartText>(h => { h.heartText = h.GetComponent<GUIText>(); h.newHeartText = h.GetComponent<TextMesh>(); });
	}

	static void Dollars()
	{
		// The shop script is pointed at the TextMesh on its own object.
		O("txt_dollars", typeof(TextMesh), typeof(scr_shopController)).Set<scr_shopController>(s => s.newSuperDollarText = s.GetComponent<TextMesh>());
	}

	/// <summary>
	/// A bare object with only a TextMesh, returned so a builder can hand it to a script's field.
	/// </summary>
	static TextMesh Text(string name) { return O(name, typeof(TextMesh)).GetComponent<TextMesh>(); }

	// A shop button: its own click sound, added before the script.
	static GameObject Shop(string name, params Type[] more) { return Btn(name, new[] { Sound, typeof(scr_shopButtons) }.Concat(more).ToArray()); }

	// Tappable: a sprite and a trigger collider, so cans pass over it.
	static GameObject Btn(string name, params Type[] scripts) { return O(name, new[] { SR, BC }.Concat(scripts).ToArray()).Set<BoxCollider2D>(b => b.isTrigger = true); }

	// The next free place on a 6 x 11 grid of 1.2 units inside the view.
	static GameObject O(string name, params Type[] components)
	{
		int i = slot++;
		// There are six columns 1.2 apart, from x -3 to 3, and rows going down from y 5.8, so slot
		// 7 lands at (-1.8, 4.6). Rows 0 to 10 stay inside the view, so a scene fits 66 grid
		// objects; slot 66 would fall to y -7.4, below it.
		return At(name, new Vector3(-3f + i % 6 * 1.2f, 5.8f - i / 6 * 1.2f, 0), components);
	}

	static GameObject At(string name, Vector3 position, params Type[] components)
	{
		var g = new GameObject(name);
		g.transform.position = position;
		// Components are added in the order given; during a build none wakes, so values set
		// afterwards are in place first.
		foreach (var t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>
	/// A prefab sits at the origin; a clone takes the position it is made at, or this one.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components) { return Engine.Prefab(At(name, new Vector3(0, 0, 0), components)); }

	static GameObject Tag(this GameObject g, string tag) { g.tag = tag; return g; }

	/// <summary>
	/// Runs the setter at once on the object's T component and returns the object so calls chain;
	/// the object must have a T.
	/// </summary>
	static GameObject Set<T>(this GameObject g, Action<T> set) where T : Component { set(g.GetComponent<T>()); return g; }
}
