using UnityEngine;

[System.Serializable]
public class vr_menu_script : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//inicia o jogo
	public virtual void startGame (){
		// The scene name must match a scene in the build settings.
		Application.LoadLevel("fase_1");
	}

	//inicia o tutorial
	public virtual void startTutorial(){
		Application.LoadLevel("fase_tuto");
	}
}
