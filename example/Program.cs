// The start: plays the Unity host's part for one scene.
using UnityEngine;

/// <summary>
/// Static fields keep the objects built by the latest Begin, so Main and the tests can reach them
/// after each rebuild.
/// </summary>
public static class Scene {
	public static Spawner spawner;
	public static spiral spinner;
	public static AudioSource sound;
	public static Enemy enemy;
	public static SphereCollider wall;
	public static GameObject at_enemy, at_wall;

	/// <summary>
	/// Creates a named GameObject at (x, y, 0), which joins the scene list, and returns a new T
	/// attached to it.
	/// </summary>
	public static T Make<T>(string name, float x = 0, float y = 0) where T : Component, new() => new GameObject(name) { transform = { position = new(x, y, 0) } }.AddComponent<T>();

	public static void Begin(int stage, float min_interval = 2, float max_interval = 4) {
		// These five objects are made before the scene is cleared, so they stay out of the scene
		// list as templates and get no Start or Update.
		var on_hit = Make<ParticleSystem>("Hit");
		var charge = Make<ParticleSystem>("Charge");
		GameObject type_0 = new("Enemy0"), type_1 = new("Enemy1"), type_2 = new("Enemy2");
		// Wipes objects left by an earlier Begin, so repeated calls start from a fresh scene.
		GameObject.scene.Clear();
		Make<GameControl>("GameControl").stage = stage;
		Make<Player>("Player").health = 1;
		spawner = Make<Spawner>("Spawner", -5);
		spawner.enemy_type_0 = type_0;
		spawner.enemy_type_1 = type_1;
		spawner.enemy_type_2 = type_2;
		spawner.charge = charge;
		spawner.min_interval = min_interval;
		spawner.max_interval = max_interval;
		spinner = Make<spiral>("Spiral");
		sound = Make<AudioSource>("Sound");
		sound.isPlaying = true;
		sound.gameObject.AddComponent<StandaloneSound>();
		enemy = Make<Enemy>("Enemy", 10);
		enemy.health = 10;
		enemy.gameObject.layer = LayerMask.NameToLayer("Hitbox");
		wall = Make<SphereCollider>("Wall", 0, 10);
		wall.radius = 2;
		GameObject Bullet(float x, Vector3 velocity) {
			var bullet = Make<SimpleBullet>("Bullet", x);
			bullet.damage = 4;
			bullet.on_hit = on_hit;
			bullet.gameObject.AddComponent<Rigidbody>().velocity = velocity;
			return bullet.gameObject;
		}
		at_enemy = Bullet(8, new(5, 0, 0));
		at_wall = Bullet(0, new(0, 5, 0));
		// Each Frames step then stands for half a second.
		Time.deltaTime = 0.5f;
		// A snapshot is iterated because handlers can add or remove scene objects, which would
		// break a foreach over the live list.
		foreach (var o in GameObject.scene.ToArray()) o.SendMessage("Start");
	}

	public static void Frames(int n) {
		while (n-- > 0) foreach (var o in GameObject.scene.ToArray()) o.SendMessage("Update");
	}

	public static void Collide(GameObject bullet, Component target) => bullet.SendMessage("OnCollisionEnter", new Collision { gameObject = target.gameObject });

	static void Main(string[] args) {
		Begin(args.Length > 0 ? int.Parse(args[0]) : 1);
		// Seconds over deltaTime: the default 10 / 0.5 gives 20 frames, run as 10 and 10; 21 would
		// run as 10 then 11.
		int frames = (int)((args.Length > 1 ? float.Parse(args[1]) : 10) / Time.deltaTime);
		Frames(frames / 2);
		// The sound is stopped between the two halves.
		sound.isPlaying = false;
		Frames(frames - frames / 2);
		Collide(at_enemy, enemy);
		Collide(at_wall, wall);
		foreach (var o in GameObject.scene) System.Console.WriteLine($"{o.name} {o.transform.position}");
		System.Console.WriteLine($"spiral z {spinner.transform.rotation.eulerAngles.z:F1}, enemy health {enemy.health}");
	}
}
