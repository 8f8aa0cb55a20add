/*
 * Runs the game end to end against a GameServer that serves seeded files and records each request.
 * It covers first sign-in, nick registration, maintenance, version checks, the announcement and
 * reports, the players list, free coins, gifts, the admin panel, online presence and the match
 * section. Each test builds its own server and seeds files by indexing it with a host-plus-path
 * key. It then drives a Game through SignIn, Register or Start and through scripted Run steps: a
 * method name, "type field text", "wait seconds" or "pause". Assertions read the singleton
 * managers, Game.Messages, the logged output and server.Received.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The jobs that need the game's server: the stand-in server on a free port, reached through the proxy setting.
public class OnlineTests
{
    /// <summary>
    /// Key prefix for files the loading checks read, such as przerwa.txt and version.txt; it
    /// indexes the server's content and has no URL scheme.
    /// </summary>
    const string Data = "game-data.example/baza_danych/king_of_gambling/";
    /// <summary>
    /// Key prefix for the PHP endpoints and the server-side text files; expected request lines are
    /// built as "GET " plus this prefix plus the endpoint and its query.
    /// </summary>
    const string Server = "gameserver.example/baza_danych/king_of_gambling/";

    [Fact]
    public void FirstRunOnlineLoadsEverythingThenTheClicker()
    {
        using var server = new GameServer();
        // The assertions right after SignIn expect loading already finished and the clicker open.
        using var game = new Game(server).SignIn("Lucky");
        Assert.False(LoadingScript.i.gameObject.activeSelf);
        Assert.True(GameManager.i.ClickerContainer.activeSelf);
        Assert.True(ProfilManager.i.selectAvatarContainer.activeSelf);
        Assert.Equal("127.0.0.1", ProfilManager.i.ip);
        Assert.Equal(new[] { "ModMarek", "ModZosia" }, ProfilManager.i.nickiModeratorow);
        Assert.Equal(3, ProfilManager.i.zarejestrowani.Length);
        Assert.Equal("Player", ProfilManager.i.RangaGracza);
        Assert.Equal("Hello Lucky!", GameManager.i.ProfileHeader.GetComponent<Text>().text);
        Assert.False(GameManager.i.przyciskDostepuDoCentrumDowodzenia.activeSelf);
        Assert.Equal("Lucky", ProfilManager.i.nickText.text);
        // The player base holds twelve entries; the players-list test pages through these same
        // twelve.
        Assert.Equal(12, GameManager.i.bazaGraczy.Length);
        // The folder request carries what a new player starts with: avatar 47, level 1, rank
        // Player and 10 GC. The coin tests below add to this 10.
        Assert.True(server.Received("GET gameserver.example/baza_danych/king_of_gambling/stworzFolderGracza.php?nick=Lucky&idAvataru=47&lvlGracza=1&ranga=Player&gc=10&"));
        Assert.True(server.Received("GET " + Server + "dodajOnline.php?nick=Lucky"));
    }

    [Fact]
    public void NickRegistrationRefusesAnEmptyNickAndOneOfAnotherDevice()
    {
        using var server = new GameServer();
        using var game = new Game(server).Start();
        Assert.True(game.WaitFor(() => GameManager.i.setNickNameContainer.activeSelf, 3));
        game.Wait(0.1f);
        // The first register attempt has an empty field and gets ERROR!; the second uses a nick
        // the server reports as taken and gets THIS NICK IS USED!.
        game.Run("GameManager.ZarejestrujNaTenNick", "type GameManager.setNickNameInputField TakenNick", "GameManager.ZarejestrujNaTenNick");
        Assert.Equal(new[] { "ERROR!", "THIS NICK IS USED!" }, Game.Messages);
        game.Wait(3);
        // While no nick is accepted, loading stays at 11 and the stored nick stays empty.
        Assert.Equal(11f, LoadingScript.i.LoadingInt);
        Assert.Equal("", GameManager.i.nickGracza);

        game.Run("type GameManager.setNickNameInputField Newbie", "GameManager.ZarejestrujNaTenNick");
        Assert.True(game.WaitFor(() => GameManager.i.loadingScreenMinal, 15));
        Assert.Equal("Newbie", GameManager.i.nickGracza);
    }

    [Fact]
    public void MaintenanceStopsLoadingUntilARefreshFindsItOver()
    {
        using var server = new GameServer();
        // Because the maintenance text is swapped in only once loading reaches 51, the check at
        // that step must read the file's current content.
        server[Data + "przerwa.txt"] = "";
        using var game = new Game(server).Register("Newbie");
        Assert.True(game.WaitFor(() => LoadingScript.i.LoadingInt == 51f, 5));
        // The first line is the flag, tak here and nie at the later step. Three text lines follow,
        // and the second of them is the one shown in infoText.
        server[Data + "przerwa.txt"] = "tak\nPrzerwa techniczna\nMaintenance until 18:00\nWartung\n";
        Assert.True(game.WaitFor(() => LoadingScript.i.przerwaTechnicznaObj.activeSelf, 5));
        Assert.Equal("Maintenance until 18:00", LoadingScript.i.infoText.text);

        // The first Refresh answers PLEASE WAIT!. A second one 1.1 s later is still inside the
        // cooldown and reports the time left, which the pattern requires to start at 29 with two
        // decimals.
        game.Run("LoadingScript.Refresh");
        game.Wait(1.1f);
        Assert.Equal(new[] { "PLEASE WAIT!" }, Game.Messages);
        game.Run("LoadingScript.Refresh");
        Assert.Matches(@"^PLEASE WAIT 29\.\d\dS$", Game.Messages.Last());
        Assert.True(LoadingScript.i.przerwaTechnicznaObj.activeSelf);

        server[Data + "przerwa.txt"] = "nie\nBrak\nNone\nKeine\n";
        // Waiting 30 s outlasts the cooldown, so the next Refresh reloads. With the flag now nie,
        // loading completes and the maintenance panel closes.
        game.Wait(30);
        game.Run("LoadingScript.Refresh");
        Assert.True(game.WaitFor(() => GameManager.i.loadingScreenMinal, 15));
        Assert.False(LoadingScript.i.przerwaTechnicznaObj.activeSelf);
    }

    [Fact]
    public void MaintenanceDuringPlayCountsDownAndReloadsMainScene()
    {
        using var server = new GameServer();
        using var game = new Game(server).SignIn("Newbie");
        var manager = GameManager.i;
        // Maintenance is switched on only after sign-in, so this exercises the check that runs
        // during play.
        server["game-server.example/baza_danych/king_of_gambling/przerwa.txt"] = "tak\nPrzerwa\nMaintenance\nWartung\n";
        Assert.True(game.WaitFor(() => manager.autoDisconnectInfo.activeSelf, 32));
        game.Wait(10);
        // The text reads 50.00s ten seconds after the info appears, so the countdown starts at
        // sixty seconds.
        Assert.Equal("Auto disconnect in 50.00s", manager.autoDisconnectInfo.GetComponent<Text>().text);
        // A new GameManager instance shows the main scene was reloaded, which brings the loading
        // screen back.
        Assert.True(game.WaitFor(() => GameManager.i != manager, 51));
        Assert.True(GameManager.i.loadingScreenObj.activeSelf);
    }

    [Fact]
    public void NewVersionOffersTheLinkOrQuits()
    {
        using var server = new GameServer();
        // The file holds a version and a download link separated by a comma. PrzejdzDoGooglePlay
        // later opens that link and requests quit.
        server[Data + "version.txt"] = "1.0.036,http://games.example/king_of_gambling.apk\n";
        using var game = new Game(server).Register("Newbie");
        Assert.True(game.WaitFor(() => LoadingScript.i.newVersionContainer.activeSelf, 8));
        game.Wait(1);
        // Loading stays unfinished while the new-version offer is shown.
        Assert.False(GameManager.i.loadingScreenMinal);
        game.Run("LoadingScript.PrzejdzDoGooglePlay");
        Assert.Contains("OpenURL http://games.example/king_of_gambling.apk\n", game.Output.ToString());
        Assert.True(Engine.quitRequested);

        // Registering again starts a fresh run with quitRequested cleared, so the WyjdzZGry branch
        // is checked on its own.
        game.Register("Newbie");
        Assert.False(Engine.quitRequested);
        Assert.True(game.WaitFor(() => LoadingScript.i.newVersionContainer.activeSelf, 8));
        game.Run("LoadingScript.WyjdzZGry");
        Assert.True(Engine.quitRequested);
    }

    [Fact]
    public void ReportTheDatabaseOnceAndCloseTheAnnouncement()
    {
        using var server = new GameServer();
        using var game = new Game(server).SignIn("Newbie");
        var profile = ProfilManager.i;
        Assert.True(profile.ogloszenieContainer.activeSelf);
        Assert.Equal(server[Server + "ogloszenie.txt"], profile.ogloszenieText.text);
        game.Run("ProfilManager.ZamknijOgloszenie");
        Assert.False(profile.ogloszenieContainer.activeSelf);

        // The title counts reports out of 25. One report raises 2 to 3 and appends the nick to
        // reporty.txt.
        Assert.Equal("REPORT! 2/25", profile.reportTitleText.text);
        game.Run("ProfilManager.OtworzReportowanie");
        Assert.True(profile.reportContainer.activeSelf);
        game.Run("ProfilManager.ReportujBaze");
        game.Wait(0.1f);
        Assert.Equal(new[] { "REPORTED!" }, Game.Messages);
        Assert.False(profile.reportContainer.activeSelf);
        Assert.Equal("REPORT! 3/25", profile.reportTitleText.text);
        // server.Data is a folder on disk; Path.Combine maps the key path onto a file beneath it.
        Assert.Contains("Newbie", File.ReadAllLines(Path.Combine(server.Data, Server + "reporty.txt")));

        // A second report by the same nick is refused, and the count stays at 3.
        game.Run("ProfilManager.OtworzReportowanie", "ProfilManager.ReportujBaze");
        game.Wait(0.1f);
        Assert.Equal("CANNOT REPORT MORE!", Game.Messages.Last());
        Assert.Equal("REPORT! 3/25", profile.reportTitleText.text);
    }

    [Fact]
    public void PlayersListShowsTenAtATimeAndRefreshesEveryThirtySeconds()
    {
        using var server = new GameServer();
        using var game = new Game(server).SignIn("Newbie");
        var manager = GameManager.i;
        Assert.True(manager.playersInfoContainer.activeSelf);
        // Section 4 is the players panel. Its info overlay is open after sign-in and is closed
        // before the list is read.
        game.Run("GameManager.PrzejdzDoSekcji 4", "GameManager.ZamknijInfoWPlayersach", "wait 0.05");
        Assert.False(manager.playersInfoContainer.activeSelf);
        // The first page shows 10 of the 12 players in the base.
        Assert.Equal("PLAYERS 10/12", manager.PlayersHeader.transform.Find("PlayersText").GetComponent<Text>().text);

        var kacper = manager.miejsceNaZrespienieObiektuGracza.transform.Find("Kacper");
        Assert.Equal("Avatar12", kacper.Find("Avatar").GetComponent<Image>().sprite.name);
        // Coins are shown with a thousands separator.
        Assert.Equal("GC: 15,230", kacper.Find("Gc").GetComponent<Text>().text);
        Assert.Equal("Last Login 10.12.2026 09:02:44", kacper.Find("Last").GetComponent<Text>().text);
        Assert.Equal("Player", kacper.Find("Rank").GetComponent<Text>().text);
        Assert.Equal(new[] { "Rank7" }, kacper.Find("Ranks").Cast<Transform>().Where(r => r.gameObject.activeSelf).Select(r => r.name));
        // A regular player shows exactly one active rank badge, with current and needed EXP.
        Assert.Equal("EXP: 410/895", kacper.Find("Ranks/Rank7/Text").GetComponent<Text>().text);
        var admin = manager.miejsceNaZrespienieObiektuGracza.transform.Find("Admin");
        Assert.Equal(manager.kolorAdmina, admin.Find("Rank").GetComponent<Text>().color);
        Assert.Equal(manager.kolorModeratora, manager.miejsceNaZrespienieObiektuGracza.transform.Find("ModMarek/Rank").GetComponent<Text>().color);
        Assert.True(admin.Find("Ranks/Rank18").gameObject.activeSelf);
        // The Admin entry shows the top badge, Rank18, whose EXP reads MAX instead of a ratio.
        Assert.Equal("EXP: MAX", admin.Find("Ranks/Rank18/Text").GetComponent<Text>().text);

        // Loading the rest fills the panel to 12/12.
        game.Run("GameManager.ZaladujGraczyDoPanelu", "wait 0.05");
        Assert.Equal("PLAYERS 12/12", manager.PlayersHeader.transform.Find("PlayersText").GetComponent<Text>().text);
        Assert.NotNull(manager.miejsceNaZrespienieObiektuGracza.transform.Find("Igor"));

        // The first refresh sends the update request. A second one straight after is refused with
        // a 30-second wait.
        game.Run("GameManager.OdswierzBazeGraczy");
        Assert.True(server.Received("GET " + Server + "zaktualizujInfoOGraczu.php?nick=Newbie&"));
        game.Run("GameManager.OdswierzBazeGraczy");
        Assert.Equal(new[] { "PLEASE WAIT: 30.00S" }, Game.Messages);
    }

    [Fact]
    public void FreeCoinsOnceEach()
    {
        using var server = new GameServer();
        using var game = new Game(server).SignIn("Newbie");
        game.Run("GameManager.PrzejdzDoSekcji 6", "GameManager.OtworzFanPage", "GameManager.OtworzStroneEvraBex");
        // Each free-coins button adds 10 once: 10 at start plus 10 plus 10 gives 30.
        Assert.Equal(30, GameManager.i.coinsy);
        Assert.Contains("OpenURL http://www.facebook.com/GameStudioPage\n", game.Output.ToString());
        Assert.Contains("OpenURL http://games.example/\n", game.Output.ToString());
        Assert.False(GameManager.i.FreeCoinsFanPageButton.activeSelf);
        Assert.False(GameManager.i.FreeCoinsWebPageButton.activeSelf);

        game.Wait(1.1f);
        // After a restart both buttons stay hidden, so the claims outlast the session.
        game.Start();
        game.Wait(0.05f);
        Assert.False(GameManager.i.FreeCoinsFanPageButton.activeSelf);
        Assert.False(GameManager.i.FreeCoinsWebPageButton.activeSelf);
    }

    [Fact]
    public void GiftForTheNickAddsItsCoinsAndExpWhenClosed()
    {
        using var server = new GameServer();
        // Luck is a prefix of Lucky and gets no gift, so the gift is matched on the whole nick.
        using (var other = new Game(server).SignIn("Luck"))
            Assert.False(GameManager.i.giftContainer.activeSelf);
        using var game = new Game(server).SignIn("Lucky");
        Assert.True(GameManager.i.giftContainer.activeSelf);
        Assert.Equal("+500 GC\n+120 EXP", GameManager.i.giftRewardText.text);
        // The gift entry is already gone from gifty.txt while the gift window is still open.
        Assert.DoesNotContain("Lucky,500,120", server[Server + "gifty.txt"]);
        game.Run("GameManager.ZamknijGiftContainer");
        Assert.False(GameManager.i.giftContainer.activeSelf);
        // Closing applies the reward: 10 starting GC plus 500 gives 510, and EXP goes from 0 to
        // 120.
        Assert.Equal(510, GameManager.i.coinsy);
        Assert.Equal(120f, ProfilManager.i.exp);
    }

    [Fact]
    public void AdminPanelForAdminsAndModeratorsOnly()
    {
        using var server = new GameServer();
        using (var player = new Game(server).SignIn("Newbie"))
        {
            // Section 8 is the admin panel. For a Player, five admin actions give four refusals,
            // and the avatar id stays at its default 47.
            player.Run("GameManager.PrzejdzDoSekcji 8", "PanelAdm.StworzBackupBazyDanych", "PanelAdm.ZaladujOstatniBackupBazyDanych",
                "PanelAdm.DodajHajsDanemuGraczowi", "PanelAdm.PokazPokazywanieHajsuSobie", "PanelAdm.UstawAvatarEvraBex");
            Assert.Equal(Enumerable.Repeat("ZA NISKA RANGA WYMAGANY ADMIN!", 4), Game.Messages);
            Assert.Equal(47, ProfilManager.i.idWybranegoAvataru);
        }
        using (var moderator = new Game(server).SignIn("ModMarek"))
        {
            Assert.Equal("Moderator", ProfilManager.i.RangaGracza);
            Assert.Equal("Hello ModMarek, your rank: Moderator!", GameManager.i.ProfileHeader.GetComponent<Text>().text);
            moderator.Run("GameManager.PrzejdzDoSekcji 8", "PanelAdm.ZaladujOstatniBackupBazyDanych");
            // Rank Moderator is refused too; only Admin gets through.
            Assert.Equal(new[] { "ZA NISKA RANGA WYMAGANY ADMIN!" }, Game.Messages);
        }
        using var admin = new Game(server).SignIn("Admin");
        Assert.Equal("Admin", ProfilManager.i.RangaGracza);
        Assert.True(GameManager.i.przyciskDostepuDoCentrumDowodzenia.activeSelf);
        admin.Run("GameManager.PrzejdzDoSekcji 8", "PanelAdm.StworzBackupBazyDanych", "PanelAdm.ZaladujOstatniBackupBazyDanych", "PanelAdm.PokazDawanieHajsuGraczowi",
            "type PanelAdm.inputNickGraczaKtoremuChceDacHajs Kacper", "type PanelAdm.inputGcGraczaKtoremuChceDacHajs 100",
            "type PanelAdm.inputEXPGraczaKtoremuChceDacHajs 5", "PanelAdm.DodajHajsDanemuGraczowi", "wait 0.05");
        // Each admin action sends its own request, and the give-money query carries the typed
        // nick, GC and EXP.
        Assert.True(server.Received("GET games.example/baza_danych/king_of_gambling/stworzBackup.php?omin=tak"));
        Assert.True(server.Received("GET games.example/baza_danych/king_of_gambling/zaladujOstatniBackupBazyDanych.php"));
        Assert.True(server.Received("GET games.example/baza_danych/king_of_gambling/dodajHajsGraczowi.php?nick=Kacper&gc=100&exp=5"));
        // After sending, the give-money form closes and its nick field is cleared.
        Assert.False(PanelAdm.i.giveMoneyContainer.activeSelf);
        Assert.Equal("", PanelAdm.i.inputNickGraczaKtoremuChceDacHajs.text);

        admin.Run("PanelAdm.PokazPokazywanieHajsuSobie", "type PanelAdm.inputGcIleChceDodac 1000", "type PanelAdm.inputEXPIleChceDodac 50", "PanelAdm.DodajSobieHajs");
        // Giving yourself coins adds to the starting 10: 10 plus 1000 gives 1010.
        Assert.Equal(1010, GameManager.i.coinsy);
        Assert.Equal(50f, ProfilManager.i.exp);
        Assert.False(PanelAdm.i.dajSobieHajsContainer.activeSelf);
        admin.Run("PanelAdm.UstawAvatarEvraBex", "PanelAdm.Cheaty");
        Assert.Equal(104, ProfilManager.i.idWybranegoAvataru);
        // Cheaty toggles between the two status texts on each call.
        Assert.Equal("WŁĄCZONE", PanelAdm.i.cheatsStatus.text);
        admin.Run("PanelAdm.Cheaty");
        Assert.Equal("WYŁĄCZONE", PanelAdm.i.cheatsStatus.text);
    }

    [Fact]
    public void OnlinePresenceIsAddedUpdatedAndRemovedOnPause()
    {
        using var server = new GameServer();
        using var game = new Game(server).SignIn("Newbie");
        Assert.True(server.Received("GET " + Server + "dodajOnline.php?nick=Newbie"));
        // After 61 s of play the periodic update request has been sent.
        game.Wait(61);
        Assert.True(server.Received("GET " + Server + "zaktualizujInfoOGraczu.php?nick=Newbie&"));
        // Pausing the game sends the request that removes the nick from the online list.
        game.Run("pause");
        Assert.True(server.Received("GET " + Server + "usunOnline.php?nick=Newbie"));
    }

    [Fact]
    public void MatchSectionLoadsTheCurrentMatch()
    {
        using var server = new GameServer();
        using var game = new Game(server).SignIn("Newbie");
        game.Run("GameManager.PrzejdzDoSekcji 10", "wait 0.05");
        var match = MatchManager.i;
        // The ten match fields are compared in order, all held as strings.
        Assert.Equal(new[] { "Husaria", "Smoki", "12", "57", "34", "29", "125000", "98000", "24.12.2026 20:00", "1.85" },
            new[] { match.Team1Nazwa, match.Team2Nazwa, match.Team1IdAvataru, match.Team2IdAvataru, match.Team1Enteries,
                match.Team2Enteries, match.Team1Gc, match.Team2Gc, match.Data, match.Mnoznik });

        server[Data + "gifty.txt"] = "Orly\nWilki\n";
        // The match check coroutine is started directly. The loaded team must stay Husaria and no
        // exception may appear in the error log.
        match.StartCoroutine(match.SprawdzDaneMatchu());
        game.Wait(0.05f);
        Assert.Equal("Husaria", match.Team1Nazwa);
        Assert.DoesNotContain("Exception", game.Errors.ToString());
    }
}
