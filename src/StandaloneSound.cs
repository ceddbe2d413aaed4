using UnityEngine;

public class StandaloneSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Small pitch variation so repeated sounds do not sound identical.
		audio.pitch = Random.Range (0.95f, 1.05f);
	}
	
	// Update is called once per frame
	void Update () {
		if (!audio.isPlaying) {
			Destroy (gameObject);
				}
	}
}
