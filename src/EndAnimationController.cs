/*
 * Plays the Owari sound effect when the ending animation calls SetSoundFinish; Start and Update
 * are empty.
 */
using UnityEngine;

public class EndAnimationController : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}

	/// <summary>
	/// エンディング音
	/// </summary>
	public void SetSoundFinish()
	{
		Sound.PlaySE("Owari");
	}
}
