/*
 * Tests the menu and the cut-scene against the stub host. Each test starts a scene, drives it with
 * Host.Frame, Input and Host.Trigger or Host.Collide, and checks the scripts' fields, the
 * positions and the texts. A scene change is checked only after a frame, because Host loads a
 * pending scene at the end of a frame. Passing a deltaTime to Frame makes time-based values exact
 * enough to assert.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CutSceneTests : Play
{
    [Fact]
    public void MenuButtonsSwapPanelsLoadScenesAndQuit()
    {
        Host.Play("Menu");
        var menu = GameObject.Find("Canvas").GetComponent<SceneManager>();
        menu.Options();
        Assert.True(menu.panel2.activeSelf);
        Assert.False(menu.panel1.activeSelf);
        menu.Back();
        Assert.True(menu.panel1.activeSelf);
        Assert.False(menu.panel2.activeSelf);

        // Each menu button only requests a scene, so every request below is followed by a frame
        // before Host.Scene is read.
        menu.Play();
        Host.Frame();
        Assert.Equal("CutScene", Host.Scene);
        Assert.False(menu.hardmode);
        menu.HardPlay();
        Host.Frame();
        Assert.True(menu.hardmode);
        Assert.Equal("CutScene", Host.Scene);
        menu.Reset();
        Host.Frame();
        Assert.Equal("Game", Host.Scene);

        // Running turns false, so any later Host.Frame returns without running until Host.Play
        // starts afresh.
        menu.Exit();
        Assert.False(Host.Running);
    }

    [Fact]
    public void WindowSizeSetsTheFadeOverlayWidth()
    {
        Host.Play("Menu");
        Host.Frame();
        // After one menu frame, the window has left the stub's default of 1920x1080 full screen.
        Assert.Equal((1360, 768, false), (Screen.width, Screen.height, Screen.fullScreen));

        Load("CutScene");
        // The asserted width equals 2 x 5 x 1360 / 768, a view 10 units high, as the stub camera's
        // default orthographicSize of 5 gives, times the aspect of the window set in the menu.
        Assert.Equal(17.708f, GameObject.Find("Fade").transform.localScale.x, 3);
    }

    [Fact]
    public void StoryStepsToTheVortexAndStaysThere()
    {
        Load("CutScene");
        var story = GameObject.Find("Canvas").GetComponent<StoryText>();
        var text = GameObject.Find("Story").GetComponent<Text>();
        Assert.Equal("One Day, Earl, the Gracious Golden Knight went out on an Adventure", text.text);
        story.ChangeText();
        Host.Frame();
        Assert.Equal("Earl was just walking a little pathway next to his Kingdom", text.text);
        // In the early steps the vortex sprite stays hidden.
        Assert.False(GameObject.Find("vortex").GetComponent<SpriteRenderer>().enabled);

        // Three steps in a single frame still reach step four, so the steps add up without a frame
        // between them.
        for (int step = 2; step <= 4; step++) story.ChangeText();
        Host.Frame();
        Assert.True(story.VortexActice);
        Assert.True(GameObject.Find("vortex").GetComponent<SpriteRenderer>().enabled);
        // A fifth step leaves the story on the vortex line instead of moving past it.
        story.ChangeText();
        Host.Frame();
        Assert.Equal("WHAT THE HECK, WHAT IS HAPPENING!?", text.text);
    }

    [Fact]
    public void VortexGrowsPullsTheKnightAndItsTouchFadesToTheGame()
    {
        Load("CutScene");
        var vortex = GameObject.Find("vortex");
        for (int step = 1; step <= 4; step++) GameObject.Find("Canvas").GetComponent<StoryText>().ChangeText();
        // After the first half-second frame the vortex collider has become a trigger. Three more
        // frames bring the total to two seconds, when the scale x is 1.25.
        Host.Frame(0.5f);
        Assert.True(vortex.GetComponent<CircleCollider2D>().isTrigger);
        Frames(3, 0.5f);
        Assert.Equal(1.25f, vortex.transform.localScale.x);
        float x = knight.transform.position.x;
        Host.Frame();
        // In one 1/60 s frame the knight is pulled 1.25 x 0.05 = 0.0625 along x, scaled by the
        // vortex size.
        Assert.Equal(x + 1.25f * 0.05f, knight.transform.position.x, 4);

        // No physics runs, so the touch is delivered to both the knight and the vortex by hand.
        Host.Trigger("Enter", knight.GetComponent<Collider2D>(), vortex.GetComponent<CircleCollider2D>());
        var fade = GameObject.Find("Fade");
        Host.Frame();
        // The alpha is 0.01 after the first frame. After 99 frames the cut-scene is still loaded;
        // within three more frames the fade has set changeScene and Game has loaded.
        Assert.Equal(0.01f, fade.GetComponent<Image>().color.a, 4);
        Frames(98);
        Assert.Equal("CutScene", Host.Scene);
        Frames(3);
        Assert.True(fade.GetComponent<Fade>().changeScene);
        Assert.Equal("Game", Host.Scene);
    }

    [Fact]
    public void CutSceneKnightWalksFlipsAttacksAndJumps()
    {
        Load("CutScene");
        // The ground needs no collider, because Host.Collide delivers the contact directly.
        var ground = Scenes.Make("Ground", "Ground");
        var anim = knight.GetComponent<Animator>();
        Input.SetAxis("Horizontal", -1f);
        Frames(3, 0.1f);
        // Three 0.1 s frames at axis -1 move the knight -0.06 in all, and the sprite flips to face
        // left.
        Assert.Equal(-0.06f, knight.transform.position.x, 4);
        Assert.True(knight.GetComponent<SpriteRenderer>().flipX);
        Input.SetAxis("Horizontal", 0f);

        Input.Press(KeyCode.Mouse0);
        Host.Frame();
        Assert.Equal(1, anim.GetInteger("Attack"));
        Input.Release(KeyCode.Mouse0);
        Host.Frame();
        Assert.Equal(0, anim.GetInteger("Attack"));

        Input.Press(KeyCode.Space);
        Host.Collide("Stay", knight, ground);
        // A grounded contact with Space held sets the gravity to 0 before any frame runs.
        Assert.Equal(0f, knight.GetComponent<Rigidbody2D>().gravityScale);
        knight.GetComponent<PlayerScriptCutScene>().ladder = true;
        Host.Collide("Stay", knight, ground);
        Host.Frame(0.1f);
        Assert.Equal(2.5f, knight.transform.position.y, 4);
        Input.Release(KeyCode.Space);
        Frames(50);
        // Fifty frames after Space is released, the gravity is back at 2.
        Assert.Equal(2f, knight.GetComponent<Rigidbody2D>().gravityScale);
        Host.Collide("Stay", knight, ground);
        // A later ground contact clears the Jump flag.
        Assert.False(anim.GetBool("Jump"));
    }
}
