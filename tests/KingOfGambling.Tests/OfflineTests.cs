using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs that run without the server: a device without internet (or behind a page that is not the internet), as the host runs mainScene.
public class OfflineTests
{
    [Fact]
    public void ClickerGivesOneCoinAndExpFor200ClicksWithSoundAndAnimation()
    {
        using var game = Game.Returning(coins: 10);
        var coin = ClickerManager.i.obiektDoZmianyWielkosci.transform;
        // 199 clicks is one fewer than the 200 clicks per coin written into the save, so the coins
        // must still be 10.
        for (int n = 0; n < 199; n++)
            game.Run("ClickerManager.KliknijWCoina");
        // The wait runs frames so that the click animation has scaled the coin to 1.05, checked to
        // 3 decimal places.
        game.Wait(0.05f);
        Assert.Equal(10, GameManager.i.coinsy);
        Assert.Equal(1.05f, coin.localScale.x, 3);
        Assert.True(GameManager.i.sfxInput.isPlaying);
        Assert.Same(GameManager.i.clickSFX, GameManager.i.sfxInput.clip);

        // The 200th click pays the coin (10 → 11) and 25 exp (0 → 25). The second command plays
        // the animation of the first UniwersalnaAnimacjaPrzycisku in the scene, which is the one
        // Game.Find returns.
        game.Run("ClickerManager.KliknijWCoina", "UniwersalnaAnimacjaPrzycisku.OdpalAnimacje");
        game.Wait(0.05f);
        var button = Game.Find<UniwersalnaAnimacjaPrzycisku>().transform;
        Assert.Equal(11, GameManager.i.coinsy);
        Assert.Equal(25f, ProfilManager.i.exp);
        Assert.Equal(200, ProfilManager.i.iloscKlikniecWClickerze);
        Assert.Equal("Clicks to get 1 Gambling Coin: 200", ClickerManager.i.info1.text);
        Assert.Equal(1.05f, button.localScale.x, 3);
        // After another 0.3 seconds both animations have returned to scale 1.
        game.Wait(0.3f);
        Assert.Equal(1f, coin.localScale.x, 3);
        Assert.Equal(1f, button.localScale.x, 3);
    }

    [Fact]
    public void RouletteRollPaysTheColourOfThePointersCell()
    {
        using var game = Game.Returning(coins: 1000);
        // Section 2 is the roulette, the second entry of the container list used in the section
        // test. Betting 100 on colour 1 takes the coins at once: 1000 → 900.
        game.Run("GameManager.PrzejdzDoSekcji 2", "RouletteManager.AddBetAmount 100", "RouletteManager.ZabetujKolor 1");
        Assert.Equal(900, GameManager.i.coinsy);
        // Frames run for up to 40 seconds of game time until the timer shows the result.
        Assert.True(game.WaitFor(() => RouletteManager.i.textTimera.text.StartsWith("Rolled number is"), 40));

        int number = RouletteManager.i.wylosowanaLiczbaTo;
        float pointer = Game.Find<Pointer>().transform.position.x;
        // The rolled number must be on one of the cells whose centre lies less than 89.5 units
        // from the pointer on x.
        Assert.Contains(number, Engine.sceneObjects.Select(o => o.GetComponent<Kratka>())
            .Where(k => k != null && Math.Abs(k.transform.position.x - pointer) < 89.5f).Select(k => k.mojaLiczba));
        // Colour 1 pays for numbers 1 to 7, returning the 100 doubled: 900 + 200 = 1100. Any other
        // number leaves 900.
        Assert.Equal(number >= 1 && number <= 7 ? 1100 : 900, GameManager.i.coinsy);
        Assert.Equal("Rolled number is " + number, RouletteManager.i.textTimera.text);
        // The roll also adds a RolledNumber clone to the history, whose "Liczba" child shows the
        // number.
        var rolled = RouletteManager.i.miejsceNaZrespieniePoprzedniejWylosowanejLiczby.transform.Find("RolledNumber(Clone)");
        Assert.Equal(number.ToString(), rolled.Find("Liczba").GetComponent<Text>().text);
    }

