// The start: plays the Unity host's part for one scene of the real classes.
using UnityEngine;

T Make<T>(string name, float x = 0, float y = 0, float z = 0) where T : Component, new() {
	var o = new GameObject(name);
	o.transform.position = new Vector3(x, y, z);
	return o.AddComponent<T>();
}
GameObject Prefab(string name) {
	var o = new GameObject(name);
	Object.Destroy(o);
	return o;
}

Make<GameControl>("GameControl").stage = args.Length > 0 ? int.Parse(args[0]) : 1;
float seconds = args.Length > 1 ? float.Parse(args[1]) : 10;
Make<Player>("Player").health = 1;
var spawner = Make<Spawner>("Spawner", 5);
spawner.enemy_type_0 = Prefab("EnemyType0");
spawner.enemy_type_1 = Prefab("EnemyType1");
spawner.enemy_type_2 = Prefab("EnemyType2");
spawner.charge = Prefab("Charge").AddComponent<ParticleSystem>();
spawner.min_interval = 2;
spawner.max_interval = 4;
var spinner = Make<spiral>("Spiral");
var sound = Make<AudioSource>("Sound");
sound.isPlaying = true;
sound.gameObject.AddComponent<StandaloneSound>();
var enemy = Make<Enemy>("Enemy", 0, 0, 10);
enemy.health = 10;
enemy.gameObject.layer = LayerMask.NameToLayer("Hitbox");
var wall = Make<SphereCollider>("Wall", 0, 10);
wall.radius = 2;
var on_hit = Prefab("Hit").AddComponent<ParticleSystem>();
SimpleBullet Bullet(float z, Vector3 velocity) {
	var bullet = Make<SimpleBullet>("Bullet", 0, 0, z);
	bullet.damage = 4;
	bullet.on_hit = on_hit;
	bullet.gameObject.AddComponent<Rigidbody>().velocity = velocity;
	return bullet;
}
var at_enemy = Bullet(8, new Vector3(0, 0, 5));
var at_wall = Bullet(0, new Vector3(0, 5, 0));

foreach (var o in GameObject.scene.ToArray()) o.SendMessage("Start");
Time.deltaTime = 0.1f;
int frames = (int)(seconds / Time.deltaTime);
for (int f = 0; f < frames; f++) {
	if (f == frames / 2) sound.isPlaying = false;
	foreach (var o in GameObject.scene.ToArray()) o.SendMessage("Update");
}
at_enemy.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = enemy.gameObject });
at_wall.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = wall.gameObject });

foreach (var o in GameObject.scene) System.Console.WriteLine($"{o.name} {o.transform.position}");
System.Console.WriteLine($"spiral z {spinner.transform.rotation.eulerAngles.z:F1}, enemy health {enemy.health}");
