/*
 * Plays each of the three player-fire scripts through Play's helpers and checks the HUD it draws,
 * the lines the engine reports and the values of static and instance fields. Every test begins
 * with Play.Start, which resets the scripts' shared static flags and the engine, and then drives
 * the scene with command strings; Shoot aims at a named object and fires one round a shot. Results
 * are read back through Drew, which matches the start of a HUD entry, Said, which matches a whole
 * reported line, and Field, which reads a public field of the scene's script by reflection. The
 * rows of each theory give the expectations where the scripts differ, such as magazine sizes,
 * reserves and click positions.
 */
using UnityEngine;
using Xunit;
using static Play;

// One test a job of shared/jobs.md, for each script that has it, played with a player's commands.
public class JobTests
{
    [Theory]
    [InlineData("PlayerFire", "False", 0f)]
    [InlineData("PlayerFire", "yes", 1f)]
    [InlineData("PlayerFire1", "False", 0f)]
    [InlineData("PlayerFire1", "yes", 1f)]
    [InlineData("PlayerFire2", "False", 0f)]
    [InlineData("PlayerFire2", "yes", 1f)]
    public void StartingALevelLoadsTheHudAtFullHealthWithTheSoundSetting(string script, string soundOn, float volume)
    {
        var scene = Start(script);
        // Written after Start, so it lands in this test's own temporary prefs file before the
        // first frame reads it.
        PlayerPrefs.SetString("SoundOn", soundOn);
        // Health is zeroed before the first frame, so the 1000 checked below can only have been
        // set during that frame.
        PlayerProperties.playerHealth = 0;
        scene.Run("frames 1");
        Assert.Equal(1000, PlayerProperties.playerHealth);
        Assert.Equal(64f, scene.Field<float>("clockFGMaxWidth"));
        Assert.Equal(volume, AudioListener.volume);
        // Any value other than "False", such as "yes", is expected to be stored back as "True"
        // with the volume at 1.
        Assert.Equal(soundOn == "False" ? "False" : "True", PlayerPrefs.GetString("SoundOn"));
    }

    [Theory]
    [InlineData("PlayerFire", "8 / 8", "30 / 90")]
    [InlineData("PlayerFire1", "12 / 12", "30 / 90")]
    [InlineData("PlayerFire2", "12 / 12", "30 / 240")]
    public void TheHudShowsScoresHealthAmmoButtonsAndOverlays(string script, string rockets, string rounds)
    {
        var scene = Start(script);
        scene.Run("frames 1");
        foreach (var item in new[] { "texture targetPointer", "texture clockFG", "texture clockBG", "texture texFire", "button texSnipper",
            "button texDifGun", "button texSecGun", "button texRL", "button texPause", "label \"8 / \u221E\"", $"label \"{rockets}\"", $"label \"{rounds}\"" })
            Assert.True(Drew(item), item);
        // PlayerFire2 is expected to draw neither the score nor the best label, while the other
        // two must draw both.
        Assert.Equal(script != "PlayerFire2", Drew("label \"Score : 0\"") && Drew("label \"Best   : 0\""));
        // Setting the static flag directly is enough for the blood texture to be drawn on the next
        // frame; Start clears it again for the next test.
        MIniTanksBulletCollision.isDrawBloodTexture = true;
        scene.Run("frames 1");
        Assert.True(Drew("texture bloodTex"));
        SniperEnemyAI.enemiesStop = true;
        scene.Run("frames 1");
        // texPause was drawn earlier in this test, so this check holds only if the HUD keeps the
        // latest frame's entries rather than every entry since Start.
        Assert.False(Drew("button texPause"));
        Assert.False(Object("JoystickBG").activeSelf);
    }

