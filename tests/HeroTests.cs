/*
 * Drives the hero's fighting, scoring, damage, gun, lasers, flight, pickups and pushing through a
 * Host's text commands, and checks named scene objects and the status line each command returns.
 * Most tests begin with Scene.Play, which waits out the intro and presses Play. The spawning test
 * builds its Host directly, so its clock starts at scene load. Three helpers read an enemy's
 * lives, knock an enemy out with one punch and three hits, and test whether the hero faces another
 * object.
 */
using UnityEngine;
using Xunit;
using static Scene;

// The hero on foot, each job from the mission's start: the intro, Play, then the player's commands.
public class HeroTests {

	/// <summary>
	/// Reads the counter straight from EnemyController. On level 4 a plain touch leaves Enemy1 at
	/// 3, and later drops are measured from that baseline.
	/// </summary>
	static int Lives (GameObject enemy) {
		return enemy.GetComponent<EnemyController> ().enemylifecount;
	}

	/// <summary>
	/// Presses punch once, then lands three hits; the kill test counts on this sequence raising the
	/// kill counter by exactly one.
	/// </summary>
	static void Kill (Host host, string name) {
		host.Run ("goto " + name);
		host.Run ("press punchBtn");
		for (int i = 0; i < 3; i++) {
			host.Run ("hit " + name);
		}
	}

	/// <summary>
	/// A dot product above 0.9 means the other object lies within about 26 degrees of straight
	/// ahead, since cos 26° ≈ 0.9.
	/// </summary>
	static bool Facing (GameObject hero, GameObject other) {
		return Vector3.Dot (hero.transform.forward, (other.transform.position - hero.transform.position).normalized) > 0.9f;
	}

	[Fact]
	public void EachAttackStrikesWithItsOwnLimbAndOnlyAnAttackCostsALife () {
		Host host = Play (4);
		GameObject hero = Get ("hero"), enemy = Get ("Enemy1");
		host.Run ("goto Enemy1");
		host.Run ("hit Enemy1");
		Assert.Equal (3, Lives (enemy));
		string[] presses = { "punchBtn", "punchBtn2", "kickBtn", "kickBtn2" }, states = { "punch", "attack1", "attack2", "attack4" };
		string[] limbs = { "rightpunch", "leftpunch", "rightkick", "leftkick" };
		for (int i = 0; i < 4; i++) {
			// Turns the hero directly away from the enemy first. Position times two minus the
			// enemy's position mirrors the enemy through the hero: hero (1,0,0) and enemy (3,0,0)
			// give (-1,0,0). The Facing check after each press therefore proves that every attack
			// turns him back toward the enemy.
			hero.transform.LookAt (hero.transform.position * 2 - enemy.transform.position);
			host.Run ("press " + presses[i]);
			Assert.True (hero.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName (states[i]));
			Assert.True (Facing (hero, enemy));
			// Index i pairs a button, an animator state and a limb; only limb i's collider may be
			// on.
			for (int j = 0; j < 4; j++) {
				Assert.Equal (i == j, Get (limbs[j]).GetComponent<CapsuleCollider> ().enabled);
			}
			Assert.Equal ("punchsound", Get (limbs[i]).GetComponent<AudioSource> ().lastOneShot.name);
		}
		// With the last attack still running, a hit costs one life (3 to 2), spawns blood and sets
		// the enemy attacking. Five seconds later the same hit costs nothing.
		host.Run ("hit Enemy1");
		Assert.Equal (2, Lives (enemy));
		Assert.NotNull (GameObject.Find ("bloodparticles(Clone)"));
		Assert.True (enemy.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("attack"));
		host.Run ("wait 5");
		host.Run ("hit Enemy1");
		Assert.Equal (2, Lives (enemy));

		// On level 3 the gun destination stays hidden until the third kick hit removes the Gun
		// Man, and his corpse clone takes his position.
		host = Play (3);
		Vector3 place = Get ("Gun Man").transform.position;
		host.Run ("goto Gun Man");
		host.Run ("press kickBtn");
		host.Run ("hit Gun Man");
		host.Run ("hit Gun Man");
		Assert.False (Get ("gundestination").activeSelf);
		host.Run ("hit Gun Man");
		Assert.Null (GameObject.Find ("Gun Man"));
		// Positions are compared through ToString, so only the formatted digits must match, not
		// the exact floats.
		Assert.Equal (place.ToString (), GameObject.Find ("deadgunman(Clone)").transform.position.ToString ());
		Assert.True (Get ("gundestination").activeSelf);
	}

