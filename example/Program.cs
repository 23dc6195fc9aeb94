// The start: builds the scene, shows MainUI, then reads one command a line and prints the state.
using System;
using System.Globalization;
using System.Linq;
using com.unity3d.player;
using UnityEngine;

Scene.Build();
bool quit = false;
// Application.Quit, reached from the quit popup's yes, raises quitting, so the loop stops before
// it reads another line.
Application.quitting += () => quit = true;
Console.WriteLine(Scene.State());

string line;
while (!quit && (line = Console.ReadLine()) != null) {
	string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (a.Length == 0) continue;
	try {
		switch (a[0]) {
		case "click":
			// A number as the third word picks a stage tile, so click StageSelect 3 gives Tile(3);
			// any other word finds or makes the button named by words two to four.
			MonoBehaviour button = int.TryParse(a[2], out int tile) ? Scene.Tile(tile) : Scene.Button(a[1], a[2], a[3]);
			// A button whose collider is off takes no touch.
			BoxCollider collider = button.GetComponent<BoxCollider>();
			if (collider == null || collider.enabled) {
				button.gameObject.SendMessage("OnClick");
			}
			break;
		case "press":
		case "release":
			Scene.Button(a[1], a[2], a[3]).gameObject.SendMessage("OnPress", a[0] == "press");
			break;
		case "frame":
			// The invariant culture makes 0.5 read as half a second under any locale.
			Engine.Frame(float.Parse(a[1], CultureInfo.InvariantCulture));
			break;
		case "java":
			string message = string.Join(" ", a.Skip(2));
			if (a[1] == "ReceiveMessageInt" && message.StartsWith("116|")) {
				Console.WriteLine("a purchase is answered by the billing only");
				// Continue skips the state print, as the help line below does.
				continue;
			}
			UnityPlayer.UnitySendMessage("SocialManagerAndroid", a[1], message);
			break;
		default:
			Console.WriteLine("commands: click SCREEN COMPONENT TYPE | click StageSelect N | press/release SCREEN COMPONENT TYPE | frame SECONDS | java CALLBACK MESSAGE");
			continue;
		}
	} catch (Exception e) {
		// A command with too few words ends here through an index error.
		Console.WriteLine("error: " + e.Message);
	}
	Console.WriteLine(Scene.State());
}
