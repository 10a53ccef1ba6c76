/*
 * Builds the three scenes for Host. Register maps each scene name to a builder, and Host calls
 * that builder after destroying the previous scene's objects. Each builder creates objects with
 * Make, adds components and fills their public fields by hand, using shared helpers for the
 * knight, the pickups and the fade overlay. Components are added before their fields are set, so
 * any Awake sees empty fields; Start runs later, in the first frame, with the fields filled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The three scenes as their scene files would build them: objects, components, tags, parents and the
/// public fields that the inspector sets.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // The keys must match the names that the scripts pass to LoadScene, because Host builds
        // whatever pending name it finds; an unknown name leaves the scene empty.
        Host.Scenes["Menu"] = Menu;
        Host.Scenes["CutScene"] = CutScene;
        Host.Scenes["Game"] = Game;
    }

    public static GameObject Make(string name, string tag = "Untagged", float x = 0f, float y = 0f, GameObject parent = null)
    {
        var made = new GameObject(name) { tag = tag };
        // Position is set before parenting. The stub transform keeps world positions, so SetParent
        // leaves x and y as given, and a null parent leaves the object at the root.
        made.transform.position = new Vector3(x, y);
        made.transform.SetParent(parent?.transform);
        return made;
    }

    static void Menu()
    {
        Make("Main Camera", "MainCamera").AddComponent<Camera>();
        var canvas = Make("Canvas");
        canvas.AddComponent<setres>();
        var menu = canvas.AddComponent<SceneManager>();
        menu.panel1 = Make("panel1", parent: canvas);
        menu.panel2 = Make("panel2", parent: canvas);
        // panel2 starts hidden, so the menu shows panel1 first; the tests show Options and Back
        // swapping the two.
        menu.panel2.SetActive(false);
    }

    static void CutScene()
    {
        Make("Main Camera", "MainCamera").AddComponent<Camera>();
        var canvas = Make("Canvas");
        // The Story object and its Text are made first and handed to StoryText in the same
        // statement.
        canvas.AddComponent<StoryText>().Story = Make("Story", parent: canvas).AddComponent<Text>();
        // At x 8 the vortex is to the right of the knight at 0. Its collider is not a trigger
        // here; the tests find it a trigger once the story reaches the vortex.
        var vortex = Make("vortex", x: 8f);
        vortex.AddComponent<SpriteRenderer>();
        vortex.AddComponent<CircleCollider2D>();
        vortex.AddComponent<VortexScript>();
        Knight().AddComponent<PlayerScriptCutScene>();
        Overlay();
    }

    static void Game()
    {
        var knight = Knight();
        // Player is added before its fields are set, so its Awake sees them unset, while its Start
        // in the first frame sees them all.
        var player = knight.AddComponent<Player>();
        var hud = Make("Canvas");
        player.HealthText = Make("Health", parent: hud).AddComponent<Text>();
        player.scoreText = Make("Coins", parent: hud).AddComponent<Text>();
        player.YeeText = Make("Yee Time", parent: hud).AddComponent<Text>();
        // The signs stand at 20, 40 and 60, and each block stands two units before its sign, so a
        // block closes the way to its door.
        player.level1 = Make("Level 1 label", x: 20f, y: 3f).AddComponent<TextMesh>();
        player.level2 = Make("Level 2 label", x: 40f, y: 3f).AddComponent<TextMesh>();
        player.level3 = Make("Level 3 label", x: 60f, y: 3f).AddComponent<TextMesh>();
        player.block1 = Make("block1", x: 18f);
        player.block2 = Make("block2", x: 38f);
        player.block3 = Make("block3", x: 58f);

        // The camera is built after the knight so that CameraScript can be handed the knight; its
        // AudioSource plays the music that the doors switch.
        var camera = Make("Main Camera", "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        camera.AddComponent<CameraScript>().Player = knight;

        var door = Make("Level 1 door", "Level 1", 20f);
        door.AddComponent<CircleCollider2D>().isTrigger = true;
        var level1 = door.AddComponent<LevelChange>();
        level1.level1 = new AudioClip { name = "Level 1 music" };
        level1.mainmenu = new AudioClip { name = "Main menu music" };
        // Pressing E at this door sends the knight to this target at (100, 5), as the tests check.
        level1.levelchange = Make("Level 1 start", x: 100f, y: 5f);

        // Six coins and two lost souls all lie before block1 at x 18, so walking right collects
        // them before the first gate.
        foreach (var x in new[] { 2f, 4f, 6f, 8f, 10f, 12f })
            Pickup("Coin", x).AddComponent<Coins>();
        foreach (var x in new[] { 14f, 16f })
            Pickup("Lost Soul", x).AddComponent<Ghost>();

        // The prefab is kept out of the scene, so Find, frames and Host.All never see it, and its
        // scripts get no Awake until Instantiate copies them.
        player.DeathGhost = GameObject.Prefab("DeathGhost");
        player.DeathGhost.AddComponent<SpriteRenderer>();
        player.DeathGhost.AddComponent<Collider2D>().isTrigger = true;
        player.DeathGhost.AddComponent<DeadGhostFollow>().reset = Make("Reset point");

        // DeathScene is built active so that its children can be parented and given components,
        // then hidden. While it is hidden, its children are inactive in the hierarchy, so Find
        // cannot reach the totals texts.
        player.DeathScene = Make("DeathScene");
        var totals = player.DeathScene.AddComponent<DeathTotal>();
        totals.ScoreTotal = Make("Coins total", parent: player.DeathScene).AddComponent<Text>();
        totals.SoulTotal = Make("Lost Souls total", parent: player.DeathScene).AddComponent<Text>();
        Make("Reset", parent: player.DeathScene).AddComponent<SceneManager>();
        player.DeathScene.SetActive(false);
        Overlay();
    }

    static GameObject Knight()
    {
        // The knight starts at the origin, tagged Player, with a collider that is not a trigger.
        var knight = Make("Player", "Player");
        knight.AddComponent<Animator>();
        knight.AddComponent<SpriteRenderer>();
        knight.AddComponent<Rigidbody2D>();
        knight.AddComponent<Collider2D>();
        return knight;
    }

    static GameObject Pickup(string name, float x)
    {
        var pickup = Make(name, x: x);
        pickup.AddComponent<CircleCollider2D>().isTrigger = true;
        return pickup;
    }

    static void Overlay()
    {
        var fade = Make("Fade");
        // The overlay starts as fully transparent black.
        fade.AddComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
        fade.AddComponent<Fade>().FadeIn = false;
    }
}
