using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class Tests {
	static int Count(string name) => GameObject.scene.Count(o => o.name == name + "(Clone)");
}
