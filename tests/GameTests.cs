/*
 * Drives the example host through Program.Start and Program.Step and checks the returned summary
 * or the objects in GameObject.all. Each test first calls Start, which clears the objects and
 * builds its level. Time.time and PlayerPrefs keep their values across tests, so the tests that
 * check scores reset the high score first.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is shared, so these tests run one at a time in one class.
public class GameTests {
	static GameObject Player () { return GameObject.FindGameObjectWithTag ("Player"); }

	[Fact]
	public void MenuStartButtonLoadsTheGame () {
		Program.Start ("menu");
		Assert.StartsWith ("menu", Program.Step ("click 10 10"));
		Assert.StartsWith ("bluewarrior", Program.Step ("click 533 420"));
	}

	[Fact]
	public void TouchLevelLoadsTheGameOnItsFirstFrame () {
		Program.Start ("touch");
		Assert.StartsWith ("bluewarrior", Program.Step ("wait"));
	}

	[Fact]
	public void PlayerRunsAndTurns () {
		Program.Start ("bluewarrior");
		// Ten frames of 0.02 s to x 2.0 and one frame back to 1.8 both mean 10 units a second.
		Assert.EndsWith ("player at 2.0, 0.0", Program.Step ("right 10"));
		Assert.Equal (-1, Player ().transform.localScale.x);
		Assert.EndsWith ("player at 1.8, 0.0", Program.Step ("left"));
		Assert.Equal (1, Player ().transform.localScale.x);
	}

	[Fact]
	public void PlayerJumpsOnlyFromTheGround () {
		Program.Start ("bluewarrior");
		Program.Step ("jump");
		Rigidbody2D body = Player ().GetComponent<Rigidbody2D> ();
		float speed = body.velocity.y;
		Assert.True (speed > 0);
		// This jump starts in the air, so the test expects gravity to have lowered the vertical
		// speed rather than a new push.
		Program.Step ("jump");
		Assert.True (body.velocity.y < speed);
	}

	[Fact]
	public void SpawnerSendsABulletAfterThreeSeconds () {
		Program.Start ("bluewarrior");
		// 151 frames of 0.02 s make 3.02 s, just past three seconds.
		Program.Step ("wait 151");
		GameObject bullet = GameObject.all.Single (o => o.name == "bullet");
		Assert.Equal (new Vector3 (-2.2f, 3.7f, 0), bullet.transform.position);
		Program.Step ("wait");
		Vector2 speed = bullet.GetComponent<Rigidbody2D> ().velocity;
		Assert.InRange (System.Math.Abs (speed.x), 5, 9);
		Assert.InRange (System.Math.Abs (speed.y), 5, 9);
	}

	// The player runs ahead of the bullets, which fly at 9 units a second at most.
	[Fact]
	public void ExpiredBulletAddsAPoint () {
		PlayerPrefs.SetInt ("hi", 0);
		Program.Start ("bluewarrior");
		// 460 frames are 9.2 s of running right.
		Assert.Contains ("Score: 1 High Score: 1", Program.Step ("right 460"));
	}

	[Fact]
	public void BulletKillsThePlayerAndTheMenuShowsTheHighScore () {
		PlayerPrefs.SetInt ("hi", 0);
		Program.Start ("bluewarrior");
		Program.Step ("right 460");
		// A copy of the bullet template placed on the player forces a hit.
		Object.Instantiate (GameObject.all.Single (o => o.name == "spawner").GetComponent<spawner> ().bullet, Player ().transform.position, Quaternion.identity);
		Assert.StartsWith ("bluewarrior", Program.Step ("wait"));
		Assert.StartsWith ("menu", Program.Step ("wait 70"));
		Assert.Equal ("menu High Score: 1", Program.Step ("wait"));
	}

	[Fact]
	public void JumpReleaseSoundsOnceWhilePlaying () {
		Program.Start ("bluewarrior");
		StringWriter output = new StringWriter ();
		System.Console.SetOut (output);
		Program.Step ("jump");
		Program.Step ("jump");
		// Play writes one line per sound, so counting lines counts plays.
		Assert.Equal (2, output.ToString ().Split ("sound: jump").Length - 1);
	}
}