	[Fact]
	public void EachKillCountsOnceAndTheGoalOpensTheSuccessDialog () {
		Host host = Play (4);
		// The status after each kill must show that kill's own number, so a kill counted twice
		// fails at once.
		for (int i = 1; i <= 15; i++) {
			Kill (host, i == 1 ? "Enemy1" : "enemy(Clone)");
			// The last kill comes under two seconds before the time runs out, so it runs out while the
			// completed level waits for its success dialog.
			Assert.Contains ("dialog none | kills " + i + " |", host.Run (i < 14 ? "wait 3.5" : i == 14 ? "wait 12" : "goto crate"));
		}
		// 1.9 s after the last kill the time reads 0, yet at scale 1 the dialog is still none, the
		// controls are hidden and the hero idles. 0.2 s later success shows at scale 0.
		string line = host.Run ("wait 1.9");
		Assert.True (line.Contains ("scale 1 | dialog none") && line.Contains ("left 0") && line.EndsWith ("buttons none"), line);
		Assert.True (Get ("hero").GetComponent<Animator> ().GetBool ("isidle"));
		Assert.False (Get ("joystick").activeSelf || Get ("pause").activeSelf);
		Assert.Contains ("scale 0 | dialog success", host.Run ("wait 0.2"));
		// enemyFake 0 plays death when the level fails on time, so its absence shows that the
		// timeout did not also run.
		Assert.False (Get ("enemyFake 0").GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("death"));

		// Level 8 needs 25 kills. 3 s after the last one, the helicopter dummy gives way to the
		// two cars and no dialog opens.
		host = Play (8);
		for (int i = 1; i <= 25; i++) {
			Assert.True (Get ("newhelicopterdummy").activeSelf);
			Kill (host, i == 1 ? "Enemy1" : "enemy(Clone)");
			host.Run ("wait 3.5");
		}
		Assert.Contains ("scale 1 | dialog none | kills 25", host.Run ("wait 3"));
		Assert.False (Get ("newhelicopterdummy").activeSelf);
		Assert.True (Get ("Yellow Car").activeSelf && Get ("dummyredcar").activeSelf);
	}

	[Fact]
	public void AttackingEnemiesHurtTheHeroUntilHeDiesAndTheGameFails () {
		Host host = Play (4);
		host.Run ("goto enemy(Clone)");
		GameObject enemy = GameObject.Find ("enemy(Clone)");
		host.Run ("wait 0.1");
		Assert.True (enemy.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("attack"));
		Assert.True (Get ("bloodscreen").activeSelf);
		// GetChild(1) ties this check to the enemy's child order.
		Assert.True (enemy.transform.GetChild (1).GetComponent<AudioSource> ().enabled);
		Assert.True (Get ("MainCamera").GetComponent<herohealth> ().lifecount > 0);

		// Standing at the crate on level 6, the hero loses life to the gunman (98% at 5 s). By 100
		// s he is dead, his colliders are off, the level has failed and the gunman is idle.
		host = Play (6);
		GameObject hero = Get ("hero"), gunman = Get ("Enemy1");
		host.Run ("goto crate");
		Assert.Contains ("dialog none | kills - | cash - | life 98% |", host.Run ("wait 5"));
		Assert.True (gunman.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("attack"));
		Assert.True (hero.GetComponent<Animator> ().GetBool ("isReact"));
		Assert.Contains ("dialog failed | kills - | cash - | life 0% |", host.Run ("wait 100"));
		Assert.Equal ("playerdead", hero.tag);
		Assert.False (hero.GetComponent<CapsuleCollider> ().enabled || hero.GetComponent<CharacterController> ().enabled);
		Assert.True (gunman.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("idle"));

		host = Play (12);
		Assert.Contains ("| life 99% |", host.Run ("wait 80"));
		Assert.True (Get ("MainCamera").GetComponent<herohealth> ().lifecount > 0.25f);
	}

