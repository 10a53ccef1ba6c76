/*
 * Drives scene scripts through the shared Play harness. Each test loads the Game scene and adds
 * trigger zones or plain objects for a ladder, levers, moving platforms, a shop or golems. It then
 * feeds in contacts, key presses and frames, and checks the resulting fields, transforms and
 * texts. Every contact is between the knight's collider and one zone. Destroyed objects are
 * checked with Unity's overloaded == null.
 */
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
    [Fact]
    public void LadderSetsTheFlagWhileInside()
    {
        Load("Game");
        var ladder = Zone<Ladder>("Ladder").gameObject;
        // Stay sets the flag and Exit clears it with no frame between, so the ladder reacts inside
        // the contact calls themselves.
        Touch("Stay", ladder);
        Assert.True(player.ladder);
        Touch("Exit", ladder);
        Assert.False(player.ladder);
    }

    [Fact]
    public void LeverFlipsAndRemovesItsWall()
    {
        Load("Game");
        var lever = Zone<Lever>("Lever");
        lever.wall = Scenes.Make("Wall");
        // E stays held through two Stay contacts and a frame, after which the lever's x scale is
        // -1 and its wall is destroyed.
        Input.Press(KeyCode.E);
        Touch("Stay", lever.gameObject);
        Touch("Stay", lever.gameObject);
        Host.Frame();
        Assert.Equal(-1f, lever.transform.localScale.x);
        Assert.True(lever.wall == null);
        // Once E is released and the knight is out of the zone, a fresh press and release leaves
        // the scale at -1, so that press does not flip it back.
        Input.Release(KeyCode.E);
        Touch("Exit", lever.gameObject);
        Key(KeyCode.E);
        Assert.Equal(-1f, lever.transform.localScale.x);
    }

    [Fact]
    public void LeverPairsReleaseTheirIslandOnlyWhenBothArePulled()
    {
        Load("Game");
        var island = Scenes.Make("Island", "island").AddComponent<MoverScript2>();
        island.island1 = Scenes.Make("Island top", y: 40f);
        var death1 = Scenes.Make("Death 1");
        var death2 = Scenes.Make("Death 2");
        var levers = new[] { "lever", "lever 2", "lever 3", "lever 4" };
        // Each lever's tag equals its name so Pull can find it, and all four share one island and
        // both death objects.
        foreach (var tag in levers)
        {
            var lever = Zone<Lever2>(tag, tag);
            (lever.moving, lever.death1, lever.death2) = (island.gameObject, death1, death2);
        }
        Host.Frame();
        // Pull enters the zone, presses E for one frame and releases it in the next, then leaves.
        void Pull(string tag)
        {
            var lever = GameObject.FindGameObjectWithTag(tag);
            Touch("Enter", lever);
            Key(KeyCode.E);
            Touch("Exit", lever);
        }

        Pull("lever");
        Assert.False(island.island);
        Assert.True(death1 != null);
        // A single pulled lever turns to a quaternion y of 1, a half turn about Y, yet releases
        // nothing.
        Assert.Equal(1f, GameObject.FindGameObjectWithTag("lever").transform.rotation.y, 4);
        // Lever 3 goes before lever 2. After lever and lever 2 the first island is released and
        // Death 1 destroyed, while island2 stays false until lever 4 completes the second pair.
        Pull("lever 3");
        Pull("lever 2");
        Assert.True(island.island);
        Assert.True(death1 == null);
        Assert.False(island.island2);
        Pull("lever 4");
        Assert.True(island.island2);
        Assert.True(death2 == null);
    }

    [Fact]
    public void PlatformsSwingBetweenTheirEndsAndCarryTheKnight()
    {
        Load("Game");
        // The side platform starts at x 10 under the knight, and one default frame of 1/60 s moves
        // it to 10.05. The lift holds y 50 until island2 is set, then drops 0.3 in one frame.
        var side = Zone<MoverScript>("Side platform", "Side", 10f).gameObject;
        var lift = Scenes.Make("Lift", "island2", y: 50f).AddComponent<MoverScript2>();
        knight.transform.position = new Vector3(10f, 1f);
        Host.Frame();
        Assert.Equal(10.05f, side.transform.position.x, 4);
        Assert.Equal(50f, lift.transform.position.y);
        lift.island2 = true;
        Host.Frame();
        Assert.Equal(49.7f, lift.transform.position.y, 4);

        // The knight's offset from the platform is recorded during Stay. Two 5-second frames carry
        // the platform to where the next frame moves it left, and the offset still holds.
        Touch("Stay", side);
        float offset = knight.transform.position.x - side.transform.position.x;
        Frames(2, 5f);
        float before = side.transform.position.x;
        Host.Frame();
        Assert.True(side.transform.position.x < before);
        Assert.Equal(offset, knight.transform.position.x - side.transform.position.x, 4);
        // After Exit, a frame leaves the knight's x unchanged.
        Touch("Exit", side);
        float x = knight.transform.position.x;
        Host.Frame();
        Assert.Equal(x, knight.transform.position.x);
    }

    [Fact]
    public void ShopSellsHealthForFiveCoinsThreeTimes()
    {
        Load("Game");
        var shop = Zone<ShopOwnerScript>("Shop owner");
        shop.textObject = Scenes.Make("Shop text").AddComponent<TextMesh>();
        shop.e = Scenes.Make("Press E").AddComponent<TextMesh>();
        // The first E shows the offer. A second E with no coins is refused, leaving score 0 and
        // health 3.
        Host.Frame();
        Touch("Stay", shop.gameObject);
        Key(KeyCode.E);
        Assert.Equal("Would you like to buy HP for 5 coins \nPress E to buy hp", shop.textObject.text);
        Key(KeyCode.E);
        Assert.Equal("You do not have enough coins", shop.textObject.text);
        Assert.Equal((0, 3), (player.score, player.Health));

        // Three buys from 16 coins cost 15 and take health from 3 to 6. A fourth is refused at the
        // limit even with 10 coins.
        player.score = 16;
        for (int i = 0; i < 3; i++) Key(KeyCode.E);
        Assert.Equal((1, 6), (player.score, player.Health));
        player.score = 10;
        Key(KeyCode.E);
        Assert.Equal("You have reached the maximum limit", shop.textObject.text);
        Assert.Equal((10, 6), (player.score, player.Health));

        // Leaving clears the offer and restores the prompt.
        Touch("Exit", shop.gameObject);
        Assert.Equal(("", "Press E"), (shop.textObject.text, shop.e.text));
    }

    [Fact]
    public void GolemWalksAttacksAndDiesAfterFourHits()
    {
        Load("Game");
        (Golem, bar, GolemAttack) Golem(float x)
        {
            var body = Zone<Golem>("Golem", x: x);
            body.anim = body.gameObject.AddComponent<Animator>();
            body.gameObject.AddComponent<SpriteRenderer>();
            var bar = Scenes.Make("BarSprite", parent: body.gameObject).AddComponent<bar>();
            (bar.ThisGolem, body.HealthSlider) = (body.gameObject, bar.gameObject);
            var punch = Scenes.Make("Punch", "Punch", x, parent: body.gameObject).AddComponent<GolemAttack>();
            punch.ThisGolem = body.gameObject;
            return (body, bar, punch);
        }
        // A second golem at x 8 shows that damage and death stay with the golem being fought.
        var (body, bar, punch) = Golem(3f);
        var (other, _, otherPunch) = Golem(8f);
        Host.Frame();
        // One frame walks the first golem from 3 to 2.98 and turns it to face left.
        Assert.Equal(2.98f, body.transform.position.x, 4);
        Assert.Equal(-1f, body.transform.localScale.x);

        // While touched, the golem sets animVal to 2 and its punch attacks, its x scale becoming
        // 3.3.
        Touch("Stay", body.gameObject);
        Host.Frame();
        Assert.Equal(2, body.anim.GetInteger("animVal"));
        Assert.True(punch.isAttacking);
        Assert.Equal(3.3f, punch.transform.localScale.x, 4);

        // Four clicks are needed, since the bar is still alive before each one.
        for (int hit = 1; hit <= 4; hit++)
        {
            Assert.False(bar.dead);
            Key(KeyCode.Mouse0);
        }
        // Death empties the bar, sets the dead flags and zeroes this golem's punch scale, while
        // the other golem's punch keeps scale 1 and can still attack.
        Assert.Equal(0f, bar.transform.localScale.x);
        Assert.True(bar.dead);
        Assert.True(body.anim.GetBool("dead"));
        Assert.Equal(0f, punch.transform.localScale.x);
        Assert.Equal(1f, otherPunch.transform.localScale.x);
        Touch("Stay", other.gameObject);
        Host.Frame();
        Assert.True(otherPunch.isAttacking);
        // Two 0.6 s frames later the dead golem's sprite is hidden and the score reads 3.
        Frames(2, 0.6f);
        Assert.False(body.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(3, player.score);
    }
}
