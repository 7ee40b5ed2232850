/*
 * Drives level 2 through simulated frames, touches, keys and prefs, then checks firing, kills,
 * waves, pausing, sound, gun choice, walking and game over through component fields, the host's
 * log and recorded GUI calls. Shoot waits out the gun's animation before touching the fire button,
 * so back-to-back calls never land a touch mid-animation. Stick and Frames turn seconds into
 * frames at 30 a second. Fire is looked up afresh on each use, so it follows a reopened level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Level 2: the player starts at the origin looking along +z, with zombies 10 m and 12 m ahead and
/// each target ahead of a spot 5 m further right.
/// </summary>
public class LevelTests : Scene
{
	static PlayerFire Fire { get { return GameObject.Find("Player").GetComponent<PlayerFire>(); } }
	static GameObject Gun { get { return Fire.SPlayerProperties.GunTT; } }

	/// <summary>Waits for the gun to be ready, then touches the fire button for one frame.</summary>
	static void Shoot()
	{
		while (Gun.animation.isPlaying)
			Host.Frame();
		Host.SetTouches(new Vector2(1180, 150));
		Host.Frame();
	}

	/// <summary>Holds the stick at a screen point; its centre is at 144, 144.</summary>
	static void Stick(float x, float y, float seconds)
	{
		// One second is 30 frames and 2.2 s is 66; the touch is set again each frame, so the stick
		// stays held throughout.
		for (int i = 0; i < seconds * 30; i++)
		{
			Host.SetTouches(new Vector2(x, y));
			Host.Frame();
		}
	}

	[Fact]
	public void FiringTakesARoundAlongTheCentreRayAndTheEighthShotReloads()
	{
		Open(2);
		Shoot();
		Assert.Contains("sound TTFire", Host.Log);
		Assert.Equal(7, Fire.DplayerGunBurst);
		Assert.Equal(new Vector3(0, 1.6f, 9.5f), Fire.hit.point);
		// A touch while the first shot's animation still plays fires nothing, so the count stays
		// at 7.
		Host.SetTouches(new Vector2(1180, 150));
		Host.Frame();
		Assert.Equal(7, Fire.DplayerGunBurst);
		// Seven more shots make eight in all; the eighth leaves the count at 8 again with TTReload
		// playing.
		for (int shot = 2; shot <= 8; shot++)
			Shoot();
		Assert.Equal(8, Fire.DplayerGunBurst);
		Assert.True(Gun.animation.IsPlaying("TTReload"));
	}

	[Fact]
	public void AZombieFallsOnTheSecondHitAndGoesTwoSecondsLater()
	{
		Open(2);
		Shoot();
		GameObject zombie = Fire.hit.collider.gameObject;
		Assert.True(zombie.GetComponent<CapsuleCollider>().enabled);
		Shoot();
		Host.Frame();
		Assert.NotNull(Drawn("Label", "Score : 10"));
		Assert.False(zombie.GetComponent<CapsuleCollider>().enabled);
		Assert.True(zombie.animation.IsPlaying("fallBack") || zombie.animation.IsPlaying("fallToFace"));
		// 1.9 s is 57 frames and the zombie still exists; 3 more frames reach 2 s, after which
		// Unity's boolean test on the destroyed object is false.
		Frames(1.9f);
		Assert.True(zombie);
		Frames(0.1f);
		Assert.False(zombie);
	}

	[Fact]
	public void TargetsMakeTheirEffectsAndSoundsAndHealthIsPickedUp()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Open(2);
		PlayerProperties.playerHealth = 500;
		string[] effects = { "bloodEffect", "metalEffect", "concreteEffect", "dirtEffect" };
		// Only metal and concrete log a surface sound after the fire sound; null entries are
		// dropped before comparing.
		string[] sounds = { null, "sound metal", "sound concrete", null };
		for (int i = 0; i < 4; i++)
		{
			// Holding 72 px right of the stick's centre for 1 s steps the player to the next spot,
			// in front of the next target.
			Stick(216, 144, 1);
			Host.Log.Clear();
			Shoot();
			Assert.NotNull(GameObject.Find(effects[i] + "(Clone)"));
			Assert.Equal(new[] { "sound TTFire", sounds[i] }.Where(s => s != null), Host.Log);
		}
		Stick(216, 144, 1);
		Shoot();
		// The fifth spot holds the health pickup, which lifts health from 500 to just under 1000
		// and is removed.
		Assert.Equal(1000 - 0.0001f, PlayerProperties.playerHealth);
		Assert.Null(GameObject.Find("Health"));
	}

	[Fact]
	public void EachClearedWaveShowsTheBannerAndOpensTheNextFiveSecondsLater()
	{
		Open(2);
		for (int wave = 1; wave < 5; wave++)
		{
			// Wave n is zombieCollection[n - 1], cleared once none of its capsule colliders is
			// enabled, since a kill disables the collider.
			while (Fire.zombieCollection[wave - 1].GetComponentsInChildren(typeof(CapsuleCollider)).Any(c => ((Collider)c).enabled))
				Shoot();
			// 2.1 s passes the 2 s a fallen zombie takes to go; the banner then shows while the
			// next wave stays inactive for 5 s.
			Frames(2.1f);
			Assert.NotNull(Drawn("DrawTexture", "texNextLevel"));
			Assert.False(Fire.zombieCollection[wave].activeSelf);
			Frames(5);
			Assert.True(Fire.zombieCollection[wave].activeSelf);
			Assert.Equal(wave, Fire.zombieCollectionActive);
			Assert.Null(Drawn("DrawTexture", "texNextLevel"));
		}
	}

	[Fact]
	public void PauseTurnsTheControlsOffAndResumesRestartsOrGoesToTheMenu()
	{
		Open(2);
		Escape();
		Assert.NotNull(Drawn("Label", "Paused"));
		Assert.Equal(0, AudioListener.volume);
		Assert.False(Fire.fpcScript.enabled);
		Assert.False(Fire.JoystickBG.activeSelf || Fire.JoystickGameObj.activeSelf || Fire.touchPad.activeSelf);
		Click("resume");
		Assert.False(PlayerFire.isPause);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Fire.fpcScript.enabled && Fire.JoystickGameObj.activeSelf);
		Click("pause");
		Assert.True(PlayerFire.isPause);
		Click("restart");
		Assert.Contains("LoadLevel 2", Host.Log);
		Host.Frame();
		Click("pause");
		Click("menu");
		Assert.Contains("LoadLevel 1", Host.Log);
	}

	[Fact]
	public void SoundOnDrivesTheVolumeAndTheAmbientSoundsOnTheirTimers()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Open(2);
		Assert.Equal(0, AudioListener.volume);
		Frames(9.1f);
		Assert.DoesNotContain(Host.Log, e => e == "sound birds" || e == "sound thunder" || e == "sound wind");
		PlayerPrefs.SetString("SoundOn", "True");
		Host.Frame();
		Assert.Equal(1, AudioListener.volume);
		// With sound on, 12.2 s (366 frames) brings birds, wind and thunder once each, in that
		// order.
		Frames(12.2f);
		Assert.Equal(new[] { "sound birds", "sound wind", "sound thunder" }, Host.Log.Where(e => e != "sound TTFire"));
	}

	[Fact]
	public void SelectedGunOneShowsTheGunAndSetsTheWeapon()
	{
		Open(2);
		Assert.False(Gun.activeSelf);
		PlayerPrefs.SetInt("SelectedGun", 1);
		// Reopening without the per-test reset keeps the SelectedGun pref, so the level now starts
		// with gun 1.
		Open(2);
		Assert.True(Gun.activeSelf);
		Assert.Equal(1, Fire.SPlayerProperties.SPlayerRotation.SelWeapon);
	}

	[Fact]
	public void TheStickWalksAndBreathesButNotWhilePausedAndOnWP8TheAxesBreathe()
	{
		Open(2);
		Animation breath = GameObject.Find("BreathAnim").animation;
		Transform player = GameObject.Find("Player").transform;
		Stick(144, 216, 1);
		// One second of stick at 144, 216 walks 5 m along +z and plays BreathSimple at speed 4;
		// two frames without a touch switch it to IdleBreath.
		Assert.Equal(5, player.position.z, 3);
		Assert.True(breath.IsPlaying("BreathSimple"));
		Assert.Equal(4, breath["BreathSimple"].speed);
		Host.Frame();
		Host.Frame();
		Assert.True(breath.IsPlaying("IdleBreath"));
		Escape();
		Stick(144, 216, 1);
		Assert.Equal(5, player.position.z, 3);
		// The second Escape resumes, and on WP8 the Vertical axis alone restarts BreathSimple.
		Host.SetPlatform(RuntimePlatform.WP8Player);
		Escape();
		Host.SetAxis("Vertical", 1);
		Host.Frame();
		Host.Frame();
		Assert.True(breath.IsPlaying("BreathSimple"));
	}

	// Killing the first zombie scores 10; the second, 12 m ahead, is in reach from 11 m.
	[Theory]
	[InlineData(100, 100, "restart", "LoadLevel 2")]
	[InlineData(0, 10, "menu", "LoadLevel 1")]
	public void AZombieInReachWearsHealthDownToGameOver(int storedBest, int best, string button, string load)
	{
		PlayerPrefs.SetInt("bestScore", storedBest);
		Open(2);
		Shoot();
		Shoot();
		// At 5 m per second, 2.2 s is 11 m; health must then be partly worn but above 0.
		Stick(144, 216, 2.2f);
		Assert.InRange(PlayerProperties.playerHealth, 1, 999);
		// The clock bar's width follows health: at 500 it is 0.5 × 239 / 1.23 ≈ 97.15 px.
		Assert.Equal(PlayerProperties.playerHealth / 1000 * 239 / 1.23f, Drawn("DrawTexture", "clockFG").rect.width, 3);
		Frames(10);
		Assert.False(Fire.fpcScript.enabled || Fire.JoystickBG.activeSelf || Fire.JoystickGameObj.activeSelf || Fire.touchPad.activeSelf);
		Assert.Single(Host.Log, "ads interstitial requested");
		// The stored best stays at 100 when it beats the 10 just scored, and rises from 0 to 10
		// otherwise.
		Assert.Equal(best, PlayerPrefs.GetInt("bestScore"));
		Assert.NotNull(Drawn("Label", "Game Over"));
		Click(button);
		Assert.Contains(load, Host.Log);
	}
}