    [Fact]
    public void RouletteBetAmountButtonsAndBetErrors()
    {
        using var game = Game.Returning(coins: 1000);
        // The bet goes 10 → 20 when doubled, 20 → 10 when halved, to all 1000 coins on max, then
        // to 0 on clear.
        game.Run("GameManager.PrzejdzDoSekcji 2", "RouletteManager.AddBetAmount 10", "RouletteManager.DwukrotnoscBetAmount");
        Assert.Equal(20, RouletteManager.i.iloscKoinowKtoreObstawiam);
        game.Run("RouletteManager.PolowaBetAmount");
        Assert.Equal(10, RouletteManager.i.iloscKoinowKtoreObstawiam);
        game.Run("RouletteManager.MaxBetAmount");
        Assert.Equal(1000, RouletteManager.i.iloscKoinowKtoreObstawiam);
        game.Run("RouletteManager.ClearBetAmount");
        Assert.Equal(0, RouletteManager.i.iloscKoinowKtoreObstawiam);
        // Each button leaves a message with the change it made. Max from 10 to 1000 gives +990,
        // and clear gives -1,000 with a thousands separator.
        Assert.Equal(new[] { "+10", "+10", "-10", "+990", "-1,000" }, Game.Messages);

        // A colour bet of 0 and then one of 500,001 each give the range error, so it appears
        // twice.
        game.Run("RouletteManager.ZabetujKolor 1", "RouletteManager.AddBetAmount 500001", "RouletteManager.ZabetujKolor 1");
        Assert.Equal(2, Game.Messages.Count(m => m == "ERROR! INPUT CORRECT NUMBER 1 - 500,000"));
        // 1001 is inside the range but over the 1000 coins, so only "ERROR!" appears.
        game.Run("RouletteManager.ClearBetAmount", "RouletteManager.AddBetAmount 1001", "RouletteManager.ZabetujKolor 3");
        Assert.Contains("ERROR!", Game.Messages);
        // The bet on colour 2 is taken (green holds 100, coins 900). The bet on colour 3 in the
        // same round is refused (gray holds 0) and adds a second "ERROR!".
        game.Run("RouletteManager.ClearBetAmount", "RouletteManager.AddBetAmount 100", "RouletteManager.ZabetujKolor 2", "RouletteManager.ZabetujKolor 3");
        Assert.Equal(900, GameManager.i.coinsy);
        Assert.Equal(100, RouletteManager.i.GraczZabetowalTyleCoinsowNaGreen);
        Assert.Equal(0, RouletteManager.i.GraczZabetowalTyleCoinsowNaGray);
        Assert.Equal(2, Game.Messages.Count(m => m == "ERROR!"));

        // Max sets the bet to the 900 coins. With the coins then forced to 0, adding 10 more is
        // refused with a third "ERROR!".
        game.Run("RouletteManager.MaxBetAmount");
        GameManager.i.coinsy = 0;
        game.Run("RouletteManager.AddBetAmount 10");
        Assert.Equal(3, Game.Messages.Count(m => m == "ERROR!"));
    }

