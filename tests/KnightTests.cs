/*
 * Tests the game scene's knight through the stub host: walking, jumping and attacking, the HUD and
 * sign texts, the coin gates, the doors, the death ghost, the test keys, the hazards and the death
 * screen. Each test loads Game, drives it with Input, Host.Frame, contacts and direct writes to
 * the Player fields, and reads the fields, positions and texts back. No physics runs, so every
 * contact is delivered by hand. Extra zones and targets are built inside the tests, as Scenes
 * would build them.
 */
using UnityEngine;
using Xunit;

public class KnightTests : Play
{
    [Fact]
    public void KnightWalksJumpsAttacksAndTheHudAndCameraFollow()
    {
        Load("Game");
        Input.SetAxis("Horizontal", -1f);
        Frames(3, 0.1f);
        // Three 0.1 s frames at axis -1 give -0.06, as in the cut-scene, and the camera follows
        // the knight's x exactly.
        Assert.Equal(-0.06f, knight.transform.position.x, 4);
        Assert.True(knight.GetComponent<SpriteRenderer>().flipX);
        Assert.Equal(knight.transform.position.x, GameObject.Find("Main Camera").transform.position.x);
        Input.SetAxis("Horizontal", 0f);

        Input.Press(KeyCode.Mouse0);
        Host.Frame();
        Assert.True(player.attack);
        Input.Release(KeyCode.Mouse0);
        Host.Frame();
        Assert.False(player.attack);

        var ground = Scenes.Make("Ground", "Ground");
        Input.Press(KeyCode.Space);
        Host.Collide("Stay", knight, ground);
        Host.Frame(0.1f);
        // A grounded jump in a 0.1 s frame lifts the knight to y 1.5; with ladder set, the next
        // jump reaches 4.5, and the camera follows y as well.
        Assert.Equal(1.5f, knight.transform.position.y, 4);
        player.ladder = true;
        Host.Collide("Stay", knight, ground);
        Host.Frame(0.1f);
        Assert.Equal(4.5f, knight.transform.position.y, 4);
        Assert.Equal(4.5f, GameObject.Find("Main Camera").transform.position.y, 4);

        // The fields are written directly, and the next frame rewrites the HUD from them.
        player.score = 7;
        (player.totalScore, player.totalLostSouls) = (4, 1);
        player.timer = 2.5f;
        Host.Frame();
        Assert.Equal("Health = 3", player.HealthText.text);
        Assert.Equal("Coins = 7", player.scoreText.text);
        // A timer of 2.5 is shown as 2.
        Assert.Equal("2 = Yee Time", player.YeeText.text);
        // Each sign shows coins plus five per lost soul against its gate: 4 + 5 x 1 = 9, over 16,
        // 38 and 52.
        Assert.Equal(("9/16 Coins", "9/38 Coins", "9/52 Coins"), (player.level1.text, player.level2.text, player.level3.text));
    }

    [Fact]
    public void GatesOpenAtSixteenThirtyEightAndFiftyTwo()
    {
        Load("Game");
        // A gate opens when coins plus five per lost soul reach its threshold: 5 + 2 x 5 = 15
        // keeps block1, 6 + 10 = 16 opens it, 28 + 10 = 38 opens block2 and 42 + 10 = 52 opens
        // block3.
        player.totalScore = 5;
        player.totalLostSouls = 2;
        Host.Frame();
        Assert.True(player.block1 != null);
        player.totalScore = 6;
        Host.Frame();
        // A destroyed block compares equal to null under the stub's Object rule.
        Assert.True(player.block1 == null);
        Assert.True(player.block2 != null);
        player.totalScore = 28;
        Host.Frame();
        Assert.True(player.block2 == null);
        Assert.True(player.block3 != null);
        player.totalScore = 42;
        Host.Frame();
        Assert.True(player.block3 == null);
    }

