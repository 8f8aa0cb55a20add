// The engine's part of loading mainScene, in code: the objects, values and blank placeholders that the scripts look up.
// Not an engine scene file: no labels, layouts or decoration that no script reads.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class MainScene
{
    /// <summary>
    /// One count sizes the bot names, both avatar arrays and every idBotowUzytych table.
    /// CrashManager draws one index over nazwyBotow and uses it in avatary and idBotowUzytych as
    /// well, so those must stay at least as long as the names.
    /// </summary>
    const int AvatarCount = 105;

    public static void Register() => Engine.RegisterScene("mainScene", Build);

    static void Build()
    {
        // The player's avatar choices, Avatar0 to Avatar104. The bots get their own set further
        // down.
        var avatars = Enumerable.Range(0, AvatarCount).Select(n => new Sprite { name = "Avatar" + n }).ToArray();
        // Bot1 to Bot105: index 0 holds "Bot1", so a name's number is its index plus one.
        var botNames = Enumerable.Range(1, AvatarCount).Select(n => "Bot" + n).ToArray();
        var white = new Color(1, 1, 1, 1);
        // 26 steps of alpha from 1 down to 0 by 0.04: step 0 is opaque and step 25 is fully clear.
        // The yellow list below fades the same way.
        var fade = Enumerable.Range(0, 26).Select(n => new Color(1, 1, 1, 1 - n / 25f)).ToArray();
        var yellowFade = Enumerable.Range(0, 26).Select(n => new Color(1, 0.92f, 0.016f, 1 - n / 25f)).ToArray();
        var red = new Color(0.86f, 0.2f, 0.2f, 1);
        var green = new Color(0.2f, 0.8f, 0.2f, 1);
        var gray = new Color(0.3f, 0.3f, 0.3f, 1);

        // ZapisGry first: its Start reads the save before GameManager's Start reads the free-coins flags.
        Add<ZapisGry>("ZapisGry", null);
        var game = Add<GameManager>("GameManager", null);
        var profile = Add<ProfilManager>("ProfilManager", null);
        var language = Add<LanguageManager>("LanguageManager", null);
        var window = Add<WindowManager>("WindowManager", null);
        Add<PrzerwaTechniczna>("PrzerwaTechniczna", null).odstepCzasowyPomiedzyAktualizacja = 30f;

        var canvas = new GameObject("Canvas");
        // Inactive, so nothing under it counts as active in the hierarchy. Being outside Canvas,
        // the show command never lists it either.
        var prefabs = Obj("Prefabs", null, false);

        // Prefabs, kept under an inactive holder as Unity keeps them out of the scene.
        var information = Add<InformationScript>("Information", prefabs);
        information.gameObject.AddComponent<Text>();
        information.kolorZoltyZanikania = yellowFade;
        information.OdstepCzasowyZanikania = 0.1f;
        information.zanikanie = true;
        information.moveSpeed = 50f;

        // CrashManager finds the copies' children by the names Nick, Bet and Avatar, so these
        // names must stay. The prefab has no tag: CrashManager tags each copy "CrashBot" itself,
        // which keeps this prefab out of the rows it clears.
        var bot = Obj("Bot", prefabs);
        Add<Text>("Nick", bot);
        Add<Text>("Bet", bot);
        Add<Image>("Avatar", bot);

        var rolledNumber = Obj("RolledNumber", prefabs);
        rolledNumber.AddComponent<Image>();
        Add<Text>("Liczba", rolledNumber);

        // The Text sits on the root object because CrashManager calls GetComponent<Text>() on each
        // copy itself, not on a child.
        var lastCrash = Add<Text>("LastCrash", prefabs).gameObject;

        var coinflipBot = Obj("CoinflipBot", prefabs);
        coinflipBot.tag = "CoinflipBot";
        Add<Text>("Nick", coinflipBot);
        Add<Text>("Gc", coinflipBot);
        Add<Image>("Image", coinflipBot);
        Add<Image>("Team", coinflipBot);

        var jackpotBot = Obj("JackpotBot", prefabs);
        jackpotBot.tag = "JackpotBot";
        Add<Text>("Nick", jackpotBot);
        Add<Text>("Gc", jackpotBot);
        Add<Image>("Image", jackpotBot);
        Add<Text>("Chance", jackpotBot);

        var lastWinner = Obj("LastWinner", prefabs);
        Add<Image>("Avatar", lastWinner);
        Add<Text>("Nick", lastWinner);
        Add<Text>("Gc", lastWinner);
        Add<Text>("Chance", lastWinner);

        var playerRow = Obj("Player", prefabs);
        Add<Image>("Avatar", playerRow);
        Add<Text>("Nick", playerRow);
        Add<Text>("Gc", playerRow);
        Add<Text>("Last", playerRow);
        Add<Text>("Rank", playerRow);
        var rowRanks = Obj("Ranks", playerRow);
        // 18 rows, Rank1 to Rank18, each with a child named Text, as many as the profile's rank
        // texts below.
        for (int n = 1; n <= 18; n++)
            Add<Text>("Text", Obj("Rank" + n, rowRanks));

        // GameManager and the sections it switches.
        game.avatary = Enumerable.Range(0, AvatarCount).Select(n => new Sprite { name = "BotAvatar" + n }).ToArray();
        game.nazwyBotow = botNames;
        game.bazaGraczyLadujDo = 10;
        game.kolorGracza = white;
        game.kolorModeratora = green;
        game.kolorAdmina = red;
        game.playersPlayerPrefab = playerRow;
        game.sfxInput = game.gameObject.AddComponent<AudioSource>();
        game.clickSFX = new AudioClip { name = "click" };
        game.ClickerHeader = Obj("ClickerHeader", canvas);
        game.RouletteHeader = Obj("RouletteHeader", canvas);
        game.ProfileHeader = Add<Text>("ProfileHeader", canvas).gameObject;
        game.PlayersHeader = Obj("PlayersHeader", canvas);
        Add<Text>("PlayersText", game.PlayersHeader);
        // The Text must sit on the header object itself: CrashManager reads it with
        // GetComponent<Text>() every frame of a run.
        game.CrashHeader = Add<Text>("CrashHeader", canvas).gameObject;
        game.FreeCoinsHeader = Obj("FreeCoinsHeader", canvas);
        game.JackpotHeader = Obj("JackpotHeader", canvas);
        game.panelAdmHeader = Obj("panelAdmHeader", canvas);
        game.CreditsHeader = Obj("CreditsHeader", canvas);
        game.matchHeader = Obj("matchHeader", canvas, false);
        game.coinflipHeader = Obj("coinflipHeader", canvas);
        // Obj splits on '/', so this builds Sliding Area, then Handle, then Text, and the Text
        // lands on the deepest one.
        Add<Text>("Sliding Area/Handle/Text", game.coinflipHeader);
        game.profilDanegoGracza = Obj("ProfilDanegoGracza", canvas, false);
        game.profilDanegoGraczaHeader = Obj("ProfilDanegoGraczaHeader", canvas, false);
        game.CreditsContainer = Obj("CreditsContainer", canvas);
        game.matchContainer = Obj("matchContainer", canvas, false);
        game.matchContainer.AddComponent<MatchManager>();

        // Clicker.
        game.ClickerContainer = Obj("ClickerContainer", canvas);
        var clicker = Add<ClickerManager>("ClickerManager", null);
        game.ClickerManager = clicker.gameObject;
        clicker.iloscKlikniecDoZdobyciaCoina = 200;
        clicker.info1 = Add<Text>("Info1", game.ClickerContainer);
        clicker.info2 = Add<Text>("Info2", game.ClickerContainer);
        clicker.scrollBar = Add<Scrollbar>("Progress", game.ClickerContainer);
        clicker.obiektDoZmianyWielkosci = Obj("Coin", game.ClickerContainer);

        // Profile.
        game.ProfileContainer = Obj("ProfileContainer", canvas);
        var profileView = game.ProfileContainer;
        profile.iloscKlikniecWClickerzeText = Add<Text>("Clicks", profileView);
        profile.iloscRozgrywekNaRuletceText = Add<Text>("RouletteGames", profileView);
        profile.iloscRozgrywekNaCrashuText = Add<Text>("CrashGames", profileView);
        profile.iloscRozgrywekNaCoinflipieText = Add<Text>("CoinflipGames", profileView);
        profile.iloscRozgrywekNaJackpotcieText = Add<Text>("JackpotGames", profileView);
        profile.iloscZebranychCoinsowText = Add<Text>("CollectedCoins", profileView);
        profile.gcInfoText = Add<Text>("Gc", profileView);
        profile.nickText = Add<Text>("Nick", profileView);
        profile.avatar = Add<Image>("Avatar", profileView).gameObject;
        profile.reportTitleText = Add<Text>("ReportTitle", profileView);
        var ranks = Obj("Ranks", profileView);
        // Index 0 is Rank1. rangi holds the objects of these same texts, so rangi[n] and
        // textyRang[n] are always the same row.
        profile.textyRang = Enumerable.Range(1, 18).Select(n => Add<Text>("Rank" + n, ranks)).ToArray();
        profile.rangi = profile.textyRang.Select(t => t.gameObject).ToArray();
        profile.expDoKolejnegoLvl = 250f;
        profile.mnoznikIloscExpDoKolejnegoLvl = 1.16f;
        profile.nickiAdminow = new[] { "Admin" };
        profile.avataryDlaGracza = avatars;
        profile.newRankContainer = Obj("NewRankContainer", canvas, false);
        Add<Text>("Reward", profile.newRankContainer);
        profile.selectAvatarContainer = Obj("SelectAvatarContainer", canvas, false);
        profile.reportContainer = Obj("ReportContainer", canvas, false);
        profile.reportText = Add<Text>("ReportText", profile.reportContainer);
        profile.ogloszenieContainer = Obj("OgloszenieContainer", canvas, false);
        profile.ogloszenieText = Add<Text>("OgloszenieText", profile.ogloszenieContainer);

        // Players.
        game.PlayersContainer = Obj("PlayersContainer", canvas);
        game.miejsceNaZrespienieObiektuGracza = Obj("List", game.PlayersContainer);
        game.playersInfoContainer = Obj("PlayersInfoContainer", game.PlayersContainer, false);

        // Free coins.
        game.FreeCoinsContainer = Obj("FreeCoinsContainer", canvas);
        game.FreeCoinsFanPageButton = Obj("FanPageButton", game.FreeCoinsContainer);
        game.FreeCoinsWebPageButton = Obj("WebPageButton", game.FreeCoinsContainer);

        // Roulette.
        game.RouletteContainer = Obj("RouletteContainer", canvas);
        var rouletteView = game.RouletteContainer;
        game.rouletteScrollRect = rouletteView.AddComponent<ScrollRect>();
        var roulette = Add<RouletteManager>("RouletteManager", null);
        game.RouletteManagerObj = roulette.gameObject;
        // CrashManager also copies this prefab, through RouletteManager.i, for its own coin
        // changes and error messages.
        roulette.informacjePrefab = information.gameObject;
        roulette.botPrefab = bot;
        roulette.poprzedniaWylosowanaLiczbaPrefab = rolledNumber;
        roulette.idBotowUzytych = new int[AvatarCount];
        roulette.czasCzekaniaNaKolejneLosowanie = 15f;
        roulette.wartoscPrzyspieszania = 50;
        roulette.predkoscPaska = 300f;
        roulette.kolorCzerowny = red;
        roulette.kolorZielony = green;
        roulette.kolorCzarny = gray;
        roulette.winColor = green;
        roulette.failColor = red;
        roulette.defaultColor = white;
        roulette.textTimera = Add<Text>("Timer", rouletteView);
        roulette.timerBar = Add<Scrollbar>("TimerBar", rouletteView);
        roulette.timerBarObj = roulette.timerBar.gameObject;
        roulette.coinsText = Add<Text>("Coins", rouletteView);
        roulette.iloscKoinowKtoreObstawiamText = Add<Text>("BetAmount", rouletteView);
        roulette.miejsceNaInformacjeOBetAmount = Obj("BetAmountInfo", rouletteView);
        language.rouletteClear = Add<Text>("Clear", rouletteView);
        var history = Add<ScrollRect>("History", rouletteView);
        roulette.numerkiScroll = history;
        roulette.scrollRectObj = Obj("Numbers", history.gameObject);
        roulette.miejsceNaZrespieniePoprzedniejWylosowanejLiczby = roulette.scrollRectObj;
        // Order is Red, Green, Gray: entries 0, 1 and 2 of the arrays below are matched to the
        // Red, Green and Gray fields by that position.
        var panels = new[] { "Red", "Green", "Gray" }.Select(c => Obj(c + "Bots", rouletteView)).ToArray();
        roulette.botsRedPanelObj = panels[0];
        roulette.botsGreenPanelObj = panels[1];
        roulette.botsGrayPanelObj = panels[2];
        var myBets = panels.Select(p => Add<Text>("MyBet", p)).ToArray();
        var totals = panels.Select(p => Add<Text>("Total", p)).ToArray();
        var betInfos = panels.Select(p => Obj("BetInfo", p)).ToArray();
        (roulette.myBetRedText, roulette.myBetGreenText, roulette.myBetGrayText) = (myBets[0], myBets[1], myBets[2]);
        (roulette.myBetRedObj, roulette.myBetGreenObj, roulette.myBetGrayObj) = (myBets[0].gameObject, myBets[1].gameObject, myBets[2].gameObject);
        (roulette.maxBetsRedText, roulette.maxBetsGreenText, roulette.maxBetsGrayText) = (totals[0], totals[1], totals[2]);
        (roulette.maxBetsRedObj, roulette.maxBetsGreenObj, roulette.maxBetsGrayObj) = (totals[0].gameObject, totals[1].gameObject, totals[2].gameObject);
        (roulette.miejsceNaInformacjeZeBetujeNaRed, roulette.miejsceNaInformacjeZeBetujeNaGreen, roulette.miejsceNaInformacjeZeBetujeNaGray) = (betInfos[0], betInfos[1], betInfos[2]);

        // The wheel: a strip of cells that runs between 1725 and -900 under a fixed pointer, a cell always under it:
        // the 15 numbers fill the run of 2625, and one cell more puts at -900 the number that stands at 1725.
        var wheel = Obj("Wheel", rouletteView);
        var pointer = Obj("Pointer", wheel);
        // 4 units wide against cells 175 wide laid edge to edge, so the pointer overlaps one cell
        // except within 2 units of a border.
        pointer.AddComponent<BoxCollider2D>().size = new Vector2(4, 100);
        pointer.AddComponent<Pointer>();
        roulette.panelZKratkami = Obj("Strip", wheel);
        // With the strip at 1725 and cell 0 at -1725, cell 0 sits at 0, under the pointer at the
        // wheel's origin.
        roulette.panelZKratkami.transform.localPosition = new Vector2(1725, 0);
        // 0 first, then 1 to 7 taken in turn with 8 to 14.
        var wheelOrder = new[] { 0, 1, 8, 2, 9, 3, 10, 4, 11, 5, 12, 6, 13, 7, 14 };
        // 16 cells, 0 to 15. Cell 15 wraps to wheelOrder[0], so the strip ends on the same 0 it
        // starts with.
        for (int n = 0; n <= 15; n++)
        {
            var cell = Add<Kratka>("Kratka" + n, roulette.panelZKratkami);
            cell.mojaLiczba = wheelOrder[n % wheelOrder.Length];
            // Cells run from -1725 to 900 (-1725 + 15 × 175). With the strip at -900, cell 15
            // stands at 0 under the pointer.
            cell.transform.localPosition = new Vector2(-1725 + n * 175, 0);
            cell.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(175, 100);
        }

        // Crash.
        game.CrashContainer = Obj("CrashContainer", canvas);
        var crashView = game.CrashContainer;
        var crash = Add<CrashManager>("CrashManager", null);
        game.CrashManagerObj = crash.gameObject;
        crash.botPrefab = bot;
        crash.prefabOstatniegoCrasha = lastCrash;
        // One flag per bot name: CrashManager indexes it with the same draw it uses for
        // nazwyBotow.
        crash.idBotowUzytych = new int[AvatarCount];
        // CrashManager compares run time since the last crash with this. Once past it, every frame
        // steps the multiplier.
        crash.odstepCzasowyZwiekszaniaMnoznika = 0.01f;
        crash.infoTextColorDefault = white;
        crash.infoTextColorRed = red;
        crash.infoTextColorGreen = green;
        // The first round opens with a 15 s countdown, the same length CrashManager sets after
        // each crash.
        crash.odliczanieDoKolejnejRundy = true;
        crash.heldTimeOdliczanieDoKolejnejRundy = 15f;
        // Lets the player bet in the first countdown. After that, CrashManager reopens betting at
        // each reset.
        crash.graczMozeZabetowac = true;
        crash.infoText = Add<Text>("Info", crashView);
        crash.infoObj = crash.infoText.gameObject;
        crash.balanceText = Add<Text>("Balance", crashView);
        crash.betText = Add<Text>("BetButton", crashView);
        crash.betAmountField = Add<InputField>("BetAmount", crashView);
        // The placeholder lives under the input field's own object.
        language.textInputWCrashu = Add<Text>("Placeholder", crash.betAmountField.gameObject);
        crash.botsPanel = Obj("Bots", crashView);
        crash.miejsceNaOstatnieCrashe = Obj("LastCrashes", crashView);
        crash.miejsceNaInformacjeOZmianieIlosciCoinsow = Obj("CoinsInfo", crashView);

        // Coinflip.
        game.coinflipContainer = Obj("coinflipContainer", canvas);
        var coinflipView = game.coinflipContainer;
        game.coinflipScrollRect = coinflipView.AddComponent<ScrollRect>();
        var coinflip = Add<CoinflipManager>("coinflipManager", null);
        game.coinflipManager = coinflip.gameObject;
        coinflip.botPrefab = coinflipBot;
        coinflip.idBotowUzytych = new int[AvatarCount];
        coinflip.CtSprite = new Sprite { name = "CT" };
        coinflip.TtSprite = new Sprite { name = "TT" };
        coinflip.odliczanieDoKolejnejRundy = true;
        coinflip.gcCountText = Add<Text>("Gc", coinflipView);
        coinflip.iloscGcInputField = Add<InputField>("BetAmount", coinflipView);
        coinflip.miejsceNaZrespienieInformacjiOIlosciCoinsow = Obj("CoinsInfo", coinflipView);
        coinflip.miejsceNaRespienieBotow = Obj("Bots", coinflipView);
        coinflip.gameContainer = Obj("Game", coinflipView);
        coinflip.timerText = Add<Text>("Timer", coinflip.gameContainer);
        coinflip.iloscGcCtText = Add<Text>("CtGc", coinflip.gameContainer);
        coinflip.iloscGcTtText = Add<Text>("TtGc", coinflip.gameContainer);
        coinflip.waitingContainer = Obj("Waiting", coinflipView, false);
        coinflip.winContainer = Obj("Win", coinflipView, false);
        coinflip.winAvatar = Add<Image>("WinAvatar", coinflip.winContainer).gameObject;
        coinflip.winGcText = Add<Text>("WinGc", coinflip.winContainer);
        coinflip.winnerScrollBar = Add<Scrollbar>("NextRound", coinflip.winContainer);

        // Jackpot.
        game.JackpotContainer = Obj("JackpotContainer", canvas);
        var jackpotView = game.JackpotContainer;
        game.jackpotScrollRect = jackpotView.AddComponent<ScrollRect>();
        var jackpot = Add<JackpotManager>("JackpotManager", null);
        game.JackpotManagerObj = jackpot.gameObject;
        jackpot.botPrefab = jackpotBot;
        jackpot.lastWinnerPrefab = lastWinner;
        jackpot.idBotowUzytych = new int[AvatarCount];
        jackpot.dropChance = 100;
        jackpot.odliczanieDoKolejnejRundy = true;
        jackpot.graczMozeZabetowac = true;
        jackpot.timerText = Add<Text>("Timer", jackpotView);
        jackpot.kolo = Add<Image>("Wheel", jackpotView);
        jackpot.pulaText = Add<Text>("Pot", jackpotView);
        jackpot.balanceText = Add<Text>("Balance", jackpotView);
        jackpot.betInput = Add<InputField>("BetAmount", jackpotView);
        jackpot.miejsceNaZrespienieInformacjiOIlosciCoinsow = Obj("CoinsInfo", jackpotView);
        jackpot.miejsceNaRespienieBotow = Obj("Bots", jackpotView);
        jackpot.miejsceNaRespienieZwyciezcow = Obj("LastWinners", jackpotView);
        jackpot.winnerContainer = Obj("winnerContainer", jackpotView, false);
        var winnerBackground = Obj("Tlo", jackpot.winnerContainer);
        Add<Image>("WinnerAvatar", winnerBackground);
        Add<Text>("WinnerNick", winnerBackground);
        Add<Text>("WinnerChance", winnerBackground);
        jackpot.winnerScrollBar = Add<Scrollbar>("NextRound", jackpot.winnerContainer);

        // Admin panel.
        game.panelAdmContainer = Obj("panelAdmContainer", canvas);
        var admin = game.panelAdmContainer.AddComponent<PanelAdm>();
        admin.cheatsStatus = Add<Text>("CheatsStatus", game.panelAdmContainer);
        admin.giveMoneyContainer = Obj("GiveMoneyContainer", game.panelAdmContainer, false);
        admin.inputNickGraczaKtoremuChceDacHajs = Add<InputField>("Nick", admin.giveMoneyContainer);
        admin.inputGcGraczaKtoremuChceDacHajs = Add<InputField>("Gc", admin.giveMoneyContainer);
        admin.inputEXPGraczaKtoremuChceDacHajs = Add<InputField>("Exp", admin.giveMoneyContainer);
        admin.dajSobieHajsContainer = Obj("GiveYourselfContainer", game.panelAdmContainer, false);
        admin.inputGcIleChceDodac = Add<InputField>("Gc", admin.dajSobieHajsContainer);
        admin.inputEXPIleChceDodac = Add<InputField>("Exp", admin.dajSobieHajsContainer);

        // Left panel, closed at x = -1255.
        var leftPanel = Obj("LeftPanel", canvas);
        // Starts at the closing position given below, so the panel begins closed.
        leftPanel.transform.localPosition = new Vector2(-1255, 0);
        game.leftPanelScrollRect = leftPanel.AddComponent<ScrollRect>();
        game.przyciskDostepuDoCentrumDowodzenia = Obj("AdminPanelButton", leftPanel);
        Obj("MenuButton", canvas).AddComponent<UniwersalnaAnimacjaPrzycisku>();
        window.leftPanelObject = leftPanel;
        // Must match the start position above. The open position is 555 units to the right.
        window.leftPanelPositionZamykanie = new Vector2(-1255, 0);
        window.leftPanelPositionOtwieranie = new Vector2(-700, 0);
        window.moveSpeed = 3000f;

        // Windows over every section.
        game.giftContainer = Obj("GiftContainer", canvas, false);
        game.giftRewardText = Add<Text>("Reward", game.giftContainer);
        game.autoDisconnectInfo = Add<Text>("AutoDisconnectInfo", canvas).gameObject;
        game.autoDisconnectInfo.SetActive(false);
        game.setNickNameContainer = Obj("SetNickNameContainer", canvas, false);
        game.setNickNameInputField = Add<InputField>("Nick", game.setNickNameContainer);
        // CrashManager puts its error messages here too, through RouletteManager.i.
        roulette.miejsceNaErrory = Obj("Errors", canvas);

        // Loading screen.
        var loading = Add<LoadingScript>("LoadingScreen", canvas);
        var loadingView = loading.gameObject;
        game.loadingScreenObj = loadingView;
        loading.odstepCzasowy = 0.01f;
        loading.LoadingMax = 210;
        // One array serves all three lists, so a change made through one of them shows in the
        // others.
        loading.listaKolorowBialych = fade;
        loading.listaKolorowPaska = fade;
        loading.listaKolorowLoga = fade;
        loading.tlo = Add<Image>("Tlo", loadingView).gameObject;
        loading.logo = Add<Image>("Logo", loadingView).gameObject;
        loading.loadingBar = Add<Scrollbar>("LoadingBar", loadingView);
        loading.scrollBar = loading.loadingBar.gameObject;
        loading.scrollBar.AddComponent<Image>();
        loading.info = Add<Text>("Info", loadingView).gameObject;
        loading.NoInternetConnectionContainer = Obj("NoInternetConnectionContainer", loadingView, false);
        loading.newVersionContainer = Obj("NewVersionContainer", loadingView, false);
        loading.przerwaTechnicznaObj = Obj("PrzerwaTechniczna", loadingView, false);
        loading.infoText = Add<Text>("Reason", loading.przerwaTechnicznaObj);
    }

    /// <summary>
    /// Builds one object per '/'-separated part, each a child of the one before, and returns the
    /// deepest. Only the deepest gets the active flag; the ones above it stay active. A null parent
    /// makes the first part a root. Split always yields at least one part, so the result is never
    /// null.
    /// </summary>
    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        GameObject gameObject = null;
        foreach (var part in name.Split('/'))
        {
            gameObject = new GameObject(part);
            if (parent != null)
                gameObject.transform.parent = parent.transform;
            parent = gameObject;
        }
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// The component goes on the deepest object that Obj builds.
    /// </summary>
    static T Add<T>(string name, GameObject parent, bool active = true) where T : Component =>
        Obj(name, parent, active).AddComponent<T>();
}
