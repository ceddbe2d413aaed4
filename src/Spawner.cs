/*
 * Counts down a random interval while the player is alive, spawning a charge effect once the timer
 * reaches one second and then an enemy whose type is drawn with odds set by the current stage
 * number. The timer is then rerolled and the charge flag cleared, so each cycle shows one charge
 * effect before its enemy.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {
	public GameObject enemy_type_0;
	public GameObject enemy_type_1;
	public GameObject enemy_type_2;

	public float min_interval;
	public float max_interval;
	
	private float timer;
	private float total_time;

	public ParticleSystem charge;
	private bool warmed_up;

	private GameObject game_control;

	/// <summary>
	/// Clears elapsed time and warmed_up and rolls a fresh interval.
	/// </summary>
	public void Reset(){
		total_time = 0;
		warmed_up = false;
		timer =  Random.Range (min_interval, max_interval);
	}

	// Use this for initialization
	void Start () {
		game_control = GameObject.Find ("GameControl");
		timer =  Random.Range (min_interval, max_interval);
		warmed_up = false;
	}
	
	// Update is called once per frame
	void Update () {
		GameObject player = GameObject.Find ("Player");
		if (!player.GetComponent<Player> ().Alive()) {
			return;
		}

		timer -= Time.deltaTime;
		total_time += Time.deltaTime;

		// If the rolled interval is already at most one second, the charge effect appears on the
		// first live frame.
		if (timer <= 1.0f && !warmed_up) {
			Instantiate(charge, transform.position, transform.rotation);
			warmed_up = true;
				}

		if (timer <= 0) {
			float v = Random.value;

			int stage = game_control.GetComponent<GameControl>().StageNum();
			if(stage == 1){
				Instantiate(enemy_type_0, transform.position, Quaternion.identity);
			}else if(stage == 2){
				if(v < 0.75f){
					Instantiate(enemy_type_0, transform.position, Quaternion.identity);
				}else{
					Instantiate(enemy_type_1, transform.position, Quaternion.identity);
				}
			}else if(stage == 3){
				if(v < 0.5f){
					Instantiate(enemy_type_0, transform.position, Quaternion.identity);
				}else{
					Instantiate(enemy_type_1, transform.position, Quaternion.identity);
				}
			}else if(stage == 4){
				// Stage 4 gives type 0 for v below 0.25, type 1 below 0.75 and type 2 otherwise;
				// any stage other than 1 to 4 uses the last branch, 75% type 1 and 25% type 2.
				if(v < 0.25f){
					Instantiate(enemy_type_0, transform.position, Quaternion.identity);
				}else if(v < 0.75f){
					Instantiate(enemy_type_1, transform.position, Quaternion.identity);
				}else{
					Instantiate(enemy_type_2, transform.position, Quaternion.identity);
				}
			}else{
				if(v < 0.75f){
					Instantiate(enemy_type_1, transform.position, Quaternion.identity);
				}else{
					Instantiate(enemy_type_2, transform.position, Quaternion.identity);
				}
			}

			timer =  Random.Range (min_interval, max_interval);
			warmed_up = false;
		}
	}
	
}