    [Fact]
    public void CrashCashOutPaysBetTimesMultiplierAndCheatsShowTheCrashPoint()
    {
        using var game = Game.Returning(coins: 10000);
        // Section 5 is Crash. The wait lets the typed amount reach the field before Zabetuj places
        // 1000. Cheaty turns the cheats on. The 5000 typed after the bet must not change the
        // payout, which stays 1000 times the multiplier.
        game.Run("GameManager.PrzejdzDoSekcji 5", "type CrashManager.betAmountField 1000", "wait 0.05", "CrashManager.Zabetuj", "PanelAdm.Cheaty", "type CrashManager.betAmountField 5000");
        Assert.Equal(9000, GameManager.i.coinsy);
        var crash = CrashManager.i;
        game.Wait(0.05f);
        Assert.Equal("PLACED (1,000 GC)", crash.betText.text);

        // The round must be running with the multiplier at 1.01 or more before cashing out.
        Assert.True(game.WaitFor(() => crash.trwaGra && crash.mnoznik >= 1.01f, 20));
        // With cheats on, the Crash header shows the crash point in advance, to 2 decimals.
        Assert.Equal("ZCRASHUJE NA: " + crash.zcrashujeNaLiczbie.ToString("N2"), GameManager.i.CrashHeader.GetComponent<Text>().text);
        float multiplier = crash.mnoznik;
        // Zabetuj during a running round cashes out. For example, a multiplier of 1.374 pays
        // (int)1374, so the coins become 10374 and the message reads "+1,374".
        game.Run("CrashManager.Zabetuj");
        Assert.Equal(9000 + (int)(1000 * multiplier), GameManager.i.coinsy);
        Assert.Contains("+" + ((int)(1000 * multiplier)).ToString("N0"), Game.Messages);

        // After the crash the info text and the LastCrash history entry both start with the crash
        // point to 2 decimals.
        Assert.True(game.WaitFor(() => !crash.trwaGra, 60));
        Assert.Equal("Crashed: " + crash.zcrashujeNaLiczbie.ToString("N2") + "x", crash.infoText.text);
        game.Wait(0.05f);
        var last = crash.miejsceNaOstatnieCrashe.transform.Find("LastCrash(Clone)").GetComponent<Text>();
        Assert.StartsWith(crash.zcrashujeNaLiczbie.ToString("N2") + "x (", last.text);
    }

    [Fact]
    public void CrashBetErrors()
    {
        using var game = Game.Returning(coins: 1000);
        // 500,001 is out of range and gives the only message.
        game.Run("GameManager.PrzejdzDoSekcji 5", "type CrashManager.betAmountField 500001", "wait 0.05", "CrashManager.Zabetuj");
        Assert.Equal(new[] { "ERROR! INPUT CORRECT NUMBER 1 - 500,000" }, Game.Messages);
        // 1001 is over the 1000 coins, so "ERROR!" is shown.
        game.Run("type CrashManager.betAmountField 1001", "wait 0.05", "CrashManager.Zabetuj");
        Assert.Contains("ERROR!", Game.Messages);
        // The second Zabetuj neither charges again nor adds an "ERROR!": the coins stay 900 and
        // the only "ERROR!" is the one from 1001.
        game.Run("type CrashManager.betAmountField 100", "wait 0.05", "CrashManager.Zabetuj", "CrashManager.Zabetuj");
        Assert.Equal(900, GameManager.i.coinsy);
        Assert.Single(Game.Messages, m => m == "ERROR!");
    }

