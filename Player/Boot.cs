/*
 * Runs the game without the usual engine host and drives it from text commands. Begin must run
 * first: it sets the save and resource folders, registers the layout importer, prefabs and two
 * scenes, then loads scene 0. Run handles one command at a time by stepping frames or feeding
 * touches, and converts stage points to screen pixels through the main camera.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

// The start: does the engine's part (scenes, prefabs, the layout importer, frames and touches) and reads commands.
public static class Boot
{
	/// <summary>
	/// Each name's position here becomes the id given to its MetaFla, so reordering the entries
	/// changes those ids.
	/// </summary>
	public static readonly string[] documents = {
		"MS_IngameAllVisuals", "MS_Contraptions_2", "MS_Interfaces_Ingame", "MS_UpgradeWorkshop", "MS_Interfaces_Popups",
		"MS_Contraptions_1", "MS_Contraptions_5", "MS_Interfaces_Title", "MS_Interfaces_CrossRoad", "MS_Interfaces_Workshop",
		"MS_Interfaces_Lair", "MS_Interfaces_LevelUpAnim", "MS_Interfaces_BigMedalAnim", "MS_Interfaces_Minigames",
		"MS_Contraptions_3", "MS_Contraptions_4", "MS_Enemies", "MS_LastBoss", "MS_Levels_1", "MS_Levels_2", "MS_Levels_3",
		"MS_Minigame2", "MS_Minigame3", "MS_Minigame4", "MS_Ending", "MS_Intro" };

	public static void Begin(string saveDir)
	{
		Directory.CreateDirectory(saveDir);
		PlayerPrefs.folder = saveDir;
		Resources.root = FindResources();
		Resources.RegisterProvider(typeof(MetaFla), ImportLayout);
		RegisterPrefabs();
		PlayerLoop.RegisterScene(0, () => new GameObject("Initializer").AddComponent(typeof(Initializer)));
		PlayerLoop.RegisterScene(1, BuildPreloaderScene);
		PlayerLoop.LoadScene(0);
	}

	static string FindResources()
	{
		// Walks up from the working directory, then from the base directory, and returns the
		// Resources folder beside the first Game.csproj it finds.
		foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
		{
			for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
			{
				if (File.Exists(Path.Combine(d.FullName, "Game.csproj"))) return Path.Combine(d.FullName, "Resources");
			}
		}
		return Path.Combine(Directory.GetCurrentDirectory(), "Resources");
	}

	static UnityEngine.Object ImportLayout(string path)
	{
		// A path that is not listed in documents gets an index of -1.
		MetaFla fla = new MetaFla(Array.IndexOf(documents, path));
		fla.Init(File.ReadAllText(Path.Combine(Resources.root, path + ".xml")));
		return fla;
	}

	static GameObject Prefab(string path, params Type[] components)
	{
		GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		foreach (Type t in components) go.AddComponent(t);
		if (go.renderer != null) go.renderer.sharedMaterial = new Material();
		Resources.RegisterPrefab(path, go);
		return go;
	}

	static void RegisterPrefabs()
	{
		GameObject lite = Prefab("litePackedSprite", typeof(LitePackedSprite), typeof(MeshFilter), typeof(Renderer));
		((MeshFilter)lite.GetComponent(typeof(MeshFilter))).mesh = new Mesh { vertices = new Vector3[4] };
		PrefabManager manager = (PrefabManager)Prefab("FlashManager", typeof(PrefabManager)).GetComponent(typeof(PrefabManager));
		manager.metaFlasToLoad = documents;
		manager.loadOnInit = false;
		manager.litePackedSprite = lite;
		foreach (string doc in documents) Prefab("FlashPrefabs/" + doc, typeof(Renderer), typeof(PackedSprite));
		Prefab("TextPrefab_Annie", typeof(SpriteText), typeof(Renderer));
		Prefab("showad");
		Prefab("housead");
		Prefab("makepayment", typeof(MakePayment));
	}

	static GUITexture GuiTexture(string name, float width)
	{
		GUITexture t = (GUITexture)new GameObject(name).AddComponent(typeof(GUITexture));
		// Centres the texture on its anchor, so a width of 300 spans from -150 to 150.
		t.pixelInset = new Rect(-width / 2, -10, width, 20);
		return t;
	}

	static void BuildPreloaderScene()
	{
		Camera preloaderCamera = (Camera)new GameObject("PreloaderCamera").AddComponent(typeof(Camera));
		GameObject gameCameraGo = new GameObject("GameCamera");
		gameCameraGo.tag = "MainCamera";
		Camera gameCamera = (Camera)gameCameraGo.AddComponent(typeof(Camera));
		gameCamera.orthographic = true;
		gameCamera.transform.position = new Vector3(0, 0, -10);
		// The game camera starts inactive and is given to the preloader through camToActivate.
		gameCameraGo.SetActive(false);
		Preloader preloader = (Preloader)new GameObject("Preloader").AddComponent(typeof(Preloader));
		preloader.front = GuiTexture("front", 720);
		preloader.sliderBack = GuiTexture("sliderBack", 300);
		preloader.slider = GuiTexture("slider", 300);
		preloader.prctTxt = (SpriteText)new GameObject("prctTxt").AddComponent(typeof(SpriteText));
		preloader.camToDestroy = new[] { preloaderCamera };
		preloader.camToActivate = new[] { gameCamera };
	}

	public static bool Run(string line)
	{
		// A null separator splits on any whitespace and empty pieces are dropped, so extra spaces
		// do not shift the arguments.
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # do nothing and keep the session running.
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0])
		{
			case "frames": Frames(int.Parse(w[1])); break;
			// A tap with one argument finds its target by name, and a tap with two arguments is a
			// point.
			case "tap" when w.Length == 2: TapName(w[1]); break;
			case "tap": Touch(StageToScreen(float.Parse(w[1]), float.Parse(w[2])), 2); break;
			// The frame count is raised to at least 2, so every touch gets both a Began frame and
			// an Ended frame.
			case "hold": Touch(StageToScreen(float.Parse(w[1]), float.Parse(w[2])), Math.Max(2, int.Parse(w[3]))); break;
			case "drag": Touch(StageToScreen(float.Parse(w[1]), float.Parse(w[2])), StageToScreen(float.Parse(w[3]), float.Parse(w[4])), Math.Max(2, int.Parse(w[5]))); break;
			// If the key name does not parse, no case matches and the line is reported as unknown.
			case "key" when Enum.TryParse(w[1], out KeyCode key): Input.PressKey(key); Frames(1); break;
			case "look": Look(); break;
			case "quit": return false;
			default: PlayerLoop.Print("unknown command: " + line); break;
		}
		return !PlayerLoop.QuitRequested;
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n && !PlayerLoop.QuitRequested; i++) PlayerLoop.Frame();
	}

	static Vector2 StageToScreen(float x, float y)
	{
		return WorldToScreen(x, -y);
	}

	static Vector2 WorldToScreen(float wx, float wy)
	{
		Camera cam = Camera.main;
		Vector3 p = cam.transform.position;
		// This is pixels per world unit. With a screen 600 high and a size of 5, unit is 60, so on
		// an 800-wide screen world x 1 lands at 460.
		float unit = Screen.height / (2f * cam.orthographicSize);
		return new Vector2(Screen.width * 0.5f + (wx - p.x) * unit, Screen.height * 0.5f + (wy - p.y) * unit);
	}

	static void Touch(Vector2 at, int frames)
	{
		Touch(at, at, frames);
	}

	static void Touch(Vector2 from, Vector2 to, int frames)
	{
		for (int i = 0; i < frames && !PlayerLoop.QuitRequested; i++)
		{
			// t runs from 0 to 1. With 3 frames it takes the values 0, 0.5 and 1.
			float t = (float)i / (frames - 1);
			// A 4-frame drag gives Began, Moved, Moved, Ended, and a hold has Stationary frames in
			// the middle.
			TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : to.Equals(from) ? TouchPhase.Stationary : TouchPhase.Moved;
			Input.SetTouches(new UnityEngine.Touch(0, new Vector2(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t), phase));
			PlayerLoop.Frame();
		}
	}

	static IEnumerable<ColliderListener> Tappables()
	{
		// Listeners without a display object or a box collider are skipped, and the rest are
		// ordered by collider z, lowest first.
		return UnityEngine.Object.FindObjectsOfType(typeof(ColliderListener)).Cast<ColliderListener>()
			.Where(l => l.displayObj != null && l.boxCollider != null).OrderBy(l => l.boxCollider.center.z);
	}

	static void TapName(string name)
	{
		List<ColliderListener> named = Tappables().Where(l => l.displayObj.name == name).ToList();
		// Prefers the first listener with this name that a raycast actually hits, and otherwise
		// falls back to the first one in z order.
		ColliderListener target = named.FirstOrDefault(Reachable) ?? named.FirstOrDefault();
		if (target == null)
		{
			PlayerLoop.Print("no tappable " + name);
			return;
		}
		Vector3 c = target.boxCollider.center;
		Touch(WorldToScreen(c.x, c.y), 2);
	}

	static bool Reachable(ColliderListener l)
	{
		Vector3 c = l.boxCollider.center;
		// The ray must hit this listener's own object within 1000 units, not something in front of
		// it.
		return Physics.Raycast(Camera.main.ScreenPointToRay(WorldToScreen(c.x, c.y)), out RaycastHit hit, 1000) && hit.collider.gameObject == l.gameObject;
	}

	static void Look()
	{
		foreach (ColliderListener l in Tappables()) PlayerLoop.Print("tappable: " + l.displayObj.name);
		foreach (SpriteText t in UnityEngine.Object.FindObjectsOfType(typeof(SpriteText)).Cast<SpriteText>())
		{
			// Lists text that is not empty and has no renderer or an enabled one.
			if ((t.renderer == null || t.renderer.enabled) && !string.IsNullOrEmpty(t.Text)) PlayerLoop.Print("text: " + t.Text);
		}
	}
}
