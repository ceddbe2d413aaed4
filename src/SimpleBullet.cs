/*
 * Records at spawn where a ray along the bullet's velocity meets a layer it does not ignore, then
 * on its first collision damages a Hitbox target or places the hit effect at that point, and
 * destroys itself.
 */
using UnityEngine;


public class SimpleBullet : MonoBehaviour {
	public int damage;
	public ParticleSystem on_hit;

	private Vector3? impact_point;
	
	void Start(){

		int layer_mask = ~( (1 << LayerMask.NameToLayer("Enemy")) |
			(1 << LayerMask.NameToLayer("Damager")) |
			(1 << LayerMask.NameToLayer("Bullet")) |
			(1 << LayerMask.NameToLayer("Player")));
		
		RaycastHit hit;
		if (Physics.Raycast (transform.position, rigidbody.velocity, out hit, 100.0f, layer_mask)) {
			impact_point = hit.point;
		}
	}

	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.layer == LayerMask.NameToLayer("Hitbox")) {
			collision.gameObject.GetComponent<Enemy>().Damage(damage, collision.gameObject.transform.position - transform.position);
			Instantiate(on_hit, transform.position, Quaternion.identity);
		} else {
			// If the start ray hit nothing within 100 units, impact_point stays null and the
			// effect appears at the bullet itself.
			Instantiate(on_hit, impact_point ?? transform.position, Quaternion.identity);
		}
		Destroy (gameObject);
	}
}
