using UnityEngine;

/// <summary>
/// The scenes and assets, built in code as the scene files would hold them. GUI positions are
/// viewport fractions; each button is centred on its position, and a hidden page's parts start
/// where its down method puts them.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.AddScene("Menu", Menu);
		Host.AddScene("Loading", () => Loading());
		for (int i = 1; i <= 10; i++)
		{
			// A copy per pass: the lambdas capture it, and capturing i itself would build every
			// level with 11, its value after the loop.
			int level = i;
			Host.AddScene("Level" + i, () => Level(level));
			// The texture is named after its asset key, so the rank that is shown can be told by
			// name, as the tests do with "rank/1".
			Host.AddAsset("rank/" + i, Texture("rank/" + i));
		}
		Host.AddAsset("Unlock", Texture("Unlock"));
		for (int i = 1; i <= 5; i++)
		{
			// Keyed under Trainnames/ but named without the folder, unlike the rank textures.
			Host.AddAsset("Trainnames/Train" + i, Texture("Train" + i));
			GameObject train = new GameObject("Train" + i) { tag = "Playerbody" };
			// Each asset is registered before any component is added, because every AddComponent
			// call runs Host.Wake on the object at once.
			Host.AddAsset("Trainupgrade/Train" + i, train);
			train.AddComponent<Rigidbody>();
			train.AddComponent<Move>();
			train.AddComponent<crashcheck>();
			train.AddComponent<frontcheck>();
			Make("Body_Main_04", 0, 0, 3, train);
			Make("Body_Main_05", 0, 0, -3, train);
		}
		GameObject explosion = new GameObject("Explosion");
		Host.AddAsset("Explosion", explosion);
		explosion.AddComponent<ParticleSystem>();
		GameObject popup = new GameObject("PopupAd");
		Host.AddAsset("Prefabs/PopupAd", popup);
		IntegerPopupAd ad = popup.AddComponent<IntegerPopupAd>();
		ad.LeftIcon = Button("LeftIcon", 0.05f, 0.5f, popup);
		ad.RightIcon = Button("RightIcon", 0.95f, 0.5f, popup);
	}

	static Texture2D Texture(string name)
	{
		return new Texture2D { name = name };
	}

	static GameObject Make(string name, float x, float y, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	static GameObject Button(string name, float x, float y, GameObject parent = null, float width = 100, float height = 80)
	{
		GameObject g = Make(name, x, y, 0, parent);
		// Zero x and y scale leave the inset alone to size the rect, and the inset is shifted back
		// by half its size: a 100 by 80 button at 0.5, 0.5 on a 1280 by 720 screen covers 590 to
		// 690 across and 320 to 400 up.
		g.transform.localScale = new Vector3(0, 0, 1);
		g.AddComponent<GUITexture>().pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return g;
	}

	/// <summary>A hint or panel that starts transparent.</summary>
	static GameObject Hidden(string name, float x, float y, GameObject parent = null, float width = 100, float height = 80)
	{
		GameObject g = Button(name, x, y, parent, width, height);
		// Setting one channel in place works only while GUITexture.color is a field; the default
		// alpha is 0.5.
		g.guiTexture.color.a = 0;
		return g;
	}

	static GUIText Label(string name, float x, float y, GameObject parent = null, string text = "")
	{
		GUIText label = Make(name, x, y, 0, parent).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	static GameObject More(string name, float x, float y, GameObject parent = null)
	{
		GameObject g = Button(name, x, y, parent);
		g.AddComponent<moregamesBtn>();
		return g;
	}

	static void Menu()
	{
		// The camera comes first: its Start reads Menu.islevelcomplete before Menu's Start clears it.
		GameObject look = Make("Camlook", 0, 1, 0);
		GameObject camera = Make("Menucamera", 0, 5, -20);
		camera.AddComponent<Camera>();
		camera.AddComponent<Menucam>().camSlowLook = look.transform;
		string[] views = { "Intro", "camview2", "CamView2Looker", "camview3", "camview4", "CamView4Looker", "camview5", "camview6", "Driverposition", "camviewtop", "Lvlselectcamlook", "Trainselectcamlook" };
		// x steps by 3 from -15, y cycles 2, 3, 4 and z steps by 1 from -10, so no two views share
		// a point; the last, index 11, is at (18, 4, 1).
		for (int i = 0; i < views.Length; i++) Make(views[i], i * 3 - 15, 2 + i % 3, -10 + i);
		GameObject body = Make("Body_Main01", 0, 0, 0);
		body.tag = "Playerbody";
		GameObject wheel = Make("Wheel", 0, 0, 2, body);
		wheel.AddComponent<Rigidbody>();
		wheel.AddComponent<Menumove>();

		// Menu page
		Button("Menubg", 0, 0, null, 0, 0);
		Button("Play", 0.5f, -1.5f);
		Button("Settings", 0.3f, -1.5f);
		Button("Achievements", 0.15f, -1.5f);
		Button("Leaderboard", 0.85f, -1.5f);
		GameObject menuMore = More("Moregames", 0.7f, -1.5f);
		Button("storeBtnNew", 0.92f, 1.26f);
		Button("Footerup", 0.5f, 1.5f, null, 1280, 40);
		Button("Footerdown", 0.5f, -1, null, 100, 40);
		GUIText cash = Label("Cash", 0.8f, 1.5f);

		// Settings page
		Button("Bribevia", 0.5f, -1, null, 300, 60);
		Button("Settingstitle", 0.5f, 1.5f, null, 400, 80);
		Button("Sethome", 0.1f, -1);
		Button("Sound", 0.3f, -1);
		Button("Facebook", 0.7f, -1);
		GameObject setMore = More("Setmoregames", 0.88f, -1);
		// This one is sized by scale instead of inset: on 1280 by 720 it is 128 by 115.2 pixels,
		// and the -64, -58 shift roughly centres it on its position.
		setMore.transform.localScale = new Vector3(0.1f, 0.16f, 1);
		setMore.guiTexture.pixelInset = new Rect(-64, -58, 0, 0);
		Button("PromoCode", 0.5f, -0.17f);

		// Store page
		Button("Storebar", 0.5f, -1.5f, null, 1280, 60);
		Button("Storetitle", 0.5f, 1.5f, null, 400, 80);
		Button("Noads", 0.2f, -1.5f, null, 200, 160);
		Button("Unlockalllevels", 0.5f, -1.5f, null, 200, 160);
		Button("Unlockalltrains", 0.8f, -1.5f, null, 200, 160);
		GameObject storeMore = More("Storemoregames", 0.9f, -1.5f);
		Button("Storehome", 0.1f, -1.5f);

		// Level page: the icons of the second screen sit one screen to the right on the strip
		Button("Levelbg", 0.5f, -1.5f, null, 1280, 720);
		Button("Leveltitle", 0.5f, 1.5f, null, 400, 80);
		Button("Levelhome", 0.1f, -1.5f);
		GameObject levelMore = More("Levelmoregames", 0.9f, -1.5f);
		Button("Levelbox", 0.5f, -1.5f, null, 1200, 300);
		Button("Levelnext", 0.92f, -1.5f);
		Button("Levelprevious", 0.08f, -1.5f);
		Button("Levelplay", 0.5f, -1.5f);
		GameObject strip = Make("LevelsDrag", 0, 0);
		// i / 5 is integer division, so Level1 to Level5 sit at 0.1 to 0.9 and Level6 to Level10
		// at 1.1 to 1.9.
		for (int i = 0; i < 10; i++) Hidden("Level" + (i + 1), 0.1f + 0.2f * (i % 5) + i / 5, 0.72f, strip, 100, 100);

		// Upgrade (train) page
		Button("Upgradetitle", 0.5f, 1.5f, null, 400, 80);
		Button("Upgradehome", -1.5f, 0.9f);
		GameObject upgradeMore = More("Upgrademoregames", -1.5f, 0.5f);
		Button("Upgradedetails", 1.5f, 0.6f, null, 250, 200);
		Button("Upgradebuy", 1.855f, 0.4f);
		Button("Select", 0.5f, -1.5f);
		Button("Next", 0.62f, -1.5f);
		Button("Previous", 0.38f, -1.5f);
		Button("Trainname", 0.5f, -1.5f, null, 200, 60);
		Button("Money", 0.75f, 1.5f);
		Button("BASE", 0.5f, 1.164f, null, 1280, 60);
		Button("BAR", -1.5f, 0.1f, null, 200, 20);
		foreach (string bar in new[] { "Speed", "Control" })
		{
			// The inset gives only the 20 pixels of width; the height comes from the y scale, 7.2
			// pixels on a 720-high screen, and the zero x scale adds nothing across.
			GameObject g = Button(bar, 1.8f, 0.1f, null, 20, 0);
			g.transform.localScale = new Vector3(0, 0.01f, 1);
		}
		Label("Price", 1.855f, 0.5f);
		GUIText weight = Label("weight", 1.86f, 0.45f);
		GUIText capacity = Label("capacity", 1.86f, 0.4f);

		// Controllers, in the order their Starts run: Menu writes the missing saved keys before the
		// trains are shown, and the store page finds its tiles before Store_RS hides the owned ones
		GameObject controller = new GameObject("Controller");
		Menu menu = controller.AddComponent<Menu>();
		menu.Cash = cash.gameObject;
		menu.menuMoreGames = menuMore;
		menu.settingsMoreGames = setMore;
		menu.storeMoreGames = storeMore;
		menu.lvlselectMoreGames = levelMore;
		menu.upgradeMoreGames = upgradeMore;
		controller.AddComponent<Levels>();
		Upgradepage upgrade = controller.AddComponent<Upgradepage>();
		upgrade.weight = weight;
		upgrade.capacity = capacity;
		Settings settings = controller.AddComponent<Settings>();
		settings.soundOn = Texture("Soundon");
		settings.soundOff = Texture("Soundoff");
		controller.AddComponent<Storepage>();
		Store_RS store = controller.AddComponent<Store_RS>();
		// Find sees only active objects, so these tiles must still be active here, or Find gives
		// null and reading guiTexture throws.
		store.Btn_Buy_NoAds = GameObject.Find("Noads").guiTexture;
		store.Btn_Buy_UnLckAllLevels = GameObject.Find("Unlockalllevels").guiTexture;
		store.Btn_Buy_UnLckAllTrains = GameObject.Find("Unlockalltrains").guiTexture;
		GameObject engines = Make("Trainengines", 0, 0, 0);
		GameObject bogies = Make("Bogies", 0, 0, -5);
		for (int i = 1; i <= 5; i++)
		{
			// The children are named "Train 1" to "Train 5", with a space, unlike the prefabs, and
			// exist before the change components are added and woken.
			Make("Train " + i, 0, 0, 0, engines);
			Make("Train " + i, 0, 0, -5, bogies);
		}
		Trainenginechange change = engines.AddComponent<Trainenginechange>();
		change.weight = weight;
		change.capacity = capacity;
		bogies.AddComponent<Bogiechange>();
	}

	static void Loading()
	{
		GameObject bg = Button("Loadingbg", 0, 0, null, 0, 0);
		bg.AddComponent<strechToScreen>();
		bg.AddComponent<loading>();
	}

	static void Level(int number)
	{
		// The spawn point is at the origin; the tests expect the train to start there.
		Make("Spawnpoint", 0, 0, 0).AddComponent<Traininstantiation>();
		GameObject finish = Make("Finishpoints", 0, 0, 0);
		// Finish points run from z 450 for Point1 to 650 for Point5; the tests expect only the
		// chosen train's point to stay active.
		for (int i = 1; i <= 5; i++) Make("Point" + i, 0, 0, 400 + 50 * i, finish);
		finish.AddComponent<Trainfinishpoint>();
		// Camera points at x -10, 0 and 10, 4 up and 15 back; the tests expect the intro to visit
		// them in order, a second apart.
		for (int i = 1; i <= 3; i++) Make("Campoint" + i, 10 * i - 20, 4, -15);
		GameObject camera = Make("Levelcamera", 0, 5, -20);
		camera.AddComponent<Camera>();
		camera.AddComponent<SelectiveCulling>();
		camera.AddComponent<Intro>();
		// Off until the intro hands over; the tests expect Intro to turn it on and itself off.
		camera.AddComponent<camfollow>().enabled = false;
		Label("Leveltitle", 0.5f, 0.3f, null, "Level " + number).gameObject.AddComponent<LevelDisplayAnim>();

		// The track: finish and border zones, tutorial triggers and what the train can run into
		string[] zones = { "Frontcheck1", "Frontborder1", "Helptrigger", "Traintrigger", "Braketrigger" };
		// Zones at z 100, 200, 300, 400 and 500, from Frontcheck1 to Braketrigger.
		for (int i = 0; i < zones.Length; i++) Make(zones[i], 0, 0, 100 * (i + 1)).AddComponent<BoxCollider>();
		foreach (string tag in new[] { "Obstacle", "Crash", "Traincrash" })
		{
			// Each hazard is named after its tag and all share one point, so the tests can reach
			// them by name.
			GameObject thing = Make(tag, 2, 0, 150);
			thing.tag = tag;
			thing.AddComponent<BoxCollider>();
		}

		// Driving controls and tutorial hints
		Button("Left", 0.08f, 0.15f);
		Button("Right", 0.2f, 0.15f);
		Button("Accel", 0.9f, 0.15f);
		Button("Basetexture", 0.5f, 0.05f, null, 1280, 60);
		Hidden("Turntrack", 1.5f, 0.5f);
		Hidden("Traintrack", 0.5f, 0.6f);
		Hidden("Brake", 1.5f, 0.3f);
		Hidden("Finger1", 0.9f, 0.3f);
		Hidden("Finger", 0.4f, 0.45f).AddComponent<tweentexture1>();

		GameObject sounds = new GameObject("Audiomanager");
		Audiomanager audio = sounds.AddComponent<Audiomanager>();
		audio.crash = Make("Crashsound", 0, 0, 0, sounds).AddComponent<AudioSource>();
		audio.trainsound = Make("Trainsound", 0, 0, 0, sounds).AddComponent<AudioSource>();
		// Running from the start; the crash test expects it stopped and the crash sound playing.
		audio.trainsound.Play();

		// Level-complete page
		GameObject complete = new GameObject("Levelcomplete");
		Button("Footerdown", 0.5f, -1, complete, 1280, 40);
		Button("twitter", 0.3f, -1, complete);
		Button("faceBookMess", 0.4f, -1, complete);
		Button("Facebook", 0.5f, -1, complete);
		GameObject whatsapp = Button("Whatsapp", 0.6f, -1, complete);
		Button("Restart", 0.75f, -1, complete);
		Button("Next", 0.9f, -1, complete);
		More("Moregames", 1.5f, 0.4f, complete);
		Button("Scorepopup", 1.5f, 0.6f, complete, 250, 250);
		Label("Levelscore", 1.5f, 0.7f, complete);
		Label("Totalscore", 1.5f, 0.62f, complete);
		Label("Cash", 1.5f, 0.54f, complete);
		GameObject rank = Button("Rank", 0.3f, 0.7f, complete, 150, 150);
		complete.AddComponent<AudioSource>();
		Levelcomplete done = complete.AddComponent<Levelcomplete>();
		done.whatsapp = whatsapp;
		done.rank = rank;
		// Deactivated only after its components are added and woken. From now on Find cannot see
		// it or its children until it is shown, so the Restart and Moregames names here do not
		// clash with those on the fail page.
		complete.SetActive(false);

		// Level-fail page
		GameObject fail = new GameObject("Levelfail");
		Hidden("Bg", 0.5f, 0.5f, fail, 1280, 720);
		Hidden("Box", 0.5f, 0.55f, fail, 600, 400);
		Button("Title", 0.5f, 1.5f, fail, 400, 80);
		Button("Home", 0.5f, -1, fail);
		More("Moregames", 0.35f, -1, fail);
		Button("Restart", 0.65f, -1, fail);
		fail.AddComponent<Levelfail>();
		fail.SetActive(false);

		Leveltarget target = new GameObject("Leveltarget").AddComponent<Leveltarget>();
		// With 120 here, the tests expect a finish whose Finishedtime is at most 60 to pay twice
		// the score rather than 2.5 times.
		target.Timeseconds = 120;
		// Held by reference because Find cannot reach the pages while they are inactive.
		target.Levelcompletepage = complete;
		target.Levelfailpage = fail;
	}
}