    [Fact]
    public void CoinflipWinnerPaysDoubleAndCheatsShowTheWinner()
    {
        using var game = Game.Returning(coins: 1000);
        var coinflip = Game.Find<CoinflipManager>();
        // Section 11 is Coinflip. With cheats on, the winner is shown during the countdown once it
        // has been drawn.
        game.Run("GameManager.PrzejdzDoSekcji 11", "PanelAdm.Cheaty");
        Assert.True(game.WaitFor(() => coinflip.czekanieNaKolejnaRunde, 30));
        Assert.True(game.WaitFor(() => coinflip.odliczanieDoKolejnejRundy && coinflip.wylosowanoWygranego, 10));
        // The header reads "WYGRA: CT" when side 1 wins, otherwise "WYGRA: TT".
        var header = GameManager.i.coinflipHeader.transform.Find("Sliding Area/Handle/Text").GetComponent<Text>();
        Assert.Equal(coinflip.idWygranego == 1 ? "WYGRA: CT" : "WYGRA: TT", header.text);

        // 100 on side 1 takes the coins at once and counts one coinflip game.
        game.Run("type CoinflipManager.iloscGcInputField 100", "wait 0.05", "CoinflipManager.Zabetuj 1");
        Assert.Equal(900, GameManager.i.coinsy);
        Assert.Equal(1, ProfilManager.i.iloscRozgrywekNaCoinflipie);
        Assert.True(game.WaitFor(() => coinflip.czekanieNaKolejnaRunde, 20));
        // A win on side 1 shows +200 GC and brings the coins to 1100 with 25 exp. A loss shows
        // -100 GC and leaves 900 coins with 5 exp.
        Assert.Equal(coinflip.idWygranego == 1 ? "WIN: +200 GC" : "WIN: -100 GC", coinflip.winGcText.text);
        Assert.True(game.WaitFor(() => coinflip.odliczanieDoKolejnejRundy, 10));
        Assert.Equal(coinflip.idWygranego == 1 ? 1100 : 900, GameManager.i.coinsy);
        Assert.Equal(coinflip.idWygranego == 1 ? 25f : 5f, ProfilManager.i.exp);

        // Each side wins half of the draws: 3000 rounds' draws, each made again in the countdown's frame.
        int ct = 0;
        for (int n = 0; n < 3000; n++)
        {
            coinflip.wylosowanoWygranego = false;
            coinflip.heldTimeOdlicznieDoKolejnejRundy = 15;
            Engine.Frame(Program.FrameTime);
            ct += coinflip.idWygranego == 1 ? 1 : 0;
        }
        // The expected count is 1500 and the spread is √(3000 × 0.25) ≈ 27.4, so ±150 is about 5.5
        // standard deviations.
        Assert.InRange(ct, 1350, 1650);
    }

    [Fact]
    public void CoinflipBetErrors()
    {
        using var game = Game.Returning(coins: 1000);
        var coinflip = Game.Find<CoinflipManager>();
        // In order: 0 is out of range; 1001 is over the coins; 100 on side 2 is taken as "-100"; a
        // bet on side 1 in the same round gives "ERROR!". The chosen side stays 2.
        game.Run("GameManager.PrzejdzDoSekcji 11", "type CoinflipManager.iloscGcInputField 0", "wait 0.05", "CoinflipManager.Zabetuj 2", "type CoinflipManager.iloscGcInputField 1001", "wait 0.05", "CoinflipManager.Zabetuj 2", "type CoinflipManager.iloscGcInputField 100", "wait 0.05", "CoinflipManager.Zabetuj 2", "CoinflipManager.Zabetuj 1");
        Assert.Equal(new[] { "ERROR! INPUT CORRECT NUMBER 1 - 500,000", "ERROR!", "-100", "ERROR!" }, Game.Messages);
        Assert.Equal(2, coinflip.graczZabetowalNa);
        // Once the winner is being drawn, a new bet is refused. By then the earlier messages have
        // left the screen, so "ERROR!" is the only one.
        Assert.True(game.WaitFor(() => coinflip.losowanieWygranego, 20));
        game.Run("CoinflipManager.Zabetuj 1");
        Assert.Equal(new[] { "ERROR!" }, Game.Messages);
    }

