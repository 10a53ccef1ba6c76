using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PickupTests
{
    [Fact]
    public void CoinAddsToScoreAndTotalAndIsGone()
    {
        Host.Play("Test");
        var knight = new GameObject("Player") { tag = "Player" };
        var player = knight.AddComponent<Player>();
        knight.AddComponent<Animator>();
        knight.AddComponent<SpriteRenderer>();
        knight.AddComponent<Rigidbody2D>();
        var body = knight.AddComponent<Collider2D>();
        var hud = new GameObject("Canvas");
        player.scoreText = hud.AddComponent<Text>();
        player.HealthText = hud.AddComponent<Text>();
        player.YeeText = hud.AddComponent<Text>();
        player.level1 = hud.AddComponent<TextMesh>();
        player.level2 = player.level1;
        player.level3 = player.level1;
        var coin = new GameObject("Coin");
        coin.AddComponent<Coins>();
        var coinTrigger = coin.AddComponent<CircleCollider2D>();
        coinTrigger.isTrigger = true;
        Host.Frame();

        Host.Trigger("Enter", body, coinTrigger);
        Host.Frame();

        Assert.Equal(1, player.score);
        Assert.Equal(1, player.totalScore);
        Assert.Equal("Coins = 1", player.scoreText.text);
        Assert.True(coin == null);
        Assert.Null(GameObject.Find("Coin"));
    }
}
