// Plays Unity's part: builds each scene of the build list from the game's real scripts, with the
// fields that they read wired to objects of that scene, runs its frames and takes typed input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene state lives in Engine's statics, so one scene exists at a time and each Load replaces the
/// last.
/// </summary>
public static class Session {
	/// <summary>
	/// The order is what LoadLevel(int) indexes: Settle turns index 1 into "main menu" and index 3
	/// into "store".
	/// </summary>
	public static readonly string[] buildList = { "splash", "main menu", "city", "store" };

	/// <summary>
	/// The old scene's objects go, and the scene of that name is built.
	/// </summary>
	public static void Load(string name) {
		// Clearing drops the old scene's objects from the frame loop and from Find; references
		// that scripts still hold stay usable but get no more frames.
		Engine.objects.Clear();
		// Without this, a request left by the old scene would reload again at the next Settle.
		Engine.levelRequested = null;
		Engine.quitRequested = false;
		if (name == "splash") SplashScene();
		else if (name == "main menu") MenuScene();
		else if (name == "city") CityScene();
		else if (name == "store") Obj("store").AddComponent<str>();
		Console.WriteLine("scene: " + name);
	}

	/// <summary>
	/// Answers null when no object has that name, and the first one when several share it.
	/// </summary>
	public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name); }

	/// <summary>
	/// Runs one typed command: frames N, key KEY, tap OBJECT METHOD, enter A B, exit A B, show
	/// OBJECT. Answers false once the game has quit.
	/// </summary>
	public static bool Do(string line) {
		// RemoveEmptyEntries lets doubled spaces through, so "tap  menu  x" still gives three
		// words.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// && binds tighter than ||: three words with tap, enter or exit, or two words with show.
		bool named = w.Length == 3 && (w[0] == "tap" || w[0] == "enter" || w[0] == "exit") || w.Length == 2 && w[0] == "show";
		// For enter and exit, both names are objects; for tap, only the first is, since the second
		// is a method; for show, one. The first unknown name is reported, so "tap menu NoButton"
		// checks only "menu".
		string missing = named ? w.Skip(1).Take(w[0] == "enter" || w[0] == "exit" ? 2 : 1).FirstOrDefault(n => Find(n) == null) : null;
		if (missing != null) Console.WriteLine("no object " + missing + " in this scene");
		else if (w.Length == 2 && w[0] == "frames" && int.TryParse(w[1], out int frames))
			for (int i = 0; i < frames && !Engine.quitRequested; i++) { Engine.Frame(1 / 60f); Settle(); }
		else if (w.Length == 2 && w[0] == "key" && Enum.TryParse(w[1], out KeyCode key)) Engine.down.Add(key);
		else if (named && w[0] == "tap") { Find(w[1]).SendMessage(w[2]); Settle(); }
		else if (named && w[0] != "show") {
			// Both sides get the message, each with the other's Collider, as a physics contact
			// would give.
			string message = w[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
			GameObject a = Find(w[1]), b = Find(w[2]);
			a.SendMessage(message, b.GetComponent<Collider>());
			b.SendMessage(message, a.GetComponent<Collider>());
			Settle();
		}
		else if (named) Console.WriteLine(Show(Find(w[1])));
		else Console.WriteLine("can't read: " + line);
		// Program stops reading input once this is false.
		return !Engine.quitRequested;
	}

	/// <summary>
	/// Runs after each frame or message, so a scene change asked during a script call takes effect
	/// before the next command; a quit wins over a pending load.
	/// </summary>
	static void Settle() {
		// The request is either a name or a build index; e.g. LoadLevel(2) loads "city".
		if (Engine.levelRequested != null && !Engine.quitRequested)
			Load(Engine.levelRequested as string ?? buildList[(int)Engine.levelRequested]);
	}

	/// <summary>
	/// Each part after the angles appears only when the object has that component; e.g. "coin:
	/// active True, position (3, 0.5, 0.5), angles (0, 0, 0)".
	/// </summary>
	static string Show(GameObject o) {
		Text text = o.GetComponent<Text>();
		Image image = o.GetComponent<Image>();
		AudioSource audio = o.GetComponent<AudioSource>();
		ParticleSystem particles = o.GetComponent<ParticleSystem>();
		Animator animator = o.GetComponent<Animator>();
		return o.name + ": active " + o.activeSelf + ", position " + o.transform.position + ", angles " + o.transform.localEulerAngles
			+ (text == null ? "" : ", text \"" + text.text + "\"")
			+ (image == null ? "" : ", fill " + image.fillAmount)
			+ (audio == null ? "" : ", playing " + audio.isPlaying)
			+ (particles == null ? "" : ", emitting " + particles.enableEmission)
			+ (animator == null ? "" : ", trigger " + animator.trigger);
	}

	/// <summary>
	/// Every object gets a Collider, so enter and exit always have one to pass.
	/// </summary>
	static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0, float z = 0) {
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		o.AddComponent<Collider>();
		return o;
	}

	/// <summary>
	/// The GameObject constructor adds to the scene, so removing it keeps the object out of Find
	/// and the frame loop while it stays usable as an Instantiate original, whose copies are added.
	/// </summary>
	static GameObject Prefab(string name) {
		GameObject o = Obj(name);
		Engine.objects.Remove(o);
		return o;
	}

	/// <summary>
	/// Builds a fresh object of that name and answers the new component, so a scene can wire the
	/// script's fields in one line.
	/// </summary>
	static T With<T>(string name) where T : Component, new() { return Obj(name).AddComponent<T>(); }

	static void SplashScene() {
		GameObject admob = Obj("admob");
		admob.AddComponent<AdmobInterstitial>();
		// Inactive objects' scripts get no Awake, Start or Update until something sets them
		// active; the loading bar is handed this object.
		admob.SetActive(false);
		With<Splash>("splash").splashTexture = new Texture();
		imageColor bar = With<imageColor>("loadingbar");
		bar.ima = bar.gameObject.AddComponent<Image>();
		bar.admob = admob;
	}

	static void MenuScene() {
		scenecontrol menu = With<scenecontrol>("menu");
		menu.SoundonButton = Obj("soundon");
		menu.SounOfButton = Obj("soundoff");
		menu.Quitepanel = Obj("quitpanel");
		menu.PlayeButton = Obj("play");
		menu.MoreButton1 = Obj("more");
		menu.ShareButton1 = Obj("share");
		// Kept out of the scene, so only its Instantiate copies, named "admobInt(Clone)", run.
		GameObject interstitial = Prefab("admobInt");
		interstitial.AddComponent<AdmobInterstitial>();
		menu.gameObject.AddComponent<buttonFunctions>().admobInt = interstitial;
		menu.gameObject.AddComponent<StartAppBackPlugin>();
	}

	static void CityScene() {
		GameObject player = Obj("player", "Player", -4.5f, 0.1f, 0.5f);
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		move car = player.AddComponent<move>();
		car.player = player;
		car.track = Obj("track");
		// track1 to track5 stay out of the scene as originals.
		car.tracks = Enumerable.Range(1, 5).Select(i => Prefab("track" + i)).ToArray();
		// Plane00 to Plane03 sit at z -1.5, -0.5, 0.5 and 1.5, one unit apart.
		car.planes = Enumerable.Range(0, 4).Select(i => Obj("Plane0" + i, "Untagged", 0, 0, i - 1.5f)).ToArray();
		car.aicars = Enumerable.Range(1, 10).Select(i => AiCar(i)).ToArray();
		car.countText = With<Text>("count");
		car.Wintext = With<Text>("win");
		car.MyScore = With<Text>("score");
		car.MyHighScore = With<Text>("highscore");
		soundcontrol sound = player.AddComponent<soundcontrol>();
		sound.sparkle = With<AudioSource>("sparklesound");
		sound.hit = With<AudioSource>("hitsound");
		sound.acc = With<AudioSource>("engine");
		particlecontroll particles = player.AddComponent<particlecontroll>();
		particles.smoke = With<ParticleSystem>("smoke").transform;
		particles.sparkle = With<ParticleSystem>("sparkle").transform;

		pause menu = With<pause>("pause");
		menu.pausepanel = Obj("pausepanel");
		menu.pausebtn = Obj("pausebtn");
		menu.gameoverpanel = Obj("gameoverpanel");
		menu.gameoverpanel.AddComponent<gameover>();
		menu.player = player;
		Obj("camera", "Untagged", -10.5f, 3f, 0.5f).AddComponent<cameracontroller>().player = player;
		cls clone = With<cls>("clone");
		clone.player = player;
		// The clone script shares the car's track object and the same tracks array, not copies.
		clone.track = car.track;
		clone.tracks = car.tracks;
		With<water>("water");
		With<thecode>("follower").player = player;
		Obj("coin", "pickup", 3f, 0.5f, 0.5f).AddComponent<rotator>();

		// Each entry is name:tag; one without a colon, such as ramp1, is "Untagged". E.g.
		// "hurdle:hrdl" gives the object hurdle tagged hrdl.
		foreach (string trigger in "hurdle:hrdl obstacle:o2d ramp1 ramp2 turn:rot turnback:newrot leftlimit:llimit rightlimit:rlimit turnlimiter forclone:forclone forclone1:forclone1 inst:inst".Split(' ')) {
			string[] nameAndTag = trigger.Split(':');
			Obj(nameAndTag[0], nameAndTag.Length > 1 ? nameAndTag[1] : "Untagged");
		}
		// Object ai3 carries tag ai3, one trigger object per AI car.
		for (int i = 1; i <= 10; i++) Obj("ai" + i, "ai" + i);
		Obj("Plane4", "Untagged", 20f, 0f, 0f);
		Obj("Plane8", "Untagged", 0f, 0f, -1.5f);
		With<destroyyyyyy>("cleanup").gameObject.AddComponent<test1>();
		With<destroyer>("destroyer");
	}

	/// <summary>
	/// Odd AI cars drive -x (AICar), even ones +z (aicarsh); all start switched off.
	/// </summary>
	static GameObject AiCar(int i) {
		// Spaced ten units apart on x: aicar1 at 10, aicar10 at 100.
		GameObject ai = Obj("aicar" + i, "Untagged", 10f * i, 0f, 0.5f);
		if (i % 2 == 1) ai.AddComponent<AICar>();
		else ai.AddComponent<aicarsh>();
		ai.SetActive(false);
		return ai;
	}
}