    [Fact]
    public void JackpotWinnerTakesThePotByChance()
    {
        using var game = Game.Returning(coins: 1000);
        var jackpot = Game.Find<JackpotManager>();
        // Section 7 is Jackpot. The 100 bet is taken at once.
        game.Run("GameManager.PrzejdzDoSekcji 7", "type JackpotManager.betInput 100", "wait 0.05", "JackpotManager.Zabetuj");
        Assert.Equal(900, GameManager.i.coinsy);
        game.Wait(0.05f);
        var mine = jackpot.Gracze.Single(g => g.nick == "Tester");
        // The chance is the player's 100 over the pot, as a percentage to 2 decimals. For example,
        // a pot of 400 shows "CHANCE: 25.00%".
        Assert.Equal("CHANCE: " + (100f * 100 / jackpot.iloscGcWPuli).ToString("N2") + "%", mine.obj.transform.Find("Chance").GetComponent<Text>().text);

        // When the round ends, exactly one player must carry the last winner's nick, and that nick
        // is shown in the winner container.
        Assert.True(game.WaitFor(() => jackpot.czekanieNaKolejnaRunde, 20));
        int pot = jackpot.iloscGcWPuli;
        var winner = jackpot.Gracze.Single(g => g.nick == jackpot.ostatniZwyciezcaNick);
        Assert.True(jackpot.winnerContainer.activeSelf);
        Assert.Equal(winner.nick, jackpot.winnerContainer.transform.Find("Tlo/WinnerNick").GetComponent<Text>().text);
        // The chances of all players add up to 100 when rounded to 1 decimal place.
        Assert.Equal(100f, jackpot.Gracze.Sum(g => g.szansa), 1);

        Assert.True(game.WaitFor(() => jackpot.odliczanieDoKolejnejRundy, 10));
        // The pot read at the end of the round is paid only if Tester won. Otherwise the coins
        // stay at 900.
        Assert.Equal(winner.nick == "Tester" ? 900 + pot : 900, GameManager.i.coinsy);
        // The winners' history gains a LastWinner entry with the nick and the winner's own coins,
        // for example "GC: 1,250".
        var last = jackpot.miejsceNaRespienieZwyciezcow.transform.Find("LastWinner(Clone)");
        Assert.Equal(winner.nick, last.Find("Nick").GetComponent<Text>().text);
        Assert.Equal("GC: " + winner.iloscGc.ToString("N0"), last.Find("Gc").GetComponent<Text>().text);
    }

    [Fact]
    public void JackpotWinnerShowsTheirOwnAvatarAndARoundWithoutADrawPaysNoOne()
    {
        using var game = Game.Returning(coins: 1000);
        var jackpot = Game.Find<JackpotManager>();
        game.Run("GameManager.PrzejdzDoSekcji 7", "type JackpotManager.betInput 100", "wait 0.05", "JackpotManager.Zabetuj");
        // Every other player is removed, and every entry of idBotowUzytych is set to 1, the value
        // the bot test counts once per bot in a round. Tester therefore wins the round alone.
        jackpot.Gracze.RemoveAll(g => g.nick != "Tester");
        Array.Fill(jackpot.idBotowUzytych, 1);
        Assert.True(game.WaitFor(() => jackpot.czekanieNaKolejnaRunde, 20));
        Assert.Equal("Tester", jackpot.ostatniZwyciezcaNick);
        // The winner's avatar is sprite 47, the avatar id written into the save.
        Assert.Equal("Avatar47", jackpot.winnerContainer.transform.Find("Tlo/WinnerAvatar").GetComponent<Image>().sprite.name);
        Assert.True(game.WaitFor(() => jackpot.odliczanieDoKolejnejRundy, 10));
        int coins = GameManager.i.coinsy;

        // With dropChance at -1, the next round takes Tester's 100 but pays no one, and the
        // history keeps only the first round's single entry.
        jackpot.dropChance = -1;
        game.Run("JackpotManager.Zabetuj");
        Assert.True(game.WaitFor(() => jackpot.czekanieNaKolejnaRunde, 20));
        Assert.True(game.WaitFor(() => jackpot.odliczanieDoKolejnejRundy, 10));
        Assert.Equal(coins - 100, GameManager.i.coinsy);
        Assert.Single(jackpot.miejsceNaRespienieZwyciezcow.transform.Cast<Transform>());
    }