	[Fact]
	public void TheGunSwapsTheFightButtonsForAimingAndBack () {
		// Picking the gun runs in timed stages. At 0.1 s only button 18 shows and gunpick is
		// hidden; at 0.6 s gunpick shows without the aim line; at 1.8 s the aim line and
		// TargetDefiner are on. GunLeft turns aiming off at once and brings the fight buttons back
		// a second later.
		Host host = Play (4);
		LineRenderer aim = Get ("gunaim").GetComponent<LineRenderer> ();
		host.Run ("press GunPick");
		Assert.EndsWith ("buttons 18", host.Run ("wait 0.1"));
		Assert.False (Get ("gunpick").activeSelf);
		host.Run ("wait 0.5");
		Assert.True (Get ("gunpick").activeSelf && !Get ("gunleft").activeSelf && !aim.enabled);
		Assert.EndsWith ("buttons 17 18", host.Run ("wait 1.2"));
		Assert.True (aim.enabled && Get ("gunaim").GetComponent<TargetDefiner> ().enabled);
		host.Run ("press GunLeft");
		Assert.EndsWith ("buttons 17 18", host.Run ("wait 0.1"));
		Assert.False (aim.enabled || Get ("gunaim").GetComponent<TargetDefiner> ().enabled);
		Assert.EndsWith ("buttons 0 1 2 3 16", host.Run ("wait 1"));
		Assert.True (Get ("gunleft").activeSelf && !Get ("gunpick").activeSelf);
	}

	[Fact]
	public void TheEyeLasersShowForASecondAndEachShotCostsTheEnemyInLineALife () {
		// Damage is counted per press. One B_Fire costs a life at once and lights both lasers for
		// a second, and no further life is lost while they show.
		Host host = Play (4);
		host.Run ("goto Enemy1");
		host.Run ("press B_Fire");
		Assert.Equal (2, Lives (Get ("Enemy1")));
		Assert.True (Get ("EyeLasers 0").GetComponent<LineRenderer> ().enabled && Get ("EyeLasers 1").GetComponent<LineRenderer> ().enabled);
		host.Run ("wait 1");
		Assert.False (Get ("EyeLasers 0").GetComponent<LineRenderer> ().enabled || Get ("EyeLasers 1").GetComponent<LineRenderer> ().enabled);
		Assert.Equal (2, Lives (Get ("Enemy1")));
		host.Run ("press B_Fire");
		host.Run ("wait 0.5");
		Assert.Equal (1, Lives (Get ("Enemy1")));
	}

	[Fact]
	public void FlyingLiftsTheHeroAndLandingOnGroundBringsTheFightButtonsBack () {
		// Fly lifts the hero exactly 10 units and puts the camera on heroFlyTarget. Landing
		// restores idle, tar2Target and the scene's on-foot buttons, which on level 5 are only 16.
		Host host = Play (4);
		GameObject hero = Get ("hero");
		CameraController camera = Get ("maincamera2").GetComponent<CameraController> ();
		float y = hero.transform.position.y;
		string line = host.Run ("press Fly");
		Assert.True (line.EndsWith ("buttons 26") && !line.Contains ("| cash - |"), line);
		Assert.Equal (y + 10, hero.transform.position.y);
		Assert.Same (Get ("heroFlyTarget"), camera.target);
		Assert.EndsWith ("| cash - | life 100% | car none | left 60 | messages - | buttons 0 1 2 3 16 18", host.Run ("hit ground"));
		Assert.True (hero.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("idle"));
		Assert.Same (Get ("tar2Target"), camera.target);

		host = Play (5);
		host.Run ("press Fly");
		Assert.EndsWith ("| cash - | life 100% | car none | left 60 | messages - | buttons 16", host.Run ("hit ground"));
	}

