/*
 * Loads the Game scene, sends Enter contacts from the knight to one coin and one lost soul, and
 * runs a frame. It then checks the counters, the coin text and that both objects are gone.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Play
{
    [Fact]
    public void CoinAndLostSoulAddToTheirCountsAndAreGone()
    {
        Load("Game");
        var coin = GameObject.Find("Coin");
        var soul = GameObject.Find("Lost Soul");

        Touch("Enter", coin);
        Touch("Enter", soul);
        Host.Frame();

        Assert.Equal(6, player.score);
        Assert.Equal(1, player.totalScore);
        Assert.Equal(1, player.totalLostSouls);
        Assert.Equal("Coins = 6", player.scoreText.text);
        Assert.True(coin == null);
        Assert.True(soul == null);
    }
}