    [Fact]
    public void JackpotBetErrors()
    {
        using var game = Game.Returning(coins: 1000);
        var jackpot = Game.Find<JackpotManager>();
        // In order: the range error, "ERROR!" for 1001, and "-100" for the bet that is taken. The
        // second Zabetuj in the same round adds no message, so there are three.
        game.Run("GameManager.PrzejdzDoSekcji 7", "type JackpotManager.betInput 500001", "wait 0.05", "JackpotManager.Zabetuj", "type JackpotManager.betInput 1001", "wait 0.05", "JackpotManager.Zabetuj", "type JackpotManager.betInput 100", "wait 0.05", "JackpotManager.Zabetuj", "JackpotManager.Zabetuj");
        Assert.Equal(new[] { "ERROR! INPUT CORRECT NUMBER 1 - 500,000", "ERROR!", "-100" }, Game.Messages);
        // After the round ends a bet is refused with "ERROR!", and the earlier messages have faded
        // by then.
        Assert.True(game.WaitFor(() => jackpot.czekanieNaKolejnaRunde, 20));
        game.Run("JackpotManager.Zabetuj");
        Assert.Equal(new[] { "ERROR!" }, Game.Messages);
    }

    [Fact]
    public void JackpotAndCoinflipBotsOfTheLastRoundCanJoinTheNextOne()
    {
        using var game = Game.Returning(coins: 10);
        var jackpot = Game.Find<JackpotManager>();
        game.Run("GameManager.PrzejdzDoSekcji 7");
        Assert.True(game.WaitFor(() => jackpot.czekanieNaKolejnaRunde, 30));
        Assert.True(game.WaitFor(() => jackpot.odliczanieDoKolejnejRundy, 10));
        // Five seconds into the countdown, players have already joined the next round, and each
        // one is counted by a 1 in idBotowUzytych.
        game.Wait(5);
        Assert.NotEmpty(jackpot.Gracze);
        Assert.Equal(jackpot.Gracze.Count, jackpot.idBotowUzytych.Sum());

        var coinflip = Game.Find<CoinflipManager>();
        game.Run("GameManager.PrzejdzDoSekcji 11");
        Assert.True(game.WaitFor(() => coinflip.czekanieNaKolejnaRunde, 30));
        Assert.True(game.WaitFor(() => coinflip.odliczanieDoKolejnejRundy, 10));
        game.Wait(5);
        // The coinflip bots are found by their tag and must match the bots marked as used.
        var bots = GameObject.FindGameObjectsWithTag("CoinflipBot");
        Assert.NotEmpty(bots);
        Assert.Equal(bots.Length, coinflip.idBotowUzytych.Sum());
    }

    [Fact]
    public void ProfileLevelUpRewardsAndShowsTheNewRank()
    {
        // The save sets level 1 with 240 of 250 exp.
        using var game = Game.Returning(coins: 1000, exp: 240);
        var profile = ProfilManager.i;
        Assert.True(profile.rangi[0].activeSelf);
        Assert.Equal("EXP: 240/250", profile.textyRang[0].text);
        // 200 clicks give 25 exp and one coin: 240 + 25 = 265 reaches level 2 with 265 - 250 = 15
        // exp, and the next level needs 290. The new rank pays 25 coins, so 1000 + 1 + 25 = 1026.
        // The rank shown moves from the first entry to the second.
        for (int n = 0; n < 200; n++)
            game.Run("ClickerManager.KliknijWCoina");
        game.Wait(0.05f);
        Assert.Equal(2f, profile.lvl);
        Assert.Equal(15f, profile.exp);
        Assert.Equal(290f, profile.expDoKolejnegoLvl);
        Assert.Equal(1026, GameManager.i.coinsy);
        Assert.True(profile.newRankContainer.activeSelf);
        Assert.Equal("+25 GC", profile.newRankContainer.transform.Find("Reward").GetComponent<Text>().text);
        Assert.True(profile.rangi[1].activeSelf);
        Assert.False(profile.rangi[0].activeSelf);
        Assert.Equal("EXP: 15/290", profile.textyRang[1].text);
        game.Run("ProfilManager.ZamknijNewRankInfo");
        Assert.False(profile.newRankContainer.activeSelf);
    }

