using System.Linq;
using UnityEngine;
using Xunit;

public class Tests {
	public Tests() { GameObject.scene.Clear(); }

	static T Make<T>(string name, Vector3 position = new Vector3()) where T : Component, new() {
		var o = new GameObject(name);
		o.transform.position = position;
		return o.AddComponent<T>();
	}

	static int Count(string name) { return GameObject.scene.Count(o => o.name == name); }
}
