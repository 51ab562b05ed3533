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
		Application.LoadLevel("menu");
		new GameObject("Menu").AddComponent<vr_menu_script>().gameObject.SendMessage(button);
		Assert.Equal(level, Application.loadedLevelName);
	}
}