    [Fact]
    public void AvatarChoice()
    {
        using var game = Game.Returning(coins: 10);
        var profile = ProfilManager.i;
        Assert.Equal("Avatar47", profile.avatar.GetComponent<Image>().sprite.name);
        game.Run("ProfilManager.OpenChangeAvatar");
        Assert.True(profile.selectAvatarContainer.activeSelf);
        // Choosing an avatar closes the picker and shows sprite "Avatar104". Opening the picker
        // and closing it chooses nothing.
        game.Run("ProfilManager.SelectAvatar 104");
        Assert.False(profile.selectAvatarContainer.activeSelf);
        Assert.Equal(104, profile.idWybranegoAvataru);
        Assert.Equal("Avatar104", profile.avatar.GetComponent<Image>().sprite.name);
        game.Run("ProfilManager.OpenChangeAvatar", "ProfilManager.ZamknijWybieranieAvataru");
        Assert.False(profile.selectAvatarContainer.activeSelf);
    }

    [Fact]
    public void EachSectionShowsAloneAndTheLeftPanelSlides()
    {
        using var game = Game.Returning(coins: 10);
        var manager = GameManager.i;
        // The containers are in section order, so section n shows containers[n - 1].
        var containers = new[] { manager.ClickerContainer, manager.RouletteContainer, manager.ProfileContainer, manager.PlayersContainer,
            manager.CrashContainer, manager.FreeCoinsContainer, manager.JackpotContainer, manager.panelAdmContainer,
            manager.CreditsContainer, manager.matchContainer, manager.coinflipContainer };
        // Sections 4 and 6 are left out because offline they leave the clicker shown, as the last
        // offline test asserts. Ending on section 1 leaves the clicker manager on and the roulette
        // manager off.
        foreach (int section in new[] { 2, 3, 5, 7, 8, 9, 10, 11, 1 })
        {
            game.Run("GameManager.PrzejdzDoSekcji " + section);
            Assert.Equal(new[] { containers[section - 1] }, containers.Where(c => c.activeSelf));
        }
        Assert.True(manager.ClickerManager.activeSelf);
        Assert.False(manager.RouletteManagerObj.activeSelf);

        var panel = WindowManager.i.leftPanelObject.transform;
        // The closed left panel rests at x = -700, and one call slides it to -1255 within a
        // second. A second call moves it again: 0.05 seconds later it lies between -1255 and
        // -1000.
        game.Wait(1);
        Assert.Equal(-700f, panel.localPosition.x);
        game.Run("GameManager.OtworzLewyPanel");
        game.Wait(1);
        Assert.Equal(-1255f, panel.localPosition.x);
        game.Run("GameManager.OtworzLewyPanel");
        game.Wait(0.05f);
        Assert.InRange(panel.localPosition.x, -1255f, -1000f);
    }

    [Fact]
    public void SaveIsWrittenEverySecondAfterLoadingAndReadOnTheNextRun()
    {
        // A first run with no save and no internet starts with 10 coins and avatar 47, and after 3
        // seconds no save file exists.
        using (var first = new Game().Start())
        {
            first.Wait(0.1f);
            Assert.Equal(1, ZapisGry.i.pierwszeUruchomienie);
            Assert.Equal(1, ZapisGry.i.iloscUruchomienGry);
            Assert.Equal(10, GameManager.i.coinsy);
            Assert.Equal(47, ProfilManager.i.idWybranegoAvataru);
            first.Wait(3);
            Assert.False(File.Exists(first.SaveFile));
        }

        using var game = Game.Returning(coins: 1000);
        game.Run("GameManager.PrzejdzDoSekcji 6", "GameManager.ZamknijInfoWPlayersach");
        // 200 clicks make 1001 coins. A wait of just over one second is enough for the save file
        // to hold them.
        for (int n = 0; n < 200; n++)
            game.Run("ClickerManager.KliknijWCoina");
        game.Wait(1.1f);
        Assert.Contains("\"coinsy\":1001", File.ReadAllText(game.SaveFile));

        // Starting again reads that file. The run count is 3: 1 from the save, 2 after the
        // Returning run, 3 after this start. The nick, the exp and the flag set by
        // ZamknijInfoWPlayersach are all kept.
        game.Start();
        game.Wait(0.05f);
        Assert.Equal(0, ZapisGry.i.pierwszeUruchomienie);
        Assert.Equal(3, ZapisGry.i.iloscUruchomienGry);
        Assert.Equal(1001, GameManager.i.coinsy);
        Assert.Equal(25f, ProfilManager.i.exp);
        Assert.Equal("Tester", GameManager.i.nickGracza);
        Assert.Equal(1, GameManager.i.graczZobaczylInfoWPlayersach);
    }

