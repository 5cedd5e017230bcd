/*
 * Handlers called by name as animation events for the statue head move: at the start they set
 * UserData.isAnimation and pass "N" to GameManager.SetArrow. At the end they clear it, set
 * StatueHeadMove and pass "R".
 */
using UnityEngine;

public class StatueHeadAnimationController : MonoBehaviour
{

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
		UserData.SetFlag("StatueHeadMove", true);
		gameManager.SetArrow("R");
	}

	void ShowText()
	{
	}
	void HideText()
	{
	}
}
