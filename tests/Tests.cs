using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class Tests {
	static int Count(string name) => GameObject.scene.Count(o => o.name == name + "(Clone)");

	[Fact]
	public void SpawnerChargesAtOneSecondLeftThenSpawns() {
		Begin(1, 3, 3);
		Frames(3);
		Assert.Equal(0, Count("Charge"));
		Frames(1);
		Assert.Equal(1, Count("Charge"));
		Frames(2);
		Assert.Equal(spawner.transform.position, GameObject.Find("Enemy0(Clone)").transform.position);
		Frames(4);
		Assert.Equal(2, Count("Charge"));
	}

	[Fact]
	public void SpawnerStageTypesDeadPlayerAndReset() {
		Begin(2, 1, 1);
		Frames(100);
		Assert.Equal(0, Count("Enemy2"));
		Begin(5, 1, 1);
		Frames(100);
		Assert.Equal(0, Count("Enemy0"));
		Begin(1, 1, 1);
		GameObject.Find("Player").GetComponent<Player>().health = 0;
		Frames(9);
		Assert.Equal(0, Count("Enemy0"));
		Begin(1, 3, 3);
		Frames(4);
		spawner.Reset();
		Frames(4);
		Assert.Equal(2, Count("Charge"));
	}
}
