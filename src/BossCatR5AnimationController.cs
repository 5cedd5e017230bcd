/*
 * Handlers called by name as animation events for the R5 boss cat move: at the start they set
 * UserData.isAnimation and pass "N" to GameManager.SetArrow. At the end they clear it, set
 * BossCatMoveEndR5 and pass "A".
 */
using UnityEngine;

public class BossCatR5AnimationController : MonoBehaviour {

	GameManager gameManager;

	void Start()
	{
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	void StartAnimation()
	{
		UserData.isAnimation = true;
		gameManager.SetArrow("N");
	}

	void EndAnimation()
	{
		UserData.isAnimation = false;
		UserData.SetFlag("BossCatMoveEndR5", true);
		gameManager.SetArrow("A");
	}

	void ShowText()
	{
	}
	void HideText()
	{
	}
}
