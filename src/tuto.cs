using UnityEngine;

//script para o tutorial
[System.Serializable]
public class tuto : MonoBehaviour
{
	public GameObject script;

	//tempos do tutorial em ms
	public int timerStart;
	public int timerExit;
	public int timerSkel;
	public int timerWaitToDark;
	public int timerEndTuto;

	//variacao da cor da luz do tutorial
	public Color initColor;
	public Color endColor;
	public int stepsToDark = 100;

	//cameras do tutorial
	public Camera mainCamera;
	public Camera skelCamera;
	public Camera exitCamera;

	//elementos do tutorial
	public GameObject txtPrincipal;
	public GameObject txtSkel;
	public GameObject txtExit;
	public GameObject oculos1;
	public GameObject oculos2;
	public GameObject oculos3;
	private Vector3 posOculos1;
	private Vector3 posOculos2;
	private Vector3 posOculos3;
	private int stepOculos1;
	private int stepOculos2;
	private int stepOculos3;
	public int maxStepsOculos = 100;
	public int initDistOculos = 4;
	public AudioClip portaAbrindoSom;

	//variaveis de cálculo dos óculos
	private float distOculos;
	private int timerOculos1;
	private int timerOculos2;
	private int timerOculos3;

	//variaveis de controle do tutorial
	private int timer;
	private int step;
	private int estado = -1;
	private Color incColor;
	private Color finalColor;
	private int totalWaitTimer;
	private int oculosCompletos;

	//array de strings do estado x que contém na posição y o texto y
	private string[][] lista = new string[][] {
		new string[] { "Welcome to the Tutorial" },
		new string[] { "This is the Exit.", "Look for it in every stage"},
		new string[] {"Run from this Guy!", "1 - They only see you after you LIGHT them",
					  "2 - When LIT, they STAY IN PLACE until UNLIT",
					  "3 - They never give up.",
					  "4 - They can SEE through walls.",
					  "5 - They can GO through walls.",
					  "6 - One hit from them, and you're DEAD!"},
		new string[] {"Look down to go forward.",
					  "There is NO SAVE GAME",
					  "I will release the Skeleton now.",
					  "Try to reach the exit."},
		new string[] {"Good Luck", " "}};

	// Use this for initialization
	void Start () {
		estado = -1;
		totalWaitTimer = timerStart;
		RenderSettings.ambientLight = initColor;
		// Per-step ambient change; dark() adds it step times, so with the default 100 steps the
		// light moves one hundredth of the way each frame.
		incColor = new Color((endColor.r - initColor.r) / stepsToDark,
							 (endColor.g - initColor.g) / stepsToDark,
							 (endColor.b - initColor.b) / stepsToDark);

		//calculo de tempo de exibição dos óculos do estado inicial
		timerOculos1 = timerStart + timerExit + timerSkel * 1 / 7 - 9000;
		timerOculos2 = timerStart + timerExit + timerSkel * 2 / 7 - 9000;
		timerOculos3 = timerStart + timerExit + timerSkel * 3 / 7 - 9000;

		//guarda a posição inicial dos óculos
		posOculos1 = oculos1.transform.position;
		posOculos2 = oculos2.transform.position;
		posOculos3 = oculos3.transform.position;

		//desloca os óculos para o lado
		oculos1.transform.Translate(initDistOculos, 0, 0);
		oculos2.transform.Translate(initDistOculos, 0, 0);
		oculos3.transform.Translate(initDistOculos, 0, 0);
		//calcula a distancia pra descer os óculos
		distOculos = Vector3.Distance(posOculos1, oculos1.transform.position);
		//desabilita o controle do personagem
		enableInput(0);
		//exibe câmera principal
		showMainCamera();
	}

	// Update is called once per frame
	void Update () {

		//atualiza o timer através de delta
		timer = timer + Mathf.CeilToInt(Time.deltaTime * 1000);

		//move o óculos até a posição original
		desceOculos();

		// Each state adds its own duration to totalWaitTimer, so the thresholds accumulate rather
		// than reset per state.
		switch (estado) {
			//inicio do tutorial
			case -1:
			// Shows texts of lista[0]; the index is always estado + 1.
			showText(timerStart);	//exibe o texto do estado inicial
			//ao final desse estado, exibe a tela de saida
			if (timer >= totalWaitTimer) {
					estado = 0;
					totalWaitTimer += timerExit;
					showExit ();
				}
				break;

				//exibe a saida
			case 0:
				showText (timerExit);	//exibe o texto do estado
				//ao final desse estado, exibe a tela de skel
				if (timer >= totalWaitTimer) {
					estado = 1;
					totalWaitTimer += timerSkel;
					showSkel ();
				}
				break;

			//exibição do skel
			case 1:
				showText(timerSkel);	//exibe o texto do estado
				if (timer >= totalWaitTimer) {
					estado = 2;
					totalWaitTimer += timerWaitToDark;
					//exibe câmera principal do tuto
					showMainCamera();
				}
				break;

			//exibição da câmera principal do tuto, pausado, antes de passar para o próximo estado
			case 2:
				showText (timerWaitToDark);
				if (timer >= totalWaitTimer) {
					estado = 3;
					totalWaitTimer += timerEndTuto;
					//reproduz um som de porta abrindo
					AudioSource.PlayClipAtPoint(portaAbrindoSom, transform.position);
				}
				break;

			//fase final do tutorial que escurece tela e encerra o tuto
			case 3:
				//exibe um texto de finalização
				showText(timerEndTuto);
				// Runs once per frame, so the fade length depends on frame rate, not on
				// timerEndTuto.
				dark();
				break;
		}
	}