    [Fact]
    public void DoorsMoveTheKnightAndSwitchLevelAndMusic()
    {
        Load("Game");
        var door = GameObject.FindGameObjectWithTag("Level 1");
        var music = GameObject.Find("Main Camera").GetComponent<AudioSource>();
        var level1 = door.GetComponent<LevelChange>();
        // Before any door is used, the camera plays the main menu clip.
        Assert.Equal(level1.mainmenu, music.clip);
        // block1 is destroyed before the knight touches the door. DoorIgnoresEWhileItsBlockStands
        // destroys it only after the touch, and E then does nothing, so this order matters.
        Object.Destroy(player.block1);
        Touch("Enter", door);
        Key(KeyCode.E);
        // E at the door moves the knight to the door's target at (100, 5), marks him as in a level
        // and starts the Level 1 music.
        Assert.Equal((100f, 5f), (knight.transform.position.x, knight.transform.position.y));
        Assert.True(player.inlevel);
        Assert.False(level1.menu);
        Assert.Equal(level1.level1, music.clip);
        Assert.True(music.isPlaying);

        var exit = Zone<LevelChange>("Level 1 Exit", x: 100f);
        exit.levelchange = Scenes.Make("Hub", x: 30f);
        // One frame lets the new exit zone's script start before the zone is used.
        Host.Frame();
        player.numDeathGhost = 1;
        // Leaving the door first ensures that E acts only on the exit. numDeathGhost is set
        // beforehand so the exit can be seen to reset it to 0.
        Touch("Exit", door);
        Touch("Enter", exit.gameObject);
        Key(KeyCode.E);
        Assert.Equal(30f, knight.transform.position.x);
        Assert.False(player.inlevel);
        Assert.Equal(0, player.numDeathGhost);
        Assert.Equal(level1.mainmenu, music.clip);

        var level2 = Zone<LevelChange>("Level 2 door", "Level 2", 40f);
        level2.levelchange = Scenes.Make("Level 2 start", x: 200f);
        // The Level 2 door works only once block2 is gone, and it plays the same Level 1 clip.
        Object.Destroy(player.block2);
        Host.Frame();
        Touch("Exit", exit.gameObject);
        Touch("Enter", level2.gameObject);
        Key(KeyCode.E);
        Assert.Equal(200f, knight.transform.position.x);
        Assert.True(player.inlevel);
        Assert.Equal(level1.level1, music.clip);

        Touch("Exit", level2.gameObject);
        knight.transform.position = Vector3.zero;
        // With no door touched, E leaves the knight where he stands.
        Key(KeyCode.E);
        Assert.Equal(0f, knight.transform.position.x);
    }

    [Fact]
    public void DoorIgnoresEWhileItsBlockStands()
    {
        Load("Game");
        Touch("Enter", GameObject.FindGameObjectWithTag("Level 1"));
        Object.Destroy(player.block1);
        Key(KeyCode.E);
        // The knight stays at x 0 and is not in a level.
        Assert.Equal(0f, knight.transform.position.x);
        Assert.False(player.inlevel);
    }

    [Fact]
    public void DeathGhostComesAfterTwoMinutesFollowsAndSendsTheKnightBack()
    {
        Load("Game");
        knight.transform.position = new Vector3(10f, 0f);
        player.inlevel = true;
        // Three 61 s frames inside a level pass two minutes and spawn one ghost, a copy of the
        // prefab that Instantiate names with "(Clone)".
        Frames(3, 61f);
        var ghost = GameObject.Find("DeathGhost(Clone)");
        Assert.Equal(1, player.numDeathGhost);
        Host.Frame();
        // The ghost starts moving toward the knight at x 10: after one frame it stands at x 0.1,
        // with its scale x turned to -1.
        Assert.Equal(0.1f, ghost.transform.position.x, 4);
        Assert.Equal(-1f, ghost.transform.localScale.x);

        Host.Trigger("Enter", knight.GetComponent<Collider2D>(), ghost.GetComponent<Collider2D>());
        Assert.Equal(0, player.Health);
        Assert.Equal((-208.4679f, 2.441131f), (knight.transform.position.x, knight.transform.position.y));
        Assert.False(player.inlevel);
        // The ghost is destroyed on contact, so the stored reference now equals null.
        Assert.True(ghost == null);
    }

