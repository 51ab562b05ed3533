using UnityEngine;

//controle do personagem do jogador
[System.Serializable]
public class FirstPersonControl : MonoBehaviour
{
	//1: o jogador pode se mover, 0: não
	public int inputEnabled = 1;
}
