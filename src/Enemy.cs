/*
 * Holds health that Damage subtracts from, removing the enemy's GameObject once it reaches zero or
 * below.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	public int health;

	public void Damage(int damage, Vector3 direction){
		health -= damage;
		if (health <= 0) {
			Destroy (gameObject);
		}
	}
}
