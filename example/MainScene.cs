// Builds the scene "main" as the Unity inspector would have filled it: one object for each script
// class the scene holds, the engine parts each script takes from its own object, every serialized
// field wired, the items that stand several times with their own values, and the objects that
// start switched off. It holds no game logic.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class MainScene
{
	static readonly Assembly game = typeof(gameLogic).Assembly;
	static Dictionary<Type, Component> one;
	static List<(Component c, string path)> toFill;

	// Classes that are not in the main scene (another scene, a prefab) or stand there several times.
	static readonly Type[] notInScene = { typeof(splashScreen), typeof(random_character), typeof(particle_gameObject) };
	static readonly Type[] items = { typeof(nutrition_item), typeof(eatItem), typeof(hairMenuItem), typeof(facialHairMenuItem), typeof(instruction_item) };
	// Classes of which a script's every field gets an object of its own.
	static readonly Type[] perField = { typeof(female_class), typeof(ball), typeof(DialogController), typeof(EasyJoystick), typeof(script_HUD), typeof(edzesek_item) };
	// Scripts that take a Camera from their own object.
	static readonly Type[] cameras = { typeof(camIM), typeof(camIM_creator), typeof(flycamera), typeof(cameraCreator), typeof(cameraTrain), typeof(freeCamera), typeof(MouseOrbitImproved) };
	// Script execution order: these first, the rest after them by name.
	static readonly Type[] first = { typeof(music_sound), typeof(playerObject), typeof(player), typeof(gameLogic), typeof(IAPManager) };
	// Scripts that share one object: the player's, the main camera's.
	static readonly Type[][] together = { new[] { typeof(collisionDetection), typeof(motor), typeof(movetoclick) }, new[] { typeof(flycamera), typeof(freeCamera) } };

	// A GameObject field that stands for another script's panel.
	static readonly Dictionary<string, Type> panels = new Dictionary<string, Type>
	{
		["gameLogic.go_Edzesek"] = typeof(edzesek), ["gameLogic.go_Barber"] = typeof(facialHairMenu), ["gameLogic.go_Hair"] = typeof(hairMenu),
		["gameLogic.go_Sunglass"] = typeof(sunglasses), ["gameLogic.go_Hat"] = typeof(hats), ["gameLogic.go_Shoe"] = typeof(shoes),
		["gameLogic.go_Gatya"] = typeof(pants), ["gameLogic.go_Szkander"] = typeof(szkander), ["gameLogic.go_karakterCreator"] = typeof(playerCreator),
		["buycoin.go_levelSelector"] = typeof(levelSelector), ["buycoin.go_playerDatas"] = typeof(player_datas),
		["menu.go_menu"] = typeof(menu),
		["hairMenu.go_hair"] = typeof(hairs), ["hairMenu.go_hairColor"] = typeof(hairColors), ["hairColors.go_hairMenu"] = typeof(hairMenu),
		["facialHairMenu.go_hair"] = typeof(facialHairs), ["facialHairMenu.go_hairColor"] = typeof(facialHairColors), ["facialHairColors.go_hairMenu"] = typeof(facialHairMenu),
		["edzes.go_COUNTER"] = typeof(counter), ["player_datas.go_levelSelector"] = typeof(levelSelector), ["player_datas.go_ATM"] = typeof(buycoin),
		["upgradeItem.go_upgrade"] = typeof(upgradeItem),
		["female_class.go_player"] = typeof(collisionDetection), ["pig.go_player"] = typeof(collisionDetection),
		// Fields that stand for the player, whom the cameras follow.
		["freeCamera.lookAt"] = typeof(collisionDetection), ["MouseOrbitImproved.target"] = typeof(collisionDetection), ["camIM.playerTransform"] = typeof(collisionDetection),
		["camIM_creator.playerTransform"] = typeof(collisionDetection), ["cameraCreator.go_player"] = typeof(collisionDetection), ["cameraTrain.go_player"] = typeof(collisionDetection),
		["edzes.PLAYER"] = typeof(collisionDetection), ["lookAtCam.target"] = typeof(flycamera),
		// Fields that stand for a script's own object: the machines it shows and hides, the crowd, the pig's walker.
		["edzes.go_chest"] = typeof(chest_2), ["bicikli_1.go_bicycle"] = typeof(bicikli_1),
		["gameLogic.random_charaters"] = typeof(random_characters), ["pig.waypointmanager_pig"] = typeof(WaypointManager),
	};

	// Scripts whose objects start switched off, as in the scene.
	static readonly Type[] off =
	{
		typeof(hairs), typeof(facialHairs), typeof(hairColors), typeof(facialHairColors), typeof(hats), typeof(sunglasses), typeof(shoes), typeof(pants),
		typeof(hairMenu), typeof(facialHairMenu), typeof(nutritions), typeof(eat), typeof(edzesek), typeof(achievements), typeof(player_datas),
		typeof(buycoin), typeof(options), typeof(levelSelector), typeof(rewards), typeof(level_up), typeof(SimpleKeyboard), typeof(playerCreator),
		typeof(box), typeof(szkander), typeof(bicikli_1), typeof(chest_2), typeof(upgrade), typeof(upgradeItem), typeof(counter), typeof(menu),
		typeof(fekvotamasz), typeof(huzo), typeof(biceps), typeof(abs), typeof(chest), typeof(vall), typeof(triceps), typeof(comb), typeof(calf), typeof(running),
		typeof(InputDemo),
	};

	// GameObject fields that start switched off: popups, dialogs, buttons shown in a zone, panels.
	static bool StartsOff(string field) =>
		new[] { "dialog", "want", "cant", "popup", "btn_", "HUD", "controls_", "go_Unlock", "panel", "LVL", "hairmenu_", "buyLevel", "_gameObject" }.Any(p => field.IndexOf(p, StringComparison.OrdinalIgnoreCase) >= 0);
	// GameObject fields that start otherwise than their names say: true for on.
	static readonly Dictionary<string, bool> starts = new Dictionary<string, bool>
	{
		["bicikli_1.btn_bicycle"] = true, ["talk.btn_pult"] = true, ["talk.go_pult"] = false, ["menu.go_hidemenu"] = false, ["pig.pig_all"] = false,
	};

	// Inspector values of the items that stand several times: field = value, one row an object.
	static readonly (Type type, string values)[] itemTable =
	{
		(typeof(nutrition_item), "nutrition=1 moneyplus=-50 value=3"), (typeof(nutrition_item), "nutrition=2 moneyplus=-80 value=3"),
		(typeof(nutrition_item), "nutrition=3 moneyplus=-100 value=4"), (typeof(nutrition_item), "nutrition=4 moneyplus=-150 value=5"),
		(typeof(nutrition_item), "nutrition=5 moneyplus=-300 value=1"),
		(typeof(eatItem), "eat_name=HOTDOG eat_LVL=1 healthPlus=10 moneyplus=-10"), (typeof(eatItem), "eat_name=JUICE eat_LVL=10 healthPlus=20 moneyplus=-20"),
		(typeof(eatItem), "eat_name=ICECREAM eat_LVL=11 healthPlus=40 moneyplus=-40"),
		(typeof(hairMenuItem), "menuItemLevel=1 menuDiamond=5"), (typeof(hairMenuItem), "menuItemLevel=2 menuDiamond=5"),
		(typeof(facialHairMenuItem), "menuItemLevel=1 menuDiamond=5"), (typeof(facialHairMenuItem), "menuItemLevel=2 menuDiamond=5"),
	};

	public static void Build()
	{
		one = new Dictionary<Type, Component>();
		toFill = new List<(Component, string)>();
		var scripts = game.GetTypes()
			.Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !notInScene.Contains(t) && !items.Contains(t) && !perField.Contains(t))
			.OrderBy(t => Array.IndexOf(first, t) is int i && i >= 0 ? i : first.Length).ThenBy(t => t.Name, StringComparer.Ordinal);
		foreach (var t in scripts.Concat(new[] { typeof(BeautifyEffect.Beautify), typeof(DialogUI), typeof(ExaGames.Common.LivesManager), typeof(AgentSpawner), typeof(WaypointManager) }))
		{
			var group = together.FirstOrDefault(g => g.Contains(t) && one.ContainsKey(g[0]));
			one[t] = New(t == typeof(collisionDetection) ? "EN" : t.Name, t, group == null ? null : one[group[0]].gameObject);
		}

		foreach (var (type, values) in itemTable)
		{
			var item = New(type.Name + "_" + values.Split(' ')[0].Split('=')[1], type);
			foreach (var kv in values.Split(' ').Select(p => p.Split('=')))
			{
				var f = type.GetField(kv[0]);
				f.SetValue(item, Convert.ChangeType(kv[1], f.FieldType));
			}
		}
		for (int u = 1; u <= 2; u++)
			for (int l = 1; l <= 5; l++)
			{
				var tile = (instruction_item)New("instruction_item_" + u + "_" + l, typeof(instruction_item));
				tile.upgradeNumber = u; tile.levelNumber = l;
			}

		var crowd = New("random_character", typeof(random_character));
		for (int i = 0; i < toFill.Count; i++) Fill(toFill[i].c, toFill[i].path);
		// Each item stands inside its panel.
		foreach (var (c, _) in toFill.Where(x => items.Contains(x.c.GetType())).ToList())
			c.transform.SetParent(Serialized(c.GetType()).Select(f => f.GetValue(c)).OfType<Component>().First(p => off.Contains(p.GetType())).transform, false);

		foreach (var field in new[] { "health", "xp_stat" })
		{
			var o = typeof(playerObject).GetField(field).GetValue(one[typeof(playerObject)]);
			typeof(stat).GetField("maxVal", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, 100f);
		}
		// Each zone's coin marker, and the training plans' goals and rewards.
		foreach (var f in typeof(collisionDetection).GetFields().Where(f => f.Name.StartsWith("go_")).Append(typeof(pig_collision).GetField("COIN")))
			new GameObject("coin").transform.SetParent(((GameObject)f.GetValue(one[f.DeclaringType])).transform, false);
		var goals = new[] { "CHEST 20%|", "THIGH 40%|", "ABS 60%|", "BICEPS 20%|TRICEPS 20%", "SHOULDER 30%|ABS 25%", "THIGH 60%|CALF 60%", "BACK 70%|NECK 70%", "ALL MUSCLES 80%|", "ALL MUSCLES 100%|" };
		for (int i = 1; i <= 9; i++)
		{
			var plan = (edzesek_item)typeof(edzesek).GetField("edzesek_item" + i).GetValue(one[typeof(edzesek)]);
			plan.fejlec = "PLAN " + i; plan.leiras1 = goals[i - 1].Split('|')[0]; plan.leiras2 = goals[i - 1].Split('|')[1]; plan.price = 100 * i; plan.diamond = i;
		}
		foreach (var f in typeof(achievements).GetFields().Where(f => f.FieldType == typeof(Button)))
			((Button)f.GetValue(one[typeof(achievements)])).interactable = false;
		var balls = new[] { "Ball_1", "Ball_2", "Ball_3", "Ball_4", "Ball_5" };
		for (int i = 0; i < 5; i++) ((ball)typeof(gameLogic).GetField(balls[i]).GetValue(one[typeof(gameLogic)])).ballNum = i;
		((gameLogic)one[typeof(gameLogic)]).txt_Balls.gameObject.SetActive(false);
		one[typeof(counter)].GetComponent<ParticleSystem>().duration = 4.5f;
		one[typeof(menu)].GetComponent<Animator>().AddRule("hide", true, "anim_menu_out");
		((gameLogic)one[typeof(gameLogic)]).Music = one[typeof(music)].GetComponent<AudioSource>();
		var opt = (options)one[typeof(options)];
		opt.slider_music.onValueChanged.AddListener(v => opt.sliderVolume());
		opt.slider_sfx.onValueChanged.AddListener(v => opt.sliderSfx());
		var pull = (huzo)one[typeof(huzo)];
		pull.slider.onValueChanged.AddListener(v => pull.slider_change());
		var sitUps = (abs)one[typeof(abs)];
		sitUps.slider.onValueChanged.AddListener(v => sitUps.hideAnim());
		var press = (vall)one[typeof(vall)];
		press.slider2.onValueChanged.AddListener(v => press.hideAnim_bal());
		press.slider1.onValueChanged.AddListener(v => press.hideAnim_jobb());
		((upgradeItem)one[typeof(upgradeItem)]).kondigep = 1;
		// The player's model stands under a root of its own, which hides it for the machine's model.
		one[typeof(player)].transform.SetParent(new GameObject("player_root").transform, false);
		var walking = new GameObject("pig_walking");
		walking.transform.SetParent(one[typeof(WaypointManager)].transform, false);
		((WaypointManager)one[typeof(WaypointManager)]).objectToMove = new[] { walking };
		// One HUD: the creator and the trainings hide and show the game's.
		((playerCreator)one[typeof(playerCreator)]).HUD = ((edzes)one[typeof(edzes)]).go_HUD = ((gameLogic)one[typeof(gameLogic)]).HUD;

		// The main camera flies, then orbits the player from the player's mount; the tap-to-walk scheme stands switched off.
		one[typeof(flycamera)].tag = "MainCamera";
		((freeCamera)one[typeof(freeCamera)]).FlyCameraObject = ((flycamera)one[typeof(flycamera)]).playermount.gameObject;
		((movetoclick)one[typeof(movetoclick)]).enabled = false;
		((MouseOrbitImproved)one[typeof(MouseOrbitImproved)]).isfly = false;
		((SimpleKeyboard)one[typeof(SimpleKeyboard)]).keyContainer.AddComponent<GridLayoutGroup>();
		// Inspector values: the training and creator cameras stand by the player, the bars' speed and scale, the trainings' names, the materials the colour scripts mark.
		var trainCamera = ((cameraTrain)one[typeof(cameraTrain)]).cam_camera.transform;
		trainCamera.position = new Vector3(0f, 1.5f, 1f);
		trainCamera.eulerAngles = new Vector3(0f, 180f, 0f);
		((cameraCreator)one[typeof(cameraCreator)]).go_camera.transform.position = new Vector3(0.57f, 2.5f, -0.82f);
		((box)one[typeof(box)]).slider.maxValue = ((szkander)one[typeof(szkander)]).slider.maxValue = 900f;
		var names = new[] { "PUSH-UPS", "PULL-UPS", "BICEPS", "ABS", "BENCH PRESS", "SHOULDER PRESS", "TRICEPS", "SQUATS", "CALVES", "RUNNING" };
		for (int i = 1; i <= 10; i++) ((edzesAdatok.edzesAdat)typeof(edzesAdatok).GetField("edzes" + i).GetValue(one[typeof(edzesAdatok)])).edzesNev = names[i - 1];
		foreach (var (c, _) in toFill.Where(x => x.c is script_HUD)) typeof(script_HUD).GetField("lerpSpeed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(c, 5f);
		// The crowd prefab holds its looks and dumbbells; one walker of it stands in the scene.
		foreach (var v in Serialized(typeof(random_character)).Select(f => f.GetValue(crowd)).OfType<UnityEngine.Object>())
			((v as GameObject)?.transform ?? ((Component)v).transform).parent.SetParent(crowd.transform, false);
		UnityEngine.Object.Instantiate(crowd.gameObject).name = "walker";
		var colours = (random_material_color)one[typeof(random_material_color)];
		colours.color0.enabled = colours.color0.skincolor = colours.color1.enabled = colours.color1.haircolor = colours.color2.enabled = colours.color2.kiegcolor = true;
		var colour = (material_color)one[typeof(material_color)];
		colour.color0.enabled = true; colour.color0.material_color = Color.red;

		foreach (var t in off) one[t].gameObject.SetActive(false);

		// Assets: the crowd prefab, the particle effects and the music.
		Resources.Register("prefab_random_character/random_character", crowd.gameObject);
		foreach (var name in "push faster harder TIME_UP LEVEL_COMPLETED NICE GOOD WOOOW 2MORE 1MORE".Split(' '))
		{
			var effect = (particle_gameObject)New("particle_" + name, typeof(particle_gameObject));
			effect.stretch = new GameObject("stretch", typeof(ParticleSystem));
			effect.stretch.transform.SetParent(effect.transform, false);
			Resources.Register("particles/particle_" + name, effect.gameObject);
		}
		Resources.Register("Music", Enumerable.Range(1, 3).Select(i => new AudioClip { name = "Music/track" + i, length = 30f }).ToArray());
	}

	static Component New(string name, Type type, GameObject on = null)
	{
		var g = on ?? new GameObject(name);
		if (on == null) Parts(g);
		if (cameras.Contains(type) && g.GetComponent<Camera>() == null) g.AddComponent<Camera>();
		var c = g.GetComponent(type) ?? g.AddComponent(type);
		if (!(c is Transform)) toFill.Add((c, name));
		return c;
	}

	// The engine parts a script may take from its own object.
	static void Parts(GameObject g)
	{
		g.AddComponent<Animator>();
		g.AddComponent<AudioSource>();
		g.AddComponent<ParticleSystem>();
		g.AddComponent<CapsuleCollider>();
		g.AddComponent<SkinnedMeshRenderer>().materials = Enumerable.Range(0, 14).Select(i => new Material()).ToArray();
	}

	static void Fill(object target, string path)
	{
		var type = target.GetType();
		var fields = Serialized(type).ToList();
		foreach (var f in fields)
		{
			if (f.GetValue(target) is object v && !(v is UnityEngine.Object)) { if (f.FieldType.IsDefined(typeof(SerializableAttribute)) && f.FieldType.IsClass && f.FieldType != typeof(string) && !f.FieldType.IsArray) Fill(v, path + "." + f.Name); continue; }
			var value = Make(f, path + "." + f.Name, fields.Count(o => o.FieldType == f.FieldType) > 1, type.Name + "." + f.Name);
			if (value != null) f.SetValue(target, value);
		}
	}

	static IEnumerable<FieldInfo> Serialized(Type type)
	{
		for (var t = type; t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
			foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.Name.Contains("<"))
					yield return f;
	}

	static object Make(FieldInfo f, string path, bool several, string key)
	{
		var t = f.FieldType;
		if (t == typeof(GameObject))
		{
			if (panels.TryGetValue(key, out var panel)) return one[panel].gameObject;
			var g = Own(path);
			if (starts.TryGetValue(key, out var on) ? !on : StartsOff(f.Name)) g.SetActive(false);
			return g;
		}
		if (typeof(Component).IsAssignableFrom(t))
		{
			if (t == typeof(Transform) && panels.TryGetValue(key, out var target)) return one[target].transform;
			if (one.TryGetValue(t, out var c) && !several && !perField.Contains(t)) return c;
			if (typeof(MonoBehaviour).IsAssignableFrom(t) && (t.Assembly == game || t.Assembly == typeof(DialogUI).Assembly)) return New(path, t);
			var own = Own(path);
			if (t == typeof(Transform)) return own.transform;
			return own.GetComponent(t) ?? own.AddComponent(t);
		}
		if (t == typeof(AudioClip)) return new AudioClip { name = path };
		if (typeof(UnityEngine.Object).IsAssignableFrom(t)) return Activator.CreateInstance(t);
		if (t.IsClass && t.IsDefined(typeof(SerializableAttribute)) && !t.IsArray && t.GetConstructor(Type.EmptyTypes) != null)
		{
			var o = Activator.CreateInstance(t);
			Fill(o, path);
			return o;
		}
		return null;
	}

	// A new object of its own, under a blank parent of its own, with a child "Text" as a UI element has.
	static GameObject Own(string path)
	{
		var parent = new GameObject(path + "_parent");
		var g = new GameObject(path);
		Parts(g);
		g.AddComponent<Text>();
		g.AddComponent<Button>();
		g.AddComponent<Slider>();
		g.AddComponent<Image>();
		g.transform.SetParent(parent.transform, false);
		var text = new GameObject("Text");
		text.AddComponent<Text>();
		text.transform.SetParent(g.transform, false);
		return g;
	}
}