    [Fact]
    public void OfflinePlayIsRefusedOnTheFirstRunAndAllowedLater()
    {
        // On a first run without internet, offline play is refused. Three seconds later loading
        // has not finished and stands at 31.
        using (var first = new Game().Register("Tester"))
        {
            Assert.True(first.WaitFor(() => LoadingScript.i.NoInternetConnectionContainer.activeSelf, 3));
            first.Run("LoadingScript.PlayOffline");
            Assert.Equal(new[] { "FIRST RUN REQUIRE INTERNET CONNECTION!" }, Game.Messages);
            first.Wait(3);
            Assert.False(GameManager.i.loadingScreenMinal);
            Assert.Equal(31f, LoadingScript.i.LoadingInt);
        }
        using (var server = new GameServer())
        {
            server["google.com/index.html"] = "<html><body>Sign in to the hotspot</body></html>";
            using var portal = new Game(server).Register("Tester");
            Assert.True(portal.WaitFor(() => LoadingScript.i.NoInternetConnectionContainer.activeSelf, 3));
            portal.Wait(1);
            Assert.True(server.Received("GET google.com/"));
            Assert.Equal(1, server.Count("GET google.com/"));
        }

        // Offline play for a returning player sets playingOffline and hides the loading object.
        using var game = Game.Returning(coins: 10);
        Assert.True(LoadingScript.i.playingOffline);
        Assert.False(LoadingScript.i.gameObject.activeSelf);
        // The four commands leave three no-internet messages. The clicker stays shown, the coins
        // are unchanged and nothing is written to Output through OpenURL.
        game.Run("GameManager.PrzejdzDoSekcji 4", "GameManager.PrzejdzDoSekcji 6", "GameManager.OtworzStroneEvraBex", "GameManager.OtworzFanPage");
        Assert.Equal(Enumerable.Repeat("NO INTERNET CONNECTON!", 3), Game.Messages);
        Assert.True(GameManager.i.ClickerContainer.activeSelf);
        Assert.Equal(10, GameManager.i.coinsy);
        Assert.DoesNotContain("OpenURL", game.Output.ToString());
    }

    [Fact]
    public void EnglishTextsAndFadingMessages()
    {
        using var game = Game.Returning(coins: 10);
        Assert.Equal("Clicks to get 1 Gambling Coin: 200", ClickerManager.i.info1.text);
        Assert.Equal("Clear", LanguageManager.i.rouletteClear.text);
        Assert.Equal("Input number... (1 - 500,000)", LanguageManager.i.textInputWCrashu.text);
        // "show" prints each object path with its text, one "path: text" line each.
        game.Run("GameManager.PrzejdzDoSekcji 2", "RouletteManager.AddBetAmount 5", "wait 0.05", "show");
        Assert.Contains("Canvas/RouletteContainer/Clear: Clear\n", game.Output.ToString());
        Assert.Contains("Canvas/RouletteContainer/BetAmountInfo/Information(Clone): +5\n", game.Output.ToString());
        // The one active message starts fully opaque. It is partly faded after 1.5 seconds and
        // gone from the screen after 3.
        var message = Engine.sceneObjects.Single(o => o.GetComponent<InformationScript>() != null && o.activeInHierarchy).GetComponent<Text>();
        Assert.Equal("+5", message.text);
        Assert.Equal(1f, message.color.a, 2);
        game.Wait(1.5f);
        Assert.InRange(message.color.a, 0.1f, 0.9f);
        game.Wait(1.5f);
        Assert.Empty(Game.Messages);
    }
}
