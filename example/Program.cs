// Example: plays the Unity engine's part, which can't run here, for the menu and the tutorial scene.
using System;
using UnityEngine;

public class Program
{
	//usage: dotnet run --project example -- startTutorial | startGame
	public static void Main (string[] args) {
		//the menu's button sends its method to the menu's object
		new GameObject("Menu").AddComponent<vr_menu_script>().gameObject.SendMessage(args.Length > 0 ? args[0] : "startTutorial");
		if (Application.loadedLevelName == "fase_1") {
			Console.WriteLine("Level loaded: fase_1 (its scene and scripts are not in this repository)");
		}
		if (Application.loadedLevelName != "fase_tuto") {
			return;
		}
		tuto t = buildTutorialScene();
		FirstPersonControl player = GameObject.Find("Player").GetComponent<FirstPersonControl>();
		t.gameObject.SendMessage("Start");
		string seen = null;
		//two minutes of play at the most
		for (int f = 1; f <= 60 * 120 && player.inputEnabled == 0; f++) {
			frame(t);
			string now = view(t);
			if (now != seen) {
				seen = now;
				Console.WriteLine((f / 60f).ToString("F2") + " s  " + seen);
			}
		}
		//the fade's last step comes one frame after control is back
		frame(t);
		Console.WriteLine("Ambient light: " + RenderSettings.ambientLight);
		Console.WriteLine("Glasses: " + t.oculos1.transform.position + " " + t.oculos2.transform.position + " " + t.oculos3.transform.position);
		Console.WriteLine("Player control: " + player.inputEnabled);
	}

	//the tutorial scene's objects, with the tutorial's inspector values
	public static tuto buildTutorialScene () {
		new GameObject("Player").AddComponent<FirstPersonControl>();
		tuto t = new GameObject("Tutorial").AddComponent<tuto>();
		t.timerStart = 3000;
		t.timerExit = 4000;
		t.timerSkel = 21000;
		t.timerWaitToDark = 8000;
		t.timerEndTuto = 4000;
		t.initColor = new Color(1, 1, 1);
		t.endColor = new Color(0, 0, 0);
		t.mainCamera = new GameObject("main camera").AddComponent<Camera>();
		t.skelCamera = new GameObject("skel camera").AddComponent<Camera>();
		t.exitCamera = new GameObject("exit camera").AddComponent<Camera>();
		t.txtPrincipal = new GameObject("txtPrincipal").AddComponent<TextMesh>().gameObject;
		t.txtSkel = new GameObject("txtSkel").AddComponent<TextMesh>().gameObject;
		t.txtExit = new GameObject("txtExit").AddComponent<TextMesh>().gameObject;
		t.oculos1 = new GameObject("oculos1");
		t.oculos1.transform.position = new Vector3(-1, 1, 2);
		t.oculos2 = new GameObject("oculos2");
		t.oculos2.transform.position = new Vector3(0, 1, 2);
		t.oculos3 = new GameObject("oculos3");
		t.oculos3.transform.position = new Vector3(1, 1, 2);
		t.portaAbrindoSom = new AudioClip { name = "porta_abrindo" };
		return t;
	}

	//one frame of the engine at 60 frames a second
	public static void frame (tuto t) {
		Time.deltaTime = 1f / 60;
		t.gameObject.SendMessage("Update");
	}

	//what the player sees: the active camera and the text shown
	public static string view (tuto t) {
		string seen = "";
		foreach (Camera camera in new Camera[] { t.mainCamera, t.skelCamera, t.exitCamera }) {
			if (camera.gameObject.activeSelf) {
				seen += camera.gameObject.name;
			}
		}
		foreach (GameObject txt in new GameObject[] { t.txtPrincipal, t.txtSkel, t.txtExit }) {
			if (txt.activeSelf) {
				seen += ": " + txt.GetComponent<TextMesh>().text;
			}
		}
		return seen;
	}
}
