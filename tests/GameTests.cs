/*
 * Checks the menu and the tutorial scene by driving them frame by frame through Program's helpers.
 * Each test reloads a level, which clears the scene's objects, then builds the scene again and
 * sends Start before stepping frames. Sound is observed by pointing standard output at a
 * StringWriter, because PlayClipAtPoint writes the clip's name there, so "porta_abrindo" in that
 * text marks the door.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

//the tests share the engine's static state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	//the menu's buttons send their method to the menu's object
	[Theory]
	[InlineData("startGame", "fase_1")]
	[InlineData("startTutorial", "fase_tuto")]
	public void menuButtonLoadsItsLevel (string button, string level) {
		// Loading a level empties the scene list, so Find cannot return a Player or Menu left
		// behind by an earlier test.
		Application.LoadLevel("menu");
		new GameObject("Menu").AddComponent<vr_menu_script>().gameObject.SendMessage(button);
		Assert.Equal(level, Application.loadedLevelName);
	}

	//as a player starts it: the menu's tutorial button, then the tutorial scene; standard output is what is heard
	static tuto tutorialScene (StringWriter heard) {
		Console.SetOut(heard);
		Application.LoadLevel("menu");
		new GameObject("Menu").AddComponent<vr_menu_script>().startTutorial();
		return Program.buildTutorialScene();
	}

	[Fact]
	public void tutorialShowsEachViewAndTextInOrder () {
		StringWriter heard = new StringWriter();
		tuto t = tutorialScene(heard);
		t.gameObject.SendMessage("Start");
		List<string> seen = new List<string>();
		string view = null;
		// The loop stops at the final text or after 3600 frames (60 s at 60 frames a second), so a
		// stalled tutorial ends in a failed assertion instead of a hang.
		for (int f = 0; f < 60 * 60 && view != "main camera: Good Luck"; f++) {
			Program.frame(t);
			// The door is added once, on the first frame its clip name appears, which places it in
			// time among the views.
			if (heard.ToString().Contains("porta_abrindo") && !seen.Contains("door")) {
				seen.Add("door");
			}
			string now = Program.view(t);
			if (now != view) {
				view = now;
				seen.Add(view);
			}
		}
		string[] expected = {
			"main camera: Welcome to the Tutorial",
			"exit camera: This is the Exit.",
			"exit camera: Look for it in every stage",
			"skel camera: Run from this Guy!",
			"skel camera: 1 - They only see you after you LIGHT them",
			"skel camera: 2 - When LIT, they STAY IN PLACE until UNLIT",
			"skel camera: 3 - They never give up.",
			"skel camera: 4 - They can SEE through walls.",
			"skel camera: 5 - They can GO through walls.",
			"skel camera: 6 - One hit from them, and you're DEAD!",
			"main camera: Look down to go forward.",
			"main camera: There is NO SAVE GAME",
			"main camera: I will release the Skeleton now.",
			"main camera: Try to reach the exit.",
			"door",
			"main camera: Good Luck" };
		// Only entries that are in the expected list are kept, so other views are ignored, but
		// order and repeats still count.
		Assert.Equal(expected, seen.Where(expected.Contains));
	}

	[Fact]
	public void glassesWaitAsideUntilTheirTimeThenDropBackInPlace () {
		tuto t = tutorialScene(new StringWriter());
		GameObject[] oculos = { t.oculos1, t.oculos2, t.oculos3 };
		Vector3[] placed = oculos.Select(o => o.transform.position).ToArray();
		// Each pair of glasses starts shifted along x by initDistOculos, so with a distance d,
		// oculos1 at (-1, 1, 2) waits at (-1 + d, 1, 2).
		Vector3[] aside = placed.Select(p => p + new Vector3(t.initDistOculos, 0, 0)).ToArray();
		//their times in ms with the example scene's timers
		int[] due = { 1000, 4000, 7000 };
		t.gameObject.SendMessage("Start");
		Assert.Equal(aside, oculos.Select(o => o.transform.position));
		for (int f = 1; f <= 60 * 10; f++) {
			Program.frame(t);
			// For the 4000 ms pair, 235 * 17 = 3995 keeps it aside at frame 235, and 236 * 17 =
			// 4012 puts it in place from frame 236.
			for (int i = 0; i < 3; i++) {
				//the tutorial's timer counts 17 ms a frame at 60 frames a second
				Assert.Equal(f * 17 < due[i], oculos[i].transform.position.Equals(aside[i]));
			}
		}
		// After 600 frames, or 10200 ms, all three must be back where the scene placed them.
		Assert.Equal(placed, oculos.Select(o => o.transform.position));
	}

	[Fact]
	public void lightFadesInTheLastStateThenControlIsBack () {
		StringWriter heard = new StringWriter();
		tuto t = tutorialScene(heard);
		FirstPersonControl player = GameObject.Find("Player").GetComponent<FirstPersonControl>();
		t.gameObject.SendMessage("Start");
		//the last state begins with the door
		for (int f = 0; f < 60 * 60 && !heard.ToString().Contains("porta_abrindo"); f++) {
			Assert.Equal(0, player.inputEnabled);
			Assert.Equal(t.initColor, RenderSettings.ambientLight);
			Program.frame(t);
		}
		Assert.Contains("porta_abrindo", heard.ToString());
		// Nine frames past the fade check that the light holds at endColor once s stops growing.
		for (int step = 1; step < t.stepsToDark + 10; step++) {
			Program.frame(t);
			int s = Math.Min(step, t.stepsToDark);
			// With white to black over 4 steps, step 1 gives 1 + (0 - 1) / 4 * 1 = 0.75 on each
			// channel.
			Func<float, float, float> toward = (init, end) => init + (end - init) / t.stepsToDark * s;
			Color expected = new Color(toward(t.initColor.r, t.endColor.r), toward(t.initColor.g, t.endColor.g), toward(t.initColor.b, t.endColor.b));
			Assert.Equal(expected, RenderSettings.ambientLight);
			// Control and the hidden texts are expected one step before the fade's last step.
			bool back = step >= t.stepsToDark - 1;
			Assert.Equal(back ? 1 : 0, player.inputEnabled);
			Assert.Equal(back, !t.txtPrincipal.activeSelf && !t.txtSkel.activeSelf && !t.txtExit.activeSelf);
		}
	}
}