	/// <summary>
	/// Splits maxTime evenly among the state's texts and picks the one for the current slice by
	/// counting back from the end of the state.
	/// </summary>
	public virtual void showText(int maxTime){
		//quantidade de textos que serão exibidos (lista[?].lenth)
		int maxText = lista[estado+1].Length;
		//tempo que cada texto será exibido
		int timerEach = Mathf.CeilToInt(maxTime/maxText);

		print("Timer: " + timer + "  totalWaitTimer: " + totalWaitTimer + "   estado: " + estado);

		//loop que controla em qual texto está
		for (int j = 0; j < maxText; j++) {
			//usa total wait timer e regressivamente exibe os textos, um por um
			if (timer > (totalWaitTimer - (timerEach*(j+1)))){
				//exibe um texto por vez
				printText(lista[estado+1][maxText-1-j]);
				break;
			}
		}	
	}

	//funcoes de controle das câmeras:
	public virtual void showSkel(){
		mainCamera.gameObject.SetActive(false);
		exitCamera.gameObject.SetActive(false);
		skelCamera.gameObject.SetActive(true);
		txtSkel.gameObject.SetActive(true);
		txtExit.gameObject.SetActive(false);
		txtPrincipal.gameObject.SetActive(false);
	}

	public virtual void showExit(){
		mainCamera.gameObject.SetActive(false);
		skelCamera.gameObject.SetActive(false);
		exitCamera.gameObject.SetActive(true);
		txtSkel.gameObject.SetActive(false);
		txtExit.gameObject.SetActive(true);
		txtPrincipal.gameObject.SetActive(false);
	}

	public virtual void showMainCamera(){
		skelCamera.gameObject.SetActive(false);
		exitCamera.gameObject.SetActive(false);
		mainCamera.gameObject.SetActive(true);
		txtSkel.gameObject.SetActive(false);
		txtExit.gameObject.SetActive(false);
		txtPrincipal.gameObject.SetActive(true);
	}

	//clareamento escurecimento da tela
	public virtual void dark (){
		step++;
		if (step <= stepsToDark) {
			//modifica a cor
			finalColor = new Color(initColor.r + incColor.r*step, initColor.g + incColor.g*step, initColor.b + incColor.b*step);
			RenderSettings.ambientLight = finalColor;
			// Input is given back and texts hidden only on this one frame; afterwards step keeps
			// growing but nothing changes.
			if (step == (stepsToDark - 1)){
				enableInput(1);
				//desabilita os textos
				txtSkel.gameObject.SetActive(false);
				txtExit.gameObject.SetActive(false);
				txtPrincipal.gameObject.SetActive(false);
			}
		}
	}

	//função que imprime os textos na tela
	public virtual void printText (string txt) {
		// All three meshes get the same text, so whichever one the active view shows is already
		// current.
		txtPrincipal.GetComponent<TextMesh>().text = txt;
		txtSkel.GetComponent<TextMesh>().text = txt;
		txtExit.GetComponent<TextMesh>().text = txt;
	}

	//controles do personagem do jogador
	public virtual void enableInput (int inputEnabled){
		// Requires an object named "Player" with a FirstPersonControl component in the scene.
		GameObject obj = GameObject.Find("Player");
		obj.GetComponent<FirstPersonControl>().inputEnabled = inputEnabled;
	}

	//abaixa os óculos até a posição original
	public virtual void desceOculos(){
		Vector3 posMove;
		// Only glasses 3 sets this, so it assumes glasses 3 is the last to start.
		if (oculosCompletos == 1) {
			return;
		}
		// Steps are counted in milliseconds, so maxStepsOculos is a duration; at the default 100
		// each glasses takes about 100 ms to land.
		int dt = Mathf.CeilToInt(Time.deltaTime*1000);
		if (timer >= timerOculos1) {
			if (stepOculos1 < maxStepsOculos) {
				stepOculos1 += dt;
				posMove = posOculos1 - oculos1.transform.position;
				posMove.Normalize();
				// Moves a distOculos/maxStepsOculos fraction per millisecond toward the stored
				// position.
				posMove = posMove*distOculos/maxStepsOculos*dt;
				oculos1.transform.position = oculos1.transform.position + posMove;
			}
			else{
				// Snaps to the exact stored position to drop any overshoot from the last step.
				oculos1.transform.position = posOculos1;
			}
		}

		if (timer >= timerOculos2) {
			if (stepOculos2 < maxStepsOculos) {
				stepOculos2 += dt;
				posMove = posOculos2 - oculos2.transform.position;
				posMove.Normalize();
				posMove = posMove*distOculos/maxStepsOculos*dt;
				oculos2.transform.position = oculos2.transform.position + posMove;
			}
			else{
				oculos2.transform.position = posOculos2;
			}
		}

		if (timer >= timerOculos3) {
			if (stepOculos3 < maxStepsOculos) {
				stepOculos3 += dt;
				posMove = posOculos3 - oculos3.transform.position;
				posMove.Normalize();
				posMove = posMove*distOculos/maxStepsOculos*dt;
				oculos3.transform.position = oculos3.transform.position + posMove;
			}
			else{
				oculos3.transform.position = posOculos3;
				oculosCompletos = 1;
			}
		}
	}
}
