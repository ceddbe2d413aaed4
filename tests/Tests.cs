/*
 * xUnit tests rebuild the shared static scene with Begin, step it with Frames and fire collisions
 * with Collide, then check spawned copies by name. Each test starts with Begin, which clears
 * leftovers from earlier tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class Tests {
	/// <summary>
	/// Only Instantiate copies carry the "(Clone)" suffix, so templates are not counted.
	/// </summary>
	static int Count(string name) => GameObject.scene.Count(o => o.name == name + "(Clone)");

	[Fact]
	public void SpawnerChargesAtOneSecondLeftThenSpawns() {
		// With interval 3: 3 frames are 1.5 s, and 4 frames (2 s, one second left) show the first
		// charge. After 6 frames (3 s) the enemy spawns; at 10 frames (5 s) the next cycle's
		// charge appears.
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
		// After 4 frames (2 s) one charge exists; Reset restarts the timer, so 4 more frames give
		// a second charge at 4 s instead of 5 s.
		Begin(1, 3, 3);
		Frames(4);
		spawner.Reset();
		Frames(4);
		Assert.Equal(2, Count("Charge"));
	}

	[Fact]
	public void BulletDamagesEnemyAndHitsWhereItIs() {
		Begin(1);
		Collide(at_enemy, enemy);
		// Damage 4 from health 10 leaves 6.
		Assert.Equal(6, enemy.health);
		Assert.Equal(at_enemy.transform.position, GameObject.Find("Hit(Clone)").transform.position);
		Assert.DoesNotContain(at_enemy, GameObject.scene);
		enemy.health = 4;
		Collide(at_wall, enemy);
		Assert.DoesNotContain(enemy.gameObject, GameObject.scene);
	}

	[Fact]
	public void BulletHitsSceneryElseWhereItIs() {
		Begin(1);
		// The blocker has radius 0 on the Enemy layer and sits in the bullet's path.
		Make<SphereCollider>("Blocker", 0, 5).gameObject.layer = LayerMask.NameToLayer("Enemy");
		at_wall.SendMessage("Start");
		Collide(at_wall, wall);
		// The wall at y 10 with radius 2 is entered at t = 10 − √(4 − 100 + 100) = 8, and the
		// blocker, which would give 5, is passed over.
		Assert.Equal(new(0, 8, 0), GameObject.Find("Hit(Clone)").transform.position);
		Collide(at_enemy, wall);
		Assert.Equal(at_enemy.transform.position, GameObject.scene.Last().transform.position);
	}

	[Fact]
	public void SpiralTurnsTenDegreesASecondAboutZ() {
		Begin(1);
		Frames(2);
		// Two half-second frames make one second, which turns the spiral 10 degrees.
		Assert.Equal(new(0, 0, 10), spinner.transform.rotation.eulerAngles);
	}

	[Fact]
	public void SoundVariesPitchAndGoesOnceStopped() {
		Begin(1);
		Assert.InRange(sound.pitch, 0.95f, 1.05f);
		Frames(1);
		Assert.Contains(sound.gameObject, GameObject.scene);
		sound.isPlaying = false;
		Frames(1);
		Assert.DoesNotContain(sound.gameObject, GameObject.scene);
	}

	[Fact]
	public void BaseWeaponHasNoAmmoAndNeverFires() {
		Assert.False(new Weapon().Shoot(new(), new()));
		Assert.Equal(0, new Weapon().Ammo());
	}
}
