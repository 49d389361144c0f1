/*
 * Quits the application or loads the "level" or "custombus" scene by name.
 */
using UnityEngine;

public class ApplicationManager : MonoBehaviour {
	public void Quit()
	{
		Application.Quit ();
	}
	public void StartGame()
	{
		Application.LoadLevel("level");
	}
	public void CutomBus()
	{
		Application.LoadLevel("custombus");
	}
}
