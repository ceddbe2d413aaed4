/*
 * Stores health; Alive is true only while it is above zero.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	public int health;

	public bool Alive(){
		return health > 0;
	}
}
