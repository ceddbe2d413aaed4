using UnityEngine;

public class spiral : MonoBehaviour {
	Vector3 spin_vector;

	// Use this for initialization
	void Start () {
		spin_vector = new Vector3 (0, 0, 10);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (spin_vector.x * Time.deltaTime, spin_vector.y * Time.deltaTime, spin_vector.z * Time.deltaTime);
	}
}