    [Fact]
    public void OnlyOneDeathGhostAndItGoesWhenTheTimerIsZero()
    {
        Load("Game");
        player.inlevel = true;
        Frames(10, 61f);
        // Host.All counts only objects in the scene, so the prefab is not included and the single
        // entry shows that ten spawn-length frames made just one ghost.
        Assert.Single(Host.All<DeadGhostFollow>());
        player.inlevel = false;
        // Once the knight leaves the level, the timer is zero and the ghost goes on the next
        // frame.
        Host.Frame();
        Assert.Empty(Host.All<DeadGhostFollow>());
    }

    [Fact]
    public void TestKeysGiveCoinsAndHealthAndReturnToTheLevel1Door()
    {
        Load("Game");
        Key(KeyCode.P);
        // P adds 100 to both coin counts and 10 to the starting health of 3.
        Assert.Equal((100, 100, 13), (player.score, player.totalScore, player.Health));
        player.inlevel = true;
        knight.transform.position = new Vector3(100f, 5f);
        Frames(10);
        Key(KeyCode.O);
        Assert.False(player.inlevel);
        Assert.Equal(0f, player.timer);
        // O resets the timer, ends the level and puts the knight exactly on the Level 1 door's
        // position.
        Assert.Equal(GameObject.FindGameObjectWithTag("Level 1").transform.position, knight.transform.position);
    }

    [Fact]
    public void HazardsCostHealthAndSendTheKnightBack()
    {
        Load("Game");
        var barrier = Zone<ResetPlayer>("Level 1 barrier");
        barrier.ResetPos = Scenes.Make("Level 1 reset", x: 50f);
        var pit = Zone<ResetPlayer>("Pit");
        pit.ResetPos = Scenes.Make("Pit reset", x: 60f);
        Touch("Enter", barrier.gameObject);
        // The barrier costs one health and moves the knight to its reset at x 50.
        Assert.Equal((50f, 2), (knight.transform.position.x, player.Health));
        Touch("Enter", pit.gameObject);
        // The pit moves the knight to x 60 but leaves his health at 2.
        Assert.Equal((60f, 2), (knight.transform.position.x, player.Health));

        Touch("Enter", Zone<Collider2D>("Golem punch", "Punch").gameObject);
        Assert.Equal(1, player.Health);
        Touch("Enter", Zone<Collider2D>("Lava", "Lava").gameObject);
        Assert.Equal(0, player.Health);
        // Each of the punch and the lava costs one health, which brings it to 0 here.
        Assert.Equal(15f / 60f, knight.transform.position.y, 4);

        Scenes.Make("Respawn", "Respawn", 70f, 3f);
        Touch("Enter", Zone<RespawnCutScene>("Fall").gameObject);
        // The fall sends the knight to the object tagged Respawn at (70, 3).
        Assert.Equal((70f, 3f), (knight.transform.position.x, knight.transform.position.y));
    }

    [Fact]
    public void DeathShowsTheTotalsStopsTheKnightAndResetRestarts()
    {
        Load("Game");
        player.totalScore = 4;
        player.totalLostSouls = 1;
        player.Health = 0;
        Input.SetAxis("Horizontal", 1f);
        // The axis is held at 1, yet the dead knight stays at x 0.
        Frames(3);
        Assert.True(knight.GetComponent<Animator>().GetBool("Dead"));
        // The HUD canvas is hidden or gone, so Find returns null for it.
        Assert.Null(GameObject.Find("Canvas"));
        Assert.True(player.DeathScene.activeSelf);
        Assert.True(GameObject.Find("Fade").GetComponent<Fade>().FadeIn);
        Assert.Equal(0f, knight.transform.position.x);
        // The totals are readable only because the death screen is now active.
        Assert.Equal("Total Amount of Coins: 4", GameObject.Find("Coins total").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal("Total Amount of Lost Souls: 1", GameObject.Find("Lost Souls total").GetComponent<UnityEngine.UI.Text>().text);

        GameObject.Find("Reset").GetComponent<SceneManager>().Reset();
        // The first frame loads the pending Game scene, and the second runs Start on its new
        // scripts.
        Host.Frame();
        Host.Frame();
        var again = GameObject.Find("Player").GetComponent<Player>();
        // The old Player was destroyed with its scene, so its reference equals null; the new one
        // starts at health 3 with no coins.
        Assert.True(player == null);
        Assert.Equal((3, 0), (again.Health, again.totalScore));
        Assert.NotNull(GameObject.Find("Canvas"));
    }
}
