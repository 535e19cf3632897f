using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code, read off the scripts. Art and sound are blank
/// placeholders named after the field that holds them. Lanes are x = -4, -2, 0, 2, 4; items fall
/// from y = 3 past the spawner's zone at y = 0 (y = -2 in I Hate Bananas, so its rows come about 4
/// apart) to the hippo at y = -3 and the Miss line at y = -5.
/// Buttons and texts sit at spots of their own, right of the play area.
/// </summary>
public static class Scenes
{
	public static string[] names = { "Splash", "Menu", "ArcadeRules", "PickyRules", "TimeTrialRules", "Bananasrules", "IAteTooMuchRules", "Arcade", "Picky", "TimeTrial", "IHateBananas", "IAteTooMuch" };
	static string[] fruitTags = { "FruitOne", "FruitTwo", "FruitThree", "FruitFour", "FruitFive" };
	static int spot;

	public static void Build (string name)
	{
		spot = 0;
		switch (name) {
		case "Splash":
			Thing ("splash").AddComponent<Splash> ();
			break;
		case "Menu":
			Menu menu = Thing ("menu").AddComponent<Menu> ();
			menu.fadeobj = Prefab<Fade> ("fadeobj");
			menu.fadeobj2 = Prefab<fade2> ("fadeobj2");
			menu.buttonPos1 = new Vector3 (-20, 0, 0);
			menu.buttonPos3 = new Vector3 (20, 0, 0);
			menu.smooth = 5;
			Fill (menu);
			GameObject music = Thing ("music");
			music.AddComponent<AudioSource> ().clip = menu.bgMusic;
			music.AddComponent<Mute> ();
			Button ("share").AddComponent<ShareOnFacebook> ();
			Ads<AdMobMenu> ("menu");
			break;
		case "ArcadeRules":
			Rules ("Arcade");
			break;
		case "PickyRules":
			Rules ("Picky").AddComponent<PickyRules> ();
			break;
		case "TimeTrialRules":
			Rules ("TimeTrial").AddComponent<TimeTrialRules> ();
			break;
		case "Bananasrules":
			Rules ("IHateBananas").AddComponent<BananasRules> ();
			break;
		case "IAteTooMuchRules":
			Rules ("IAteTooMuch").AddComponent<IAteTooMuchRules> ();
			break;
		case "Arcade":
			Fill (Hippo<Arcade> ());
			Spawner<ArcadeTrigger> ().fruitList = Join (Fruits<ArcadeFruits, ArcadeGlow> (fruitTags), Item<ArcadeHurts> ("BadThingOne"));
			Button ("share").AddComponent<ArcadeShare> ();
			Ads<AdMobArcade> ("arcade");
			break;
		case "Picky":
			Fill (Hippo<Picky> ());
			Spawner<PickyTrigger> ().fruitList = Fruits<PickyFruits, PickyGlow> (fruitTags);
			Button ("share").AddComponent<PickyShare> ();
			Ads<AdMobTooMuch> ("toomuch");
			break;
		case "TimeTrial":
			TimeChallenge clock = Fill (Hippo<TimeChallenge> ());
			clock.timeBars = new GameObject[40];
			for (int i = 0; i < 40; i++) {
				clock.timeBars [i] = Thing ("timeBar" + i);
				clock.timeBars [i].transform.position = new Vector3 (-10 + i * 0.5f, 7, 0);
				clock.timeBars [i].renderer.material = clock.gray;
			}
			Spawner<TimeChallengeTrigger> ().fruitList = Join (Fruits<TimeChallengeFruits, TimeGlow> (fruitTags), Join (Fruits<TimeChallengeWatch, TimeGlow> ("FruitSix"), Item<TimeChallengeHurts> ("BadThingOne")));
			Button ("share").AddComponent<TimeShare> ();
			Thing ("timeTrialShare").AddComponent<TimeTrialShare> ();
			Ads<AdMobTime> ("time");
			Ads<AdMobTooMuch> ("toomuch");
			break;
		case "IHateBananas":
			Fill (Hippo<IHateBananas> ());
			BananasTrigger rows = Spawner<BananasTrigger> ();
			rows.transform.position = new Vector3 (0, -2, 0);
			rows.fruitList = Fruits<BananasFruits, GlowBanana> ("GoodFruit", "GoodFruit", "GoodFruit", "GoodFruit");
			rows.banana = Item<BananasHurts> ("BadThingOne");
			Button ("share").AddComponent<BananaShare> ();
			Ads<AdMobBananas> ("bananas");
			break;
		case "IAteTooMuch":
			IAteTooMuch spitter = Hippo<IAteTooMuch> ();
			spitter.fruits = Fruits<TooMuchFruits, GlowScript> (fruitTags);
			spitter.wind = Item<Wind> ("Wind");
			spitter.wind.GetComponent<Collider> ().size = new Vector3 (12, 1, 1);
			Lanes (spitter, "shootPos", -2);
			spitter.windPos = new Vector3 (0, -2, 0);
			Fill (spitter);
			TooMuchTrigger waves = Spawner<TooMuchTrigger> ();
			waves.leaves = Item<TooMuchLeaves> ("BadThingOne");
			waves.spawnblock = Item<TooMuchLeaves> ("Triggerer");
			waves.spawnblock.GetComponent<Collider> ().isTrigger = true;
			Line ("top", "Trigger", 5, true);
			Button ("share").AddComponent<AteShare> ();
			Ads<AdMobTooMuch> ("toomuch");
			break;
		}
	}

