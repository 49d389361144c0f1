/*
 * Keeps a reference to the game-over panel and switches it on when MyGameOverMethod is called.
 */
using UnityEngine;

public class playerBIKEControl : MonoBehaviour {

	public GameObject gameOverPanel;

	public void MyGameOverMethod()
	{
		gameOverPanel.SetActive(true);
	}
}