    [Theory]
    [InlineData("PlayerFire", "29 / 90")]
    [InlineData("PlayerFire1", "29 / 90")]
    [InlineData("PlayerFire2", "29 / 240")]
    public void TheMachineGunSpendsARoundAShotOnWhatTheCrosshairIsOn(string script, string rounds)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Gun);
        // One round is spent on the metal target: 30 / 90 becomes 29 / 90, or 30 / 240 becomes 29
        // / 240 for PlayerFire2.
        scene.Shoot("Metal");
        Assert.True(Drew($"label \"{rounds}\""));
        Assert.True(Said("animation: GunMachine Fire"));
        Assert.True(Said("created: metalEffect(Clone)"));
        Assert.True(Said("sound: metalSound"));
    }

    [Theory]
    [InlineData("PlayerFire")]
    [InlineData("PlayerFire1")]
    [InlineData("PlayerFire2")]
    public void ThePistolFiresEightRoundsThenReloads(string script)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Pistol);
        scene.Shoot("Concrete");
        Assert.True(Drew("label \"7 / \u221E\""));
        Assert.True(Said("created: concreteEffect(Clone)"));
        // One shot leaves 7 of 8, and seven more empty the magazine, which must start the TTReload
        // clip and bring the label back to 8.
        scene.Shoot("Concrete", 7);
        Assert.True(Said("animation: GunTT TTReload"));
        Assert.True(Drew("label \"8 / \u221E\""));
    }

    [Theory]
    [InlineData("PlayerFire", "7 / 8")]
    [InlineData("PlayerFire1", "11 / 12")]
    [InlineData("PlayerFire2", "11 / 12")]
    public void TheRocketLauncherLaunchesAndPushesARocket(string script, string rockets)
    {
        var scene = Start(script);
        // "key Z 1" fires once and the extra frame lets the launch be reported; the magazine drops
        // by one, 8 to 7 for PlayerFire and 12 to 11 for the other two.
        scene.Commands("frames 1", Rockets, "key Z 1", "frames 1");
        Assert.True(Said("created: rlRocket(Clone)"));
        // The force line carries the vector after the name, so only its start can be matched.
        Assert.Contains(EngineHost.Lines, l => l.StartsWith("force: rlRocket(Clone) "));
        Assert.True(Drew($"label \"{rockets}\""));
    }

    [Theory]
    [InlineData("PlayerFire", "MG_Die_on_back")]
    [InlineData("PlayerFire1", "MG_Die_on_back")]
    [InlineData("PlayerFire2", "MG_Die_on_back")]
    public void TwoBulletsKillAnEnemyAndASniperLeavesARagdoll(string script, string clip)
    {
        var scene = Start(script);
        // Seeds the generator again after Start's seed so that any random draw during the kill
        // repeats from run to run; all three rows expect the same clip.
        UnityEngine.Random.InitState(0);
        scene.Commands("frames 1", Gun);
        scene.Shoot("StaticEnemyGun1");
        var enemy = Object("StaticEnemyGun1").GetComponent<Collider>();
        // One bullet must leave the collider enabled; the second disables it, which these tests
        // take as the sign of a kill.
        Assert.True(enemy.enabled);
        scene.Shoot("StaticEnemyGun1");
        Assert.False(enemy.enabled);
        Assert.True(Said("animation: StaticEnemyGun1 " + clip));
        // The score of 10 for one kill is drawn only by PlayerFire and PlayerFire1.
        Assert.Equal(script != "PlayerFire2", Drew("label \"Score : 10\""));
        // Three seconds of game time must pass before the dead enemy is reported destroyed.
        scene.Run("wait 3");
        Assert.True(Said("destroyed: StaticEnemyGun1"));
        scene.Shoot("SniperEnemy1", 2);
        Assert.True(Said("destroyed: SniperEnemy1"));
        Assert.True(Said("created: enemyRegdollPrefab(Clone)"));
    }

    [Theory]
    [InlineData("PlayerFire")]
    [InlineData("PlayerFire1")]
    [InlineData("PlayerFire2")]
    public void SurfacesShowTheirEffectsAndAPickUpRestoresHealth(string script)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Gun);
        scene.Shoot("TankBody");
        scene.Shoot("Dirt");
        Assert.True(Said("created: metalEffect(Clone)"));
        Assert.True(Said("created: dirtEffect(Clone)"));
        // Health is lowered first so the pick-up has something to restore; Assert.Equal compares
        // the floats exactly, so the result must be 999.9999 and not 1000.
        PlayerProperties.playerHealth = 200;
        scene.Shoot("Health");
        Assert.Equal(999.9999f, PlayerProperties.playerHealth);
        // The pick-up is expected to be hidden, not destroyed.
        Assert.True(Said("hidden: Health"));
    }

    [Theory]
    [InlineData("PlayerFire", "TankBody", "destroyed: TankBody")]
    [InlineData("PlayerFire1", "factory_explode", "shown: Destroy_Factory")]
    [InlineData("PlayerFire1", "car", "shown: destroyed_mrap_cougar4x4_veh")]
    [InlineData("PlayerFire1", "car1", "shown: destroyed_mrap_cougar4x4_veh1")]
    [InlineData("PlayerFire1", "truck", "shown: destroyed_3ds_file")]
    [InlineData("PlayerFire1", "truck1", "shown: destroyed_3ds_file1")]
    [InlineData("PlayerFire1", "f16first", "shown: destroyed_f16a")]
    [InlineData("PlayerFire1", "f16second", "shown: destroyed_f16b")]
    [InlineData("PlayerFire1", "f16third", "shown: destroyed_f16c")]
    [InlineData("PlayerFire1", "f16fourth", "shown: destroyed_f16d")]
    [InlineData("PlayerFire1", "Untagged", "created: carExplosion(Clone)")]
    [InlineData("PlayerFire2", "Dirt", "created: carExplosion(Clone)")]
    public void ARocketDestroysItsTarget(string script, string target, string line)
    {
        var scene = Start(script);
        // The ten seconds of wait give the rocket time to arrive; the rows show each script's
        // reaction: PlayerFire destroys TankBody, PlayerFire1 shows a destroyed counterpart for
        // each named target and an explosion for an untagged one, and PlayerFire2 makes an
        // explosion on Dirt.
        scene.Commands("frames 1", Rockets, "aim " + target, "key Z 1", "wait 10.1");
        Assert.True(Said(line));
    }

    [Theory]
    [InlineData("PlayerFire", "click 1220 330")]
    [InlineData("PlayerFire1", "click 1220 330")]
    [InlineData("PlayerFire2", "click 1200 450")]
    public void TheButtonsSwitchWeaponsAndTheScope(string script, string scope)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Rockets, Pistol);
        // Said searches every line kept so far, not only the latest frame's, so showing the
        // launcher before the pistol still counts.
        Assert.True(Said("shown: RL"));
        Assert.True(Object("GunTT").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedGun"));
        // The scope button sits at (1220, 330) for the first two scripts and at (1200, 450) for
        // PlayerFire2; one click must narrow the field of view to 10 and draw the scope, and a
        // second must set 40.
        scene.Commands(Gun, scope);
        Assert.True(Object("GunMachine").activeSelf);
        Assert.Equal(10, scene.Script.GetComponent<Camera>().fieldOfView);
        Assert.True(Drew("texture snipper"));
        scene.Run(scope);
        Assert.Equal(40, scene.Script.GetComponent<Camera>().fieldOfView);
    }

    [Theory]
    [InlineData("PlayerFire", 350, 1)]
    [InlineData("PlayerFire1", 350, 0)]
    [InlineData("PlayerFire2", 400, 0)]
    public void PauseResumeRestartAndMenu(string script, int y, int menu)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Pause, "frames 1");
        Assert.Equal(0, AudioListener.volume);
        Assert.False(scene.Script.GetComponent<FirstPersonControl>().enabled);
        // Only PlayerFire2 is expected to stop time while paused; the other two keep the scale at
        // 1.
        Assert.Equal(script == "PlayerFire2" ? 0 : 1, Time.timeScale);
        // The pause menu's buttons share one row, at y 350, or 400 for PlayerFire2: x 300 resumes,
        // x 600 restarts and x 900 leaves.
        scene.Commands($"click 300 {y}", "frames 1");
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Time.timeScale);
        Assert.True(scene.Script.GetComponent<FirstPersonControl>().enabled);
        var before = scene.Script;
        scene.Commands("key Escape", "frames 1", $"click 600 {y}");
        // A restart is detected as a new script instance, not through any field value.
        Assert.NotSame(before, scene.Script);
        // Commands turns false once play has ended on another level; the level asked for is 1 for
        // PlayerFire and 0 for the other two.
        Assert.False(scene.Commands("key Escape", "frames 1", $"click 900 {y}"));
        Assert.Equal(menu, EngineHost.LevelRequested);
    }

    [Theory]
    [InlineData("PlayerFire", 350, 1)]
    [InlineData("PlayerFire1", 350, 0)]
    [InlineData("PlayerFire2", 400, 0)]
    public void GameOverSavesTheBestScoreAndOffersRetryAndMenu(string script, int y, int menu)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Gun);
        // Two shots kill one enemy for a score of 10, which is expected to be saved as the best
        // score except under PlayerFire2, where 0 is expected.
        scene.Shoot("StaticEnemyGun1", 2);
        scene.Commands("send GameEndWrongly", "frames 1");
        Assert.False(scene.Script.GetComponent<FirstPersonControl>().enabled);
        Assert.True(Drew("texture GameOver"));
        Assert.Equal(script == "PlayerFire2" ? 0 : 10, PlayerPrefs.GetInt("bestScore"));
        // x 400 on the same row retries and must restore full health, while x 800 leaves for the
        // menu.
        scene.Commands($"click 400 {y}", "frames 1");
        Assert.Equal(1000, PlayerProperties.playerHealth);
        Assert.False(scene.Commands("send GameEndWrongly", "frames 1", $"click 800 {y}"));
        Assert.Equal(menu, EngineHost.LevelRequested);
    }

    [Fact]
    public void EachLevelClearedReleasesTheNextUntilTheGameEnds()
    {
        var scene = Start("PlayerFire");
        scene.Run("frames 1");
        // Two of each of five enemy kinds, two shots each: ten kills in all.
        foreach (var tag in new[] { "StaticEnemyRifle", "StaticEnemyGun", "PatrolEnemy", "SniperLyingEnemy", "SniperEnemy" })
            for (int i = 1; i <= 2; i++)
                scene.Shoot(tag + i, 2);
        scene.Run("wait 4");
        Assert.True(Said("sound: explosionSound"));
        Assert.True(Drew("texture texNextLevel"));
        scene.Run("wait 5");
        // level1 must not be shown 9 seconds after the last kill but must be by 14, so the next
        // level is released somewhere in that window.
        Assert.False(Said("shown: level1"));
        scene.Run("wait 5");
        // In each of the three levels two zombies die 4.5 seconds apart and 15 more seconds must
        // release the next one, ending with level4 and the printed end message.
        for (int level = 1; level <= 3; level++)
        {
            Assert.True(Said("shown: level" + level));
            Assert.True(Said("destroyed: wall" + level));
            Assert.True(Said("shown: brokenWall" + level));
            scene.Shoot("Zombie" + level + "_1", 2);
            scene.Run("wait 4.5");
            scene.Shoot("Zombie" + level + "_2", 2);
            scene.Run("wait 15");
        }
        Assert.True(Said("shown: level4"));
        Assert.True(Said("print: Game End!"));
    }

    [Theory]
    [InlineData("PlayerFire1", "Heli_Enemy", "Heli2_Enemy")]
    [InlineData("PlayerFire2", "heli_enemy123", "heli_enemy456")]
    public void TheSecondHelicopterComesAfterTheFirstIsShotDown(string script, string first, string second)
    {
        var scene = Start(script);
        scene.Commands("frames 1", Rockets);
        // The first helicopter stays hidden until a frame passes after the move command with 90 as
        // its third value.
        Assert.False(Object("Heli_1").activeSelf);
        scene.Commands("move 0 0 90", "frames 1", "move 0 0 0");
        Assert.True(Object("Heli_1").activeSelf);
        // One rocket and 1.1 seconds must hide the first helicopter, create the explosion and show
        // the second, which then falls to one rocket within a single frame.
        scene.Commands("aim " + first, "key Z 1", "wait 1.1");
        Assert.True(Said("hidden: " + first));
        Assert.True(Said("created: HeliExplosion(Clone)"));
        Assert.True(Object("Heli_2").activeSelf);
        scene.Commands("aim " + second, "key Z 1", "frames 1");
        Assert.True(Said("hidden: " + second));
    }

    [Fact]
    public void PlayerFire2ShowsParticlesBannersAndBlasts()
    {
        var scene = Start("PlayerFire2");
        scene.Commands("frames 1", "move 0 0 -90", "frames 1");
        Assert.True(Said("hidden: particlesstopsystem"));
        ((PlayerFire2)scene.Script).blast1 = ((PlayerFire2)scene.Script).savehostage1 = true;
        scene.Commands("frames 1", "send Blasta", "send Blastab", "send Blastabc", "send Blastabcd");
        Assert.True(Drew("texture blastpicture"));
        Assert.True(Drew("texture saveyourhostage"));
        foreach (var made in new[] { "Blast", "Truck1", "Truck2", "Truck3", "Blastaa", "Blastabb", "Blastabcc" })
            Assert.True(Said($"created: {made}(Clone)"), made);
    }

    [Theory]
    [InlineData("PlayerFire")]
    [InlineData("PlayerFire1")]
    [InlineData("PlayerFire2")]
    public void AmbientTimersRepeatAndBuildingFireBurnsWhatWasHit(string script)
    {
        var scene = Start(script);
        // After 20.1 seconds all three ambient flags must be set; clearing them by reflection and
        // waiting 20 more checks that the timers fire again rather than once.
        scene.Run("wait 20.1");
        Assert.True(scene.Field<bool>("isPlayBirdsAudio") && scene.Field<bool>("isPlayCrowAudio") && scene.Field<bool>("isPlayWindCrossingAudio"));
        foreach (var flag in new[] { "isPlayBirdsAudio", "isPlayCrowAudio", "isPlayWindCrossingAudio" })
            scene.Script.GetType().GetField(flag).SetValue(scene.Script, false);
        scene.Run("wait 20");
        Assert.True(scene.Field<bool>("isPlayBirdsAudio") && scene.Field<bool>("isPlayCrowAudio") && scene.Field<bool>("isPlayWindCrossingAudio"));
        scene.Commands(Gun);
        scene.Shoot("Building");
        // The building is shot first, and BuildingFire must then create both the smoke and the
        // fire prefab.
        scene.Run("send BuildingFire");
        Assert.True(Said("created: prefabBuildingSmoke(Clone)"));
        Assert.True(Said("created: prefabBuildingFire(Clone)"));
    }
}