	[Fact]
	public void CashAndDestinationsReachTheGoalsOnFoot () {
		// Each cash pickup adds 100 and removes itself. Fly comes first because the cash field
		// reads "-" while the hero is on foot.
		Host host = Play (4);
		host.Run ("press Fly");
		Assert.Contains ("| cash 100 |", host.Run ("hit cash1"));
		Assert.Equal ("no cash1 in the scene", host.Run ("hit cash1"));
		Assert.Contains ("| cash 200 |", host.Run ("hit cash2"));

		host = Play (3);
		GameObject hero = Get ("hero");
		// On level 3 the Destination hit puts the hero on the plane with the helicopter joysticks.
		// On level 5 the same hit leaves the gun at gunposition, and on level 6 hitting Red Car
		// (2) completes the level.
		host.Run ("hit Destination");
		Assert.True (hero.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName ("HoldPlane"));
		Assert.Same (Get ("plane").transform, hero.transform.parent);
		Assert.True (Get ("helijoy1").activeSelf && Get ("helijoy2").activeSelf && !Get ("joystick").activeSelf);
		Assert.True (Get ("destination").activeSelf);

		host = Play (5);
		host.Run ("hit Destination");
		Assert.Equal (Get ("gunposition").transform.position.ToString (), Get ("gunleft").transform.position.ToString ());
		Assert.Null (Get ("gunleft").transform.parent);
		host.Run ("hit Destination 2");
		Assert.Contains ("scale 0 | dialog success", host.Run ("wait 2.1"));

		host = Play (6);
		host.Run ("hit Red Car (2)");
		Assert.Contains ("scale 0 | dialog success", host.Run ("wait 2.1"));
	}

	[Fact]
	public void TouchingAThingPushesItAheadOfTheHero () {
		Host host = Play (4);
		GameObject crate = Get ("crate");
		host.Run ("goto crate");
		Vector3 from = crate.transform.position;
		host.Run ("hit crate");
		host.Run ("wait 1");
		// The crate's displacement along the hero's forward direction must exceed one unit within
		// a second.
		Assert.True (Vector3.Dot (crate.transform.position - from, Get ("hero").transform.forward) > 1);
	}

	[Fact]
	public void SpawnedEnemiesAppearAtTheSpawnPointsAndComeForTheHero () {
		// Counted from scene load, no enemy exists at 6 s. By 6.8 s one stands at spawnPoints1,
		// and within the next second it closes more than 3 units on the hero. On level 7 a gun
		// enemy appears 3.1 s after Play.
		Host host = new Host (4);
		host.Run ("wait 6");
		Assert.Null (GameObject.Find ("enemy(Clone)"));
		host.Run ("wait 0.8");
		GameObject enemy = GameObject.Find ("enemy(Clone)");
		Assert.True (Vector3.Distance (enemy.transform.position, Get ("spawnPoints1").transform.position) < 1);
		float distance = Vector3.Distance (enemy.transform.position, Get ("hero").transform.position);
		host.Run ("wait 1");
		Assert.True (Vector3.Distance (enemy.transform.position, Get ("hero").transform.position) < distance - 3);

		host = new Host (7);
		host.Run ("wait 1");
		host.Run ("press Btn_Play");
		Assert.Null (GameObject.Find ("gunenemy(Clone)"));
		host.Run ("wait 3.1");
		Assert.True (Vector3.Distance (GameObject.Find ("gunenemy(Clone)").transform.position, Get ("spawnPoints1").transform.position) < 1);
	}
}
