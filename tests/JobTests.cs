using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// One class: the scene and Time are shared, so the tests run one at a time, each on an empty scene.
public class JobTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test and Time.time
	/// starts again at 0.
	/// </summary>
	public JobTests()
	{
		Scene.Clear();
		control.heroLive = 3;
	}

	static GameObject Spawn(GameObject prefab, float x, float y) => (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0f), Quaternion.identity);

	static GameObject[] Objects() => Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().ToArray();

	/// <summary>
	/// Positions are compared with ==, so only objects placed exactly on (x, y) count.
	/// </summary>
	static string[] Named(float x, float y) => Objects().Where(o => o.transform.position.x == x && o.transform.position.y == y).Select(o => o.name).ToArray();

	static void Steps(float seconds, Action afterEach = null)
	{
		// Seconds become a whole number of steps; for example 0.5 s is 25 steps. afterEach runs
		// after each step, once that step's coroutines and timed destroys are done.
		for (int i = (int)MathF.Round(seconds / Time.deltaTime); i > 0; i--)
		{
			Scene.Step();
			afterEach?.Invoke();
		}
	}

	/// <summary>
	/// Proves that the object is removed on exactly the last step: for 0.3 s it is still there
	/// after 14 steps and gone after the 15th.
	/// </summary>
	static void GoneAfter(GameObject obj, float seconds)
	{
		Steps(seconds - 0.02f);
		Assert.Contains(obj, Objects());
		Steps(0.02f);
		Assert.DoesNotContain(obj, Objects());
	}

	/// <summary>
	/// Fields prefab1 to prefab16 are set by reflection, and each prefab is named after its number.
	/// The spawned copy's script is returned, not the prefab's, and one Step runs its Start.
	/// </summary>
	static generatorLvl Level(int seed)
	{
		UnityEngine.Random.InitState(seed);
		var level = new GameObject("level");
		var generator = level.AddComponent<generatorLvl>();
		for (int n = 1; n <= 16; n++) typeof(generatorLvl).GetField("prefab" + n).SetValue(generator, new GameObject(n.ToString()));
		generator.prefabBoss = new GameObject("boss");
		generator = Spawn(level, 100f, 100f).GetComponent<generatorLvl>();
		Scene.Step();
		return generator;
	}

	// Cells 1 to 15 run along the top row, back along the middle row and along the bottom row.
	static readonly (int x, int y)[] cells = { (0, 0), (3, 0), (6, 0), (9, 0), (12, 0), (12, -2), (9, -2), (6, -2), (3, -2), (0, -2), (0, -4), (3, -4), (6, -4), (9, -4), (12, -4) };

	[Fact]
	public void Level_lays_fifteen_pieces_on_the_grid_around_the_boss()
	{
		Level(1);
		// Sixteen objects in all: the level object plus fifteen placed pieces.
		Assert.Equal(15, Objects().Length - 1);
		Assert.All(cells, c => Assert.Single(Named(c.x, c.y)));
		Assert.Equal("boss", Named(6, 0)[0]);
		Assert.Equal("16", Named(6, -4)[0]);
	}

	[Fact]
	public void Level_cells_hold_the_prefab_of_their_number_and_the_forced_cells_follow_their_rule()
	{
		for (int seed = 0; seed < 300; seed++)
		{
			// The constructor clears the scene only once, so each seed needs its own empty scene.
			Scene.Clear();
			var g = Level(seed);
			int[] k = { g.komnata1, g.komnata2, g.komnata3, g.komnata4, g.komnata5, g.komnata6, g.komnata7, g.komnata8, g.komnata9, g.komnata10, g.komnata11, g.komnata12, g.komnata13, g.komnata14, g.komnata15 };
			for (int n = 1; n <= 15; n++)
				if (n != 3 && n != 13) Assert.Equal(new[] { k[n - 1].ToString() }, Named(cells[n - 1].x, cells[n - 1].y));
			Assert.Equal(g.komnata4 == 2 || g.komnata4 == 10 ? 2 : 10, g.komnata5);
			Assert.Equal(g.komnata14 == 12 ? 4 : g.komnata6 == 12 ? 11 : 12, g.komnata15);
		}
	}

	[Fact]
	public void Room_is_swapped_for_variant_a_or_kept_for_3_and_4()
	{
		// A fixed seed keeps the 60 draws the same on every run.
		UnityEngine.Random.InitState(5);
		var room = new GameObject("room");
		var swap = room.AddComponent<podmianaKomnat>();
		(swap.prefab, swap.prefab1, swap.prefab2) = (new GameObject("v0"), new GameObject("v1"), new GameObject("v2"));
		var seen = new bool[5];
		for (int i = 0; i < 60; i++)
		{
			// No Step is taken, so the swap is already done once Awake has run inside Spawn.
			var copy = Spawn(room, i, 0f);
			int a = copy.GetComponent<podmianaKomnat>().a;
			seen[a] = true;
			// For a below 3, only the variant is left on that spot; for 3 or 4, only the room
			// stays.
			Assert.Equal(new[] { a < 3 ? "v" + a : "room" }, Named(i, 0f));
		}
		// All five values of a must turn up across the 60 spawns.
		Assert.All(seen, Assert.True);
	}

	static GameObject Target(string name, string tag, float x)
	{
		var target = new GameObject(name) { tag = tag };
		target.AddComponent<Collider2D>();
		return Spawn(target, x, 0f);
	}

	static GameObject Shot<T>(float x, Action<T> set) where T : MonoBehaviour, new()
	{
		var shot = new GameObject("shot");
		var script = shot.AddComponent<T>();
		// The prefab fields are set before Spawn so that the shallow clone passes them on to the
		// copy.
		typeof(T).GetField("prefab").SetValue(script, new GameObject("hit"));
		typeof(T).GetField("prefab1").SetValue(script, new GameObject("flash"));
		set(script);
		return Spawn(shot, x, 1f);
	}

	[Fact]
	public void Homing_shot_closes_in_on_an_enemy_and_hits_it()
	{
		var enemy = Target("enemy", "Enemy", 10f);
		var shot = Shot<pociskFollow2>(0f, s => s.target = enemy.transform);
		Steps(0.5f);
		Assert.InRange(shot.transform.position.x, 5f, 9f);
		Assert.InRange(shot.transform.position.y, 0f, 0.5f);
		Assert.Equal(1f, shot.transform.localScale.x);
		shot.SendMessage("OnTriggerEnter2D", enemy.GetComponent<Collider2D>());
		// The hit and flash appear on the shot's spot, and the shot is not removed at once.
		Assert.Equal(new[] { "flash", "hit", "shot" }, Named(shot.transform.position.x, shot.transform.position.y).Order());
		GoneAfter(shot, 0.3f);
	}

	[Fact]
	public void Homing_shot_prefers_targetHero_ignores_other_tags_and_is_gone_after_5_s()
	{
		var hero = Target("hero", "Player", -10f);
		var shot = Shot<pociskFollow2>(0f, s => (s.target, s.targetHero) = (Target("enemy", "Enemy", 10f).transform, hero));
		Steps(0.5f);
		Assert.True(shot.transform.position.x < -2f);
		Assert.Equal(-1f, shot.transform.localScale.x);
		shot.SendMessage("OnTriggerEnter2D", hero.GetComponent<Collider2D>());
		// The hero, the enemy and the shot are all that is left; no hit or flash was spawned.
		Assert.Equal(3, Objects().Length);
		// With the 0.5 s already stepped, this is 5 s after the spawn.
		GoneAfter(shot, 4.5f);
	}

	[Fact]
	public void Enemy_shot_flies_level_to_the_player_and_takes_a_life()
	{
		var player = Target("player", "Player", -10f);
		var shot = Shot<pociskFollow3>(0f, s => { });
		Steps(0.5f);
		Assert.InRange(shot.transform.position.x, -5f, -1f);
		Assert.Equal(1f, shot.transform.position.y);
		Assert.Equal(-1f, shot.transform.localScale.x);
		var at = shot.transform.position;
		shot.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
		Assert.Equal(2, control.heroLive);
		// Unlike the homing shot, this shot is gone at once, before any step.
		Assert.DoesNotContain(shot, Objects());
		Assert.Equal(new[] { "flash", "hit" }, Named(at.x, at.y).Order());
	}

	[Fact]
	public void Enemy_shot_does_nothing_at_0_lives_and_is_gone_after_3_s()
	{
		control.heroLive = 0;
		var player = Target("player", "Player", 10f);
		var shot = Shot<pociskFollow3>(0f, s => { });
		Steps(0.2f);
		Assert.Equal(1f, shot.transform.localScale.x);
		shot.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
		Assert.Equal(0, control.heroLive);
		// Only the player and the shot are left: no life is lost and nothing is spawned.
		Assert.Equal(2, Objects().Length);
		GoneAfter(shot, 2.8f);
	}

	static float[] Hops(string tag)
	{
		var ground = Spawn(new GameObject("ground") { tag = tag }, 0f, 0f);
		var creature = new GameObject("creature");
		creature.AddComponent<podskok>();
		creature.AddComponent<Rigidbody2D>();
		var body = Spawn(creature, 0f, 0.5f).GetComponent<Rigidbody2D>();
		var hops = new System.Collections.Generic.List<float>();
		Steps(2.5f, () =>
		{
			// Velocity is zeroed before each contact, so a non-zero y can only come from a hop in
			// this step.
			body.velocity = default;
			body.gameObject.SendMessage("OnCollisionStay2D", new Collision2D { gameObject = ground });
			if (body.velocity.y == 0f) return;
			Assert.Equal((0f, 2f), (body.velocity.x, body.velocity.y));
			hops.Add(Time.time);
		});
		return hops.ToArray();
	}

	[Fact]
	public void Creature_hops_on_the_ground_at_most_once_a_second()
	{
		var hops = Hops("Ground");
		// 2.5 s is 125 steps. With gaps of at least 1 s, three hops is the most that fit.
		Assert.Equal(3, hops.Length);
		Assert.All(hops.Zip(hops.Skip(1), (a, b) => b - a), gap => Assert.True(gap >= 1f));
	}

	[Fact]
	public void Creature_does_not_hop_off_the_ground()
	{
		Assert.Empty(Hops("Untagged"));
	}

	[Theory]
	[InlineData(typeof(present), 15f)]
	[InlineData(typeof(present1), 0.5f)]
	public void Gift_turns_into_one_copy_of_its_prefab_after_its_time(Type gift, float seconds)
	{
		var box = new GameObject("gift");
		// The gift type is only known at run time, so the generic AddComponent is called through
		// reflection.
		var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(gift).Invoke(box, null);
		gift.GetField("prefab").SetValue(script, new GameObject("toy"));
		Spawn(box, 2f, 3f);
		// For present1 this is 24 steps, after which only the gift box is on its spot.
		Steps(seconds - 0.02f);
		Assert.Equal(new[] { "gift" }, Named(2f, 3f));
		Steps(0.02f);
		Assert.Equal(new[] { "toy" }, Named(2f, 3f));
		Steps(1f);
		Assert.Equal(new[] { "toy" }, Named(2f, 3f));
		// In a long frame Unity resumes every coroutine whose wait is over before it carries out the Destroy.
		Spawn(box, 4f, 3f);
		// The first box is gone by now, so the new box holds the only gift script in the scene.
		var again = Object.FindObjectsOfType(gift).Single();
		// Two coroutines are run on the same gift, outside Scene. The first MoveNext runs each up
		// to its wait, and the second carries each past it.
		var routines = new[] { 1, 2 }.Select(_ => (IEnumerator)gift.GetMethod("RespPresent").Invoke(again, null)).ToList();
		routines.ForEach(r => r.MoveNext());
		routines.ForEach(r => r.MoveNext());
		// Even though both waits have run out, only one toy is left on the spot and no gift.
		Assert.Equal(new[] { "toy" }, Named(4f, 3f));
	}
}