	static GameObject Thing (string name)
	{
		GameObject thing = new GameObject (name);
		thing.AddComponent<SpriteRenderer> ();
		return thing;
	}

	/// <summary>A tappable object at a spot of its own.</summary>
	static GameObject Button (string name)
	{
		GameObject button = Thing (name);
		button.transform.position = new Vector3 (8 + 2 * (spot % 6), 5 - 2 * (spot / 6), 0);
		button.AddComponent<Collider2D> ();
		spot++;
		return button;
	}

	/// <summary>A template for Instantiate, carrying the script T.</summary>
	static GameObject Prefab<T> (string name) where T : Component, new()
	{
		GameObject prefab = Loop.Prefab (Thing (name));
		prefab.AddComponent<T> ();
		return prefab;
	}

	static GameObject Item<T> (string tag) where T : Component, new()
	{
		GameObject item = Prefab<T> (tag);
		item.tag = tag;
		item.AddComponent<Collider> ();
		return item;
	}

	static GameObject[] Fruits<TMove, TGlow> (params string[] tags) where TMove : Component, new() where TGlow : Component, new()
	{
		return Array.ConvertAll (tags, tag => {
			GameObject item = Item<TMove> (tag);
			Fill (item.AddComponent<TGlow> (), false);
			return item;
		});
	}

	static GameObject[] Join (GameObject[] items, params GameObject[] more)
	{
		GameObject[] all = new GameObject[items.Length + more.Length];
		items.CopyTo (all, 0);
		more.CopyTo (all, items.Length);
		return all;
	}

	/// <summary>A box as wide as the play area.</summary>
	static GameObject Line (string name, string tag, float y, bool trigger)
	{
		GameObject line = Thing (name);
		line.tag = tag;
		line.transform.position = new Vector3 (0, y, 0);
		Collider box = line.AddComponent<Collider> ();
		box.size = new Vector3 (12, 1, 1);
		box.isTrigger = trigger;
		return line;
	}

	/// <summary>The mode's hippo, with its Miss line, game over panel and fades.</summary>
	static T Hippo<T> () where T : MonoBehaviour, new()
	{
		GameObject hippo = Thing ("hippo");
		hippo.tag = "Hippo";
		hippo.AddComponent<AudioSource> ();
		hippo.AddComponent<Collider> ();
		T script = hippo.AddComponent<T> ();
		Lanes (script, "pos", -3);
		GameObject panel = Thing ("gameOverMenu");
		panel.transform.position = new Vector3 (0, 20, 0);
		panel.AddComponent<GameOverMenu> ().smooth = 5;
		Set (script, "gameOverMenu", panel);
		Fades (script);
		Line ("miss", "Miss", -5, false);
		return script;
	}

	/// <summary>The spawner's own object is a trigger zone part way down.</summary>
	static T Spawner<T> () where T : MonoBehaviour, new()
	{
		T script = Line ("spawner", "Untagged", 0, true).AddComponent<T> ();
		Lanes (script, "spawnpos", 3);
		return script;
	}

	static GameObject Rules (string level)
	{
		GameObject screen = Thing ("rules");
		ArcadeRules rules = screen.AddComponent<ArcadeRules> ();
		rules.level = level;
		Fades (rules);
		Fill (rules);
		return screen;
	}

	static void Ads<T> (string adUnit) where T : AdMobInterstitial, new()
	{
		Thing (adUnit + "Ads").AddComponent<T> ().adUnit = adUnit;
	}

	static void Fades (object script)
	{
		Set (script, "fade1", Prefab<Fade> ("fade1"));
		Set (script, "fade2", Prefab<fade2> ("fade2"));
	}

	static void Lanes (object script, string prefix, float y)
	{
		for (int lane = 1; lane <= 5; lane++) {
			Set (script, prefix + lane, new Vector3 (2 * lane - 6, y, 0));
		}
	}

	static void Set (object script, string field, object value)
	{
		script.GetType ().GetField (field).SetValue (script, value);
	}

	/// <summary>
	/// Gives each unset public asset field a blank placeholder named after it and, with objects,
	/// each GameObject or TextMesh field a button of its own.
	/// </summary>
	static T Fill<T> (T script, bool objects = true)
	{
		foreach (FieldInfo field in script.GetType ().GetFields ()) {
			Type type = field.FieldType;
			if (field.IsStatic || field.GetValue (script) != null || !type.IsSubclassOf (typeof(UnityEngine.Object))) {
				continue;
			}
			if (type == typeof(GameObject) && objects) {
				field.SetValue (script, Button (field.Name));
			} else if (type == typeof(TextMesh) && objects) {
				field.SetValue (script, Button (field.Name).AddComponent<TextMesh> ());
			} else if (type != typeof(GameObject) && !type.IsSubclassOf (typeof(Component))) {
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type);
				asset.name = field.Name;
				field.SetValue (script, asset);
			}
		}
		return script;
	}
}
