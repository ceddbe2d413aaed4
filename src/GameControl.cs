/*
 * Stores the stage number, which StageNum hands back unchanged.
 */
using UnityEngine;

public class GameControl : MonoBehaviour {
	public int stage;

	public int StageNum(){
		return stage;
	}
}
