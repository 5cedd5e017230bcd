using UnityEngine;

/// <summary>
/// Handlers for game-over animation events: they toggle UserData.isAnimation and play the stupid
/// sound. At the end they clear OnClickSwitch and GetItemSkull and load MovieAdBeforeScene.
/// </summary>
public class GameOverAnimationController : MonoBehaviour {

	GameManager gameManager;

	void Start()
	{
		gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
	}

	void StartAnimation()
	{
		UserData.isAnimation = true;
	}

	void EndAnimation()
	{
		UserData.isAnimation = false;

	}
	void ChangeSceneGameOver()
	{
		UserData.isAnimation = false;
		// Both flags are cleared, so the switch and skull steps must be done again after game
		// over.
		UserData.SetFlag("OnClickSwitch", false);
		UserData.SetFlag("GetItemSkull", false);
		LayoutController.ChangeScene("MovieAdBeforeScene");
	}

	void SetSoundStupid()
	{
		Sound.PlaySE("stupid");
	}

	void ShowText()
	{
	}
	void HideText()
	{
	}
}
