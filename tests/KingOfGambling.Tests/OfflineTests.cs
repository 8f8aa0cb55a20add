using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs that run without the server: a device without internet, as the host runs mainScene.
public class OfflineTests
{
    [Fact]
    public void ClickerGivesOneCoinAndExpFor200ClicksWithSoundAndAnimation()
    {
        using var game = Game.Returning(coins: 10);
        var coin = ClickerManager.i.obiektDoZmianyWielkosci.transform;
        for (int n = 0; n < 199; n++)
            game.Run("ClickerManager.KliknijWCoina");
        game.Wait(0.05f);
        Assert.Equal(10, GameManager.i.coinsy);
        Assert.Equal(1.05f, coin.localScale.x, 3);
        Assert.True(GameManager.i.sfxInput.isPlaying);
        Assert.Same(GameManager.i.clickSFX, GameManager.i.sfxInput.clip);

        game.Run("ClickerManager.KliknijWCoina", "UniwersalnaAnimacjaPrzycisku.OdpalAnimacje");
        game.Wait(0.05f);
        var button = Game.Find<UniwersalnaAnimacjaPrzycisku>().transform;
        Assert.Equal(11, GameManager.i.coinsy);
        Assert.Equal(25f, ProfilManager.i.exp);
        Assert.Equal(200, ProfilManager.i.iloscKlikniecWClickerze);
        Assert.Equal("Clicks to get 1 Gambling Coin: 200", ClickerManager.i.info1.text);
        Assert.Equal(1.05f, button.localScale.x, 3);
        game.Wait(0.3f);
        Assert.Equal(1f, coin.localScale.x, 3);
        Assert.Equal(1f, button.localScale.x, 3);
    }
}
