using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// What the game's scene holds, built as the engine loads it: the UI root with its screens and
/// popups, the popups' receivers, the stage tiles, the main camera, the FPS label and the managers.
/// Buttons are made on their screen at first use, their serialized fields wired as the scene wires them.
/// </summary>
public static class Scene
{
	public const int StageCount = 12;

	static readonly string[] _screens = {
		"MainUI", "ModeSelectUI", "LevelSelectUI", "StageSelect", "IngameUI", "MoreSceneUI",
		"PausePopup", "MoveCamPopup", "ResultPopup", "SelectPopup_QuitApp", "SelectPopup_Main", "SelectPopup_Restart",
		"SettingPopup", "GPlusPopup", "ContinuePopup", "CrossPopup", "WaitPopup", "ReviewPopup", "GdprPopup",
	};

	public static GameObject uiRoot, dartMarker;
	static UILabel _fpsLabel;

	public static void Build()
	{
		Engine.LoadEmptyScene();
		new GameObject("SocialManager").AddComponent<SocialManager>();
		new GameObject("SocialManagerAndroid").AddComponent<SocialManagerAndroid>();
		new GameObject("SoundManager").AddComponent<SoundManager>();

		GameObject cam = new GameObject("Main Camera");
		cam.transform.position = new Vector3(0, 1, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<CameraMove>();

		GameObject fps = new GameObject("FPS");
		_fpsLabel = fps.AddComponent<UILabel>();
		wire(fps.AddComponent<FPS>(), fps, null);
		dartMarker = new GameObject("DartMarker");

		uiRoot = new GameObject("UI Root");
		uiRoot.AddComponent<UIScreenController>();
		foreach (string name in _screens) {
			make(name, uiRoot);
		}
		screen("SelectPopup_QuitApp").AddComponent<SelectPopup>();
		screen("SelectPopup_Main").AddComponent<SelectPopup>();
		screen("SelectPopup_Restart").AddComponent<SelectPopup>();
		screen("GPlusPopup").AddComponent<GPlusPopup>();
		screen("MoveCamPopup").AddComponent<MoveCamPopup>();
		screen("CrossPopup").AddComponent<CrossPopup>();
		Engine.Set(screen("ContinuePopup").AddComponent<ContinuePopup>(), "_waitProgress", make("WaitProgress", screen("ContinuePopup")));

		StageButton[] tiles = new StageButton[StageCount];
		for (int i = 0; i < StageCount; i++) {
			tiles[i] = Tile(i + 1);
			tiles[i].gameObject.AddComponent<BoxCollider>();
		}
		Engine.Set(screen("StageSelect").AddComponent<StageSelect>(), "_tiles", tiles);

		UIScreenController.Instance.pushScreen("MainUI");
	}

	public static GameObject screen(string name)
	{
		return uiRoot.transform.Find(name)?.gameObject ?? throw new ArgumentException("no screen " + name);
	}

	static GameObject make(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>The button of that component and type value on a screen or popup; a tile by its name.</summary>
	public static MonoBehaviour Button(string screenName, string component, string type, string name = null)
	{
		GameObject parent = screen(screenName);
		Transform found = parent.transform.Find(name ?? component + " " + type);
		if (found != null) {
			return found.gameObject.GetComponent<MonoBehaviour>();
		}
		GameObject go = make(name ?? component + " " + type, parent);
		Component c = go.AddComponent(typeof(Game).Assembly.GetType(component) ?? throw new ArgumentException("no component " + component));
		wire(c, parent, type);
		go.SetActive(true);
		return (MonoBehaviour)c;
	}

	/// <summary>Stage tile number n of the stage screen.</summary>
	public static StageButton Tile(int n)
	{
		return (StageButton)Button("StageSelect", "StageButton", "STAGE_BTN", "Tile" + n);
	}

	// A target is the popup's object, where the receivers are; the settings' is the dart marker.
	static void wire(Component c, GameObject popup, string type)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
			if (!f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
			if (f.FieldType.IsEnum) {
				Engine.Set(c, f.Name, type);
			} else if (f.FieldType == typeof(GameObject)) {
				f.SetValue(c, c is SettingButton ? dartMarker : popup);
			} else if (typeof(Component).IsAssignableFrom(f.FieldType)) {
				f.SetValue(c, popup.GetComponent(f.FieldType) ?? c.gameObject.GetComponent(f.FieldType) ?? c.gameObject.AddComponent(f.FieldType));
			}
		}
	}

	public static string State()
	{
		Game g = Game.Instance;
		PlayerInfo p = PlayerInfo.Instance;
		UIScreenController ui = UIScreenController.Instance;
		string state = string.Format("screen {0} | popups {1} | game {2} {3} {4} {5} player {6} counts {7}/{8} | signed in {9} | sound {10} | dart {11} | time scale {12} | {13} | camera {14}",
			ui.currentScreen, ui.popups.Count > 0 ? string.Join(",", ui.popups) : "-",
			g.gameMode, g.gameType, g.gameLevel, g.gameState, g.currentPlayer, g.scores[0], g.scores[1],
			p.isSignin, p.isSound, p.dartType, Time.timeScale, _fpsLabel.text, Camera.main.transform.position);
		if (ui.currentScreen == "StageSelect") {
			state += " | tiles" + string.Concat(Enumerable.Range(1, StageCount).Select(i => " " + i + ":" + Tile(i).GetComponent<UISprite>().spriteName));
		}
		return state;
	}
}
