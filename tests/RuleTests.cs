/*
 * Checks rules of the three player-fire scripts that the job tests rest on: that hits, ammunition
 * and health are counted per enemy and per weapon, that the sound setting and best score survive a
 * pause or retry, and that misses and empty weapons have no other effects. Each test starts a
 * fresh scene through Play.Start, drives it with command strings and reads back reported lines,
 * HUD entries, fields and objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

// The rules the jobs rest on, and the harmless mistakes the scripts check for.
public class RuleTests
{
    [Theory]
    [InlineData("PlayerFire")]
    [InlineData("PlayerFire1")]
    [InlineData("PlayerFire2")]
    public void EachEnemyCountsItsOwnHitsSoABulletOnAnotherDoesNotKill(string script)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Gun);
        scene.Shoot("StaticEnemyGun1");
        // A hit on StaticEnemyGun2 between the two hits on StaticEnemyGun1 must kill neither: each
        // enemy needs two hits of its own.
        scene.Shoot("StaticEnemyGun2");
        Assert.True(Object("StaticEnemyGun2").GetComponent<Collider>().enabled);
        scene.Shoot("StaticEnemyGun1");
        Assert.False(Object("StaticEnemyGun1").GetComponent<Collider>().enabled);
        Assert.True(Object("StaticEnemyGun2").GetComponent<Collider>().enabled);
    }

    [Theory]
    [InlineData("PlayerFire1", "PatrolEnemy1")]
    [InlineData("PlayerFire1", "SniperEnemy1")]
    [InlineData("PlayerFire2", "PatrolEnemy1")]
    public void ARocketKillsAtOnceEvenAfterABulletHitAndEnemiesStayMortal(string script, string target)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Gun);
        scene.Shoot(target);
        var collider = Object(target).GetComponent<Collider>();
        // After one bullet, the rocket must disable the collider at once, with no wait before the
        // check.
        scene.Commands(Rockets, "aim " + target, "key Z 1");
        Assert.False(collider.enabled);
        scene.Commands("wait 1.1", Gun);
        // After that rocket kill, another enemy must still die to two bullets.
        scene.Shoot("StaticEnemyGun1", 2);
        Assert.False(Object("StaticEnemyGun1").GetComponent<Collider>().enabled);
    }

    [Theory]
    [InlineData("PlayerFire", "StaticEnemyRifle1", false)]
    [InlineData("PlayerFire1", "StaticEnemyRifle1", false)]
    [InlineData("PlayerFire1", "PatrolEnemy1", true)]
    [InlineData("PlayerFire2", "PatrolEnemy1", true)]
    public void TheDeathClipThatPlaysIsTheOneSlowed(string script, string target, bool rocket)
    {
        var scene = Start(script);
        scene.Commands("frames 1", rocket ? Rockets : Gun);
        scene.Shoot(target, rocket ? 1 : 2);
        Assert.True(Said($"animation: {target} Daying_on_belt"));
        // The slowed speed of 0.4 is checked on the same clip that was reported playing, after two
        // bullets or one rocket.
        Assert.Equal(0.4f, Object(target).GetComponent<Animation>()["Daying_on_belt"].speed);
    }

    [Theory]
    [InlineData("PlayerFire", "click 1220 330", "30 / 60")]
    [InlineData("PlayerFire1", "click 1220 330", "30 / 60")]
    [InlineData("PlayerFire2", "click 1200 450", "30 / 210")]
    public void AReloadTakesThirtyFromTheReserveAndLocksTheScopeAndTheSwitch(string script, string scope, string rounds)
    {
        var scene = Start(script);
        // Holding fire for 180 empties the 30-round magazine and reloads, taking 30 from the
        // reserve: 90 becomes 60, or 240 becomes 210.
        scene.Commands("frames 1", Gun, "key Z 180");
        Assert.True(Said("animation: GunMachine Reload"));
        Assert.True(Drew($"label \"{rounds}\""));
        // During the reload, the scope click must not set the field of view to 10 and the pistol
        // click must not switch guns.
        scene.Commands(scope, Pistol);
        Assert.False(Said("fov: 10"));
        Assert.False(Object("GunTT").activeSelf);
        // After 4.1 seconds the reload is over and both must work again.
        scene.Commands("wait 4.1", Gun, scope);
        Assert.True(Object("GunMachine").activeSelf);
        Assert.True(Said("fov: 10"));
    }

    [Theory]
    [InlineData("PlayerFire", 350)]
    [InlineData("PlayerFire1", 350)]
    [InlineData("PlayerFire2", 400)]
    public void WithTheSoundOffResumingAfterAPauseKeepsItOff(string script, int y)
    {
        var scene = Start(script);
        PlayerPrefs.SetString("SoundOn", "False");
        // Resuming must clear every isPause flag yet leave the volume at 0, because the sound was
        // turned off in prefs.
        scene.Commands("frames 1", Pause, "frames 1", $"click 300 {y}", "frames 1");
        Assert.False(PlayerFire.isPause || PlayerFire1.isPause || PlayerFire2.isPause);
        Assert.Equal(0, AudioListener.volume);
    }

    [Theory]
    [InlineData("PlayerFire", 8, "0 / 8")]
    [InlineData("PlayerFire1", 12, "0 / 12")]
    [InlineData("PlayerFire2", 12, "0 / 12")]
    public void WithNoRocketsLeftTheLauncherClicksEmptyAndStaysHidden(string script, int rockets, string counter)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Rockets);
        // Each rocket gets 1.1 seconds; only the press after the magazine is spent may play the
        // empty sound, and exactly as many rockets are created as the magazine holds, for example
        // 8 for PlayerFire.
        for (int i = 0; i < rockets; i++)
            scene.Commands("key Z 1", "wait 1.1");
        Assert.False(Said("sound: EmptyBurstSound"));
        scene.Commands("key Z 1", "frames 1");
        Assert.True(Said("sound: EmptyBurstSound"));
        Assert.Equal(rockets, EngineHost.Lines.Count(l => l == "created: rlRocket(Clone)"));
        Assert.True(Drew($"label \"{counter}\""));
        Assert.False(Object("rlRocket").activeSelf);
    }

    [Theory]
    [InlineData("PlayerFire")]
    [InlineData("PlayerFire1")]
    [InlineData("PlayerFire2")]
    public void AfterAPickUpTheHealthBarReadsTheLiveHealth(string script)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Gun);
        // Width reads the third comma-separated field of the last clockFG entry; at health 500 it
        // must be half the full width, give or take one.
        float full = Width("clockFG");
        PlayerProperties.playerHealth = 500;
        scene.Run("frames 1");
        Assert.InRange(Width("clockFG"), full / 2 - 1, full / 2 + 1);
        scene.Shoot("Health");
        Assert.Equal(full, Width("clockFG"));
    }

    [Theory]
    [InlineData("PlayerFire")]
    [InlineData("PlayerFire1")]
    [InlineData("PlayerFire2")]
    public void TheFireZoneIsMeasuredFromTheBottomOfTheScreen(string script)
    {
        var scene = Start(script);
        // A hold at y 150 must not fire over six frames while one at y 560 does, which places the
        // fire zone by its distance from the screen's bottom.
        scene.Commands("frames 1", Gun, "hold 1180 150 1", "frames 6");
        Assert.False(Said("animation: GunMachine Fire"));
        scene.Run("hold 1180 560 1");
        Assert.True(Said("animation: GunMachine Fire"));
    }

    [Theory]
    [InlineData("PlayerFire", "29 / 90")]
    [InlineData("PlayerFire1", "29 / 90")]
    [InlineData("PlayerFire2", "29 / 240")]
    public void AShotThatHitsNothingSpendsItsRoundAndDoesNothingElse(string script, string rounds)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Gun, "key Z 1", "frames 1");
        Assert.True(Drew($"label \"{rounds}\""));
        // hit is read by reflection; its null collider shows the raycast found nothing, and the
        // absence of any created line shows no effect was made.
        Assert.Null(scene.Field<RaycastHit>("hit").collider);
        Assert.DoesNotContain(EngineHost.Lines, l => l.StartsWith("created:"));
    }

    [Theory]
    [InlineData("PlayerFire", 3)]
    [InlineData("PlayerFire1", 3)]
    [InlineData("PlayerFire2", 8)]
    public void WithTheMagazineAndTheReserveEmptyTheGunStopsFiring(string script, int reloads)
    {
        var scene = Start(script);
        // Holding fire for 3500 empties everything: 90 / 30 gives 3 reloads, and PlayerFire2's
        // reserve of 240 gives 8; twenty more presses must add no fire clip.
        scene.Commands("frames 1", Gun, "key Z 3500");
        Assert.True(Drew("label \"0 / 0\""));
        Assert.Equal(reloads, EngineHost.Lines.Count(l => l == "animation: GunMachine Reload"));
        int shots = EngineHost.Lines.Count(l => l == "animation: GunMachine Fire");
        scene.Run("key Z 20");
        Assert.Equal(shots, EngineHost.Lines.Count(l => l == "animation: GunMachine Fire"));
    }

    [Theory]
    [InlineData("PlayerFire")]
    [InlineData("PlayerFire1")]
    public void ALowerScoreAfterARetryKeepsTheSavedBest(string script)
    {
        var scene = Start(script);
        // A saved best of 50 must survive a game over at a score of 10 and be drawn after the
        // retry at (400, 350); PlayerFire2 has no row, since it draws no score labels.
        PlayerPrefs.SetInt("bestScore", 50);
        scene.Commands("frames 1", Gun);
        scene.Shoot("StaticEnemyGun1", 2);
        scene.Commands("send GameEndWrongly", "frames 1");
        Assert.Equal(50, PlayerPrefs.GetInt("bestScore"));
        scene.Commands("click 400 350", "frames 1");
        Assert.True(Drew("label \"Best   : 50\""));
    }
}
