/*
 * Holds a single static kill counter that starts at zero and is shared across the whole process
 * rather than kept per object.
 */
using UnityEngine;

public class GamePlayController : MonoBehaviour {

	public static int killedEnemyGamePlayControllerClass = 0;
}
