// Does the engine's part for the game's scripts: builds what the scene and prefabs would hold as
// blank placeholders, runs fixed steps, delivers contacts as physics would, and prints what happens.
// Usage: dotnet run --project example [-- seed]
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

if (args.Length > 0) UnityEngine.Random.InitState(int.Parse(args[0]));

GameObject Spawn(GameObject prefab, float x, float y) => (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity);
GameObject[] Objects() => Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().ToArray();
bool Touch(GameObject a, GameObject b) => Objects().Contains(a) && Math.Abs(a.transform.position.x - b.transform.position.x) < 0.5f && Math.Abs(a.transform.position.y - b.transform.position.y) < 0.5f;

// The level: 16 numbered rooms and the boss; room12 may give way to one of three variants.
var level = new GameObject("level");
var generator = level.AddComponent<generatorLvl>();
for (int n = 1; n <= 16; n++) typeof(generatorLvl).GetField("prefab" + n).SetValue(generator, new GameObject("room" + n));
generator.prefabBoss = new GameObject("boss");
var swap = generator.prefab12.AddComponent<podmianaKomnat>();
(swap.prefab, swap.prefab1, swap.prefab2) = (new GameObject("room12a"), new GameObject("room12b"), new GameObject("room12c"));
Spawn(level, 0f, 10f);

// The hero, an enemy, a homing shot at the enemy and an enemy shot at the hero.
var hero = new GameObject("hero") { tag = "Player" };
hero.AddComponent<Collider2D>();
hero = Spawn(hero, 20f, 20f);
var enemy = new GameObject("enemy") { tag = "Enemy" };
enemy.AddComponent<Collider2D>();
enemy = Spawn(enemy, 30f, 20f);
var homing = new GameObject("homingShot");
var follow2 = homing.AddComponent<pociskFollow2>();
(follow2.target, follow2.prefab, follow2.prefab1) = (enemy.transform, new GameObject("explosion"), new GameObject("smoke"));
homing = Spawn(homing, 24f, 23f);
var enemyShot = new GameObject("enemyShot");
var follow3 = enemyShot.AddComponent<pociskFollow3>();
(follow3.prefab, follow3.prefab1) = (new GameObject("blood"), new GameObject("flash"));
enemyShot = Spawn(enemyShot, 24f, 20f);

// A hopping creature on the ground, and two gifts.
var hopper = new GameObject("hopper");
hopper.AddComponent<podskok>();
hopper.AddComponent<Rigidbody2D>();
hopper = Spawn(hopper, 40f, 20f);
var ground = Spawn(new GameObject("ground") { tag = "Ground" }, 40f, 19.5f);
var gift = new GameObject("present");
gift.AddComponent<present>().prefab = new GameObject("bomb");
var quickGift = new GameObject("present1");
quickGift.AddComponent<present1>().prefab = new GameObject("heart");
Spawn(gift, 50f, 20f);
Spawn(quickGift, 52f, 20f);

Scene.Step();
Console.WriteLine("Level (x 0 to 12, y 0 to -4):");
for (int y = 0; y >= -4; y -= 2)
	Console.WriteLine(string.Concat(Enumerable.Range(0, 5).Select(i => (Objects().FirstOrDefault(o => o.transform.position.x == i * 3 && o.transform.position.y == y)?.name ?? "-").PadRight(9))));

var seen = Objects();
var entered = new System.Collections.Generic.HashSet<GameObject>();
var hop = hopper.GetComponent<podskok>();
float lastHop = hop.next;
int lives = control.heroLive;
Console.WriteLine($"t={Time.time:F2} hero lives: {lives}");
for (int step = 2; Time.time < 16f; step++)
{
	Scene.Step();
	string t = $"t={Time.time:F2}";
	foreach (var (shot, other) in new[] { (homing, enemy), (enemyShot, hero) })
	{
		if (Touch(shot, other) && entered.Add(shot)) shot.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
		if (Objects().Contains(shot) && step % 10 == 0) Console.WriteLine($"{t} {shot.name} at {shot.transform.position}, facing {shot.transform.localScale.x}");
	}
	hopper.SendMessage("OnCollisionStay2D", new Collision2D { gameObject = ground });
	if (hop.next != lastHop) Console.WriteLine($"{t} {hopper.name} hops: velocity {hopper.GetComponent<Rigidbody2D>().velocity}");
	lastHop = hop.next;
	if (control.heroLive != lives) Console.WriteLine($"{t} hero lives: {lives = control.heroLive}");
	var now = Objects();
	foreach (var o in now.Except(seen)) Console.WriteLine($"{t} + {o.name} at {o.transform.position}");
	foreach (var o in seen.Except(now)) Console.WriteLine($"{t} - {o.name} gone");
	seen = now;
}
