/*
 * Drives the startup loading screen. A counter advances on a fixed time step and fills the
 * progress bar, and specific counter values start connection, maintenance, version, moderator,
 * rank and player-list steps, mostly through coroutines on this object, ProfilManager and
 * GameManager. The flag ladujDalej gates counting: steps that wait on the network clear it, and
 * their coroutines, PlayOffline or RefreshIE set it again. Once the counter passes LoadingMax, a
 * fade walks the color arrays frame by frame, clears the roulette bots, switches GameManager to
 * the clicker panels and deactivates this object. A separate countdown allows one manual
 * maintenance re-check per 30 seconds after a completed check.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using System.IO;
using System.Net;

public class LoadingScript : MonoBehaviour {

    /// <summary>
    /// Set in Awake to the instance that awoke most recently; nothing else in this code assigns it.
    /// </summary>
    public static LoadingScript i;

    /// <summary>
    /// Seconds accumulated since the last counter tick. It is reset to 0 on each tick, so the next
    /// tick happens once it reaches odstepCzasowy.
    /// </summary>
    public float heldTimeLoading;
    /// <summary>
    /// Loading counter, changed only in whole steps of 1 or by direct assignment, so the exact
    /// float comparisons in Update can match. The bar shows LoadingInt / LoadingMax, so 31 of 50
    /// gives 0.62.
    /// </summary>
    public float LoadingInt;
    public float LoadingMax;
    public float heldTimeZanikanie;
    /// <summary>
    /// Seconds between counter ticks. With 0.05, counting from 0 to 210 without halts takes about
    /// 10.5 seconds.
    /// </summary>
    public float odstepCzasowy;


    /// <summary>
    /// Set once the counter passes LoadingMax; it starts the per-frame fade in Update.
    /// </summary>
    public bool zanikanie;

    public GameObject tlo;
    public GameObject logo;
    public GameObject scrollBar;
    public GameObject info;
    /// <summary>
    /// The three color arrays are indexed by aktualnyIntZanikania, which runs from 0 to 25, so each
    /// needs at least 26 entries.
    /// </summary>
    public Color[] listaKolorowBialych;
    public Color[] listaKolorowPaska;
    public Color[] listaKolorowLoga;
    /// <summary>
    /// Fade step index. Reaching 20 starts the per-frame panel reset, and reaching 25 ends the
    /// loading screen.
    /// </summary>
    public int aktualnyIntZanikania;
    public GameObject loadingObject;
    public Scrollbar loadingBar;
    /// <summary>
    /// Gate for the counter. Network steps clear it, and their coroutines, PlayOffline or RefreshIE
    /// set it back.
    /// </summary>
    public bool ladujDalej = true;
    public string[] pobraneDane;
    public string przerwa;
    public string powodPL;
    public string powodEN;
    public string powodGE;
    public GameObject przerwaTechnicznaObj;
    public Text infoText;

    /// <summary>
    /// Countdown in seconds until RefreshIE may fetch again. Update clamps it at 0 and sets
    /// mogeRefreshowac when it gets there.
    /// </summary>
    public float heldTimeOdstepPomiedzyRefreshem;
    public bool mogeRefreshowac;

    public GameObject avatarsErrorObj;
    public Sprite defaultAvatarBots;

    /// <summary>
    /// Set only by PlayOffline; it makes the later steps skip every network call.
    /// </summary>
    public bool playingOffline;
    public GameObject NoInternetConnectionContainer;

    public GameObject newVersionContainer;
    /// <summary>
    /// Filled from the second field of the version file when the version differs, and opened by
    /// PrzejdzDoGooglePlay.
    /// </summary>
    public string linkDoNowejWersji;


    public void Awake()
    {
        i = this;
    }

    /// <summary>
    /// Every panel and manager object is switched on first. The offline step at 50, the step at 210
    /// and the fade later switch all but the clicker ones back off.
    /// </summary>
    void Start () {
        heldTimeLoading = Time.time;
        heldTimeZanikanie = Time.time;
        heldTimeOdstepPomiedzyRefreshem = Time.time;
        GameManager.i.ClickerContainer.SetActive(true);
        GameManager.i.ClickerHeader.SetActive(true);
        GameManager.i.ClickerManager.SetActive(true); 
        GameManager.i.RouletteContainer.SetActive(true);
        GameManager.i.RouletteHeader.SetActive(true);
        GameManager.i.RouletteManagerObj.SetActive(true);
        GameManager.i.ProfileContainer.SetActive(true);
        GameManager.i.ProfileHeader.SetActive(true);
        GameManager.i.PlayersContainer.SetActive(true);
        GameManager.i.PlayersHeader.SetActive(true);
        GameManager.i.CrashContainer.SetActive(true);
        GameManager.i.CrashHeader.SetActive(true);
        GameManager.i.CrashManagerObj.SetActive(true);
        GameManager.i.FreeCoinsContainer.SetActive(true);
        GameManager.i.FreeCoinsHeader.SetActive(true);
        GameManager.i.JackpotContainer.SetActive(true);
        GameManager.i.JackpotHeader.SetActive(true);
        GameManager.i.JackpotManagerObj.SetActive(true);
        GameManager.i.panelAdmContainer.SetActive(true);
        GameManager.i.panelAdmHeader.SetActive(true);
        GameManager.i.CreditsContainer.SetActive(true);
        GameManager.i.CreditsHeader.SetActive(true);
        GameManager.i.coinflipContainer.SetActive(true);
        GameManager.i.coinflipHeader.SetActive(true);
        GameManager.i.coinflipManager.SetActive(true);
    }

    void Update () {
        // The refresh countdown runs down while the other two timers run up; all three start from
        // Time.time in Start.
        heldTimeOdstepPomiedzyRefreshem -= Time.deltaTime;
        heldTimeZanikanie += Time.deltaTime;
        heldTimeLoading += Time.deltaTime;

        if(heldTimeOdstepPomiedzyRefreshem <= 0.00f)
        {
            heldTimeOdstepPomiedzyRefreshem = 0.00f;
            mogeRefreshowac = true;
        }


        loadingBar.size = LoadingInt / LoadingMax;
        if(ladujDalej == true)
        {
            if (heldTimeLoading >= odstepCzasowy)
            {
                // The counter still advances when it equals LoadingMax, so it reaches LoadingMax +
                // 1 before the next tick sets zanikanie. With LoadingMax 50, the fade starts on
                // the tick after the counter reaches 51.
                if (LoadingInt <= LoadingMax)
                {
                    LoadingInt += 1;
                }
                else
                {

                    zanikanie = true;

                }
                heldTimeLoading = 0;
            }
        }

        // Counting halts at 11 and resumes only when ladujDalej is set true again, as PlayOffline
        // and RefreshIE do.
        if(LoadingInt == 10f)
        {
            ladujDalej = false;
            LoadingInt = 11f;

        }

        if (LoadingInt == 30f)
        {

            // Jumping to 31 keeps this check from repeating on later frames while counting is
            // halted.
            ladujDalej = false;
            LoadingInt = 31f;
            // GetHtmlFromUri runs synchronously, so this frame waits for the reply. It returns at
            // most the first 80 characters, so the marker checked below must appear within them.
            string html = GetHtmlFromUri("http://google.com"); 
         
            // An empty result means the request threw or the status was outside 200 to 298;
            // counting stays halted.
            if (html == ""){
                //NO INTERNET CONNECTION
                NoInternetConnectionContainer.SetActive(true);

            }else{
                if (html.Contains("schema.org/WebPage")){
                    //WITH INTERNET CONNECTION
                    ladujDalej = true;
                }else{
                    NoInternetConnectionContainer.SetActive(true);
                }
            }

    }

        //PRZERWA
        if (LoadingInt == 50f)
        {
            // Online, counting halts at 51 until ZaktualizujPrzerweTechniczna finishes its check.
            // Offline, the counter is left at 50, so the panel reset below repeats each frame
            // until the next tick; with the LoadingMax of 50 set by PlayOffline, that tick leads
            // to 51 and then to the fade.
            if(playingOffline == false)
            {
                ladujDalej = false;
                this.StartCoroutine(ZaktualizujPrzerweTechniczna());
                Debug.Log("SPPAWDZAM PRZERWE TECHNICZNA");
                LoadingInt = 51f;
            }
            else
            {
                GameManager.i.ClickerContainer.SetActive(true);
                GameManager.i.ClickerHeader.SetActive(true);
                GameManager.i.ClickerManager.SetActive(true); 
                GameManager.i.RouletteContainer.SetActive(false);
                GameManager.i.RouletteHeader.SetActive(false);
                GameManager.i.RouletteManagerObj.SetActive(false);
                GameManager.i.ProfileContainer.SetActive(false);
                GameManager.i.ProfileHeader.SetActive(false);
                GameManager.i.PlayersContainer.SetActive(false);
                GameManager.i.PlayersHeader.SetActive(false);
                GameManager.i.CrashContainer.SetActive(false);
                GameManager.i.CrashHeader.SetActive(false);
                GameManager.i.CrashManagerObj.SetActive(false);
                GameManager.i.FreeCoinsContainer.SetActive(false);
                GameManager.i.FreeCoinsHeader.SetActive(false);
                GameManager.i.JackpotContainer.SetActive(false);
                GameManager.i.JackpotHeader.SetActive(false);
                GameManager.i.JackpotManagerObj.SetActive(false);
                GameManager.i.panelAdmContainer.SetActive(false);
                GameManager.i.panelAdmHeader.SetActive(false);
                GameManager.i.CreditsContainer.SetActive(false);
                GameManager.i.CreditsHeader.SetActive(false);
                GameManager.i.coinflipContainer.SetActive(false);
                GameManager.i.coinflipHeader.SetActive(false);
                GameManager.i.coinflipManager.SetActive(false);
            }

        }

        //PRZECHODZIMY DALEJ
        if (LoadingInt == 100f)
        {
            // This step and the later ones do not move the counter, so each block runs on every
            // frame while LoadingInt holds its value, until the next tick.
            if( playingOffline == false)
            {
            //SPRAWDZAM WERSJE I NICKI MODERATOROW
            this.StartCoroutine(SprawdzWersje());
            this.StartCoroutine(ZaladujNickiModeratorow());

            }

            // Shows the chosen avatar and nick in online and offline runs alike;
            // idWybranegoAvataru must be a valid index into avataryDlaGracza.
            ProfilManager.i.avatar.GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];
            ProfilManager.i.nickText.text = GameManager.i.nickGracza;
        }

        //SPRAWDZAM O MOD
        if (LoadingInt == 130f)
        {
            if(playingOffline == false)
            { 
                // These coroutines run on this object, so Unity stops them if it is deactivated at
                // the end of the fade before they finish.
                this.StartCoroutine(ProfilManager.i.PobierzIp());
                this.StartCoroutine(ProfilManager.i.ZaladujListeZarejestrowanychGraczy());
                Debug.Log("LADUJE NICKI MODERATOROW");
            }
            
        }

        //SPRAWDZAM RANGE GRACZA ORAZ OGLOSZENIE
        if (LoadingInt == 140f)
        {
            if(playingOffline == false)
            {
                ProfilManager.i.SprawdzRange();
                this.StartCoroutine(ProfilManager.i.ZaktualizujOgloszenie());
                Debug.Log("SPRAWDZAM RANGE");
                // SprawdzRange runs synchronously just above. Any rank other than the exact string
                // Player enables przyciskDostepuDoCentrumDowodzenia, and offline the rank is
                // forced to Player.
                if (ProfilManager.i.RangaGracza != "Player")
                {
                    GameManager.i.przyciskDostepuDoCentrumDowodzenia.SetActive(true);
                }
                else
                {
                    GameManager.i.przyciskDostepuDoCentrumDowodzenia.SetActive(false);

                }
            }else{

                ProfilManager.i.RangaGracza = "Player";

            }
        }

        //ZAPISUJE GRACZA NA SERWERZE
        if (LoadingInt == 180f)
        {
            if(playingOffline == false)
            {
                this.StartCoroutine(ProfilManager.i.ZarejestrujGraczaNaServerze());
                this.StartCoroutine(GameManager.i.ZaladujBazeGraczy());
                Debug.Log("LADUJE BAZE GRACZY");
            }
        }

        //WCZYTUJE GRACZY DO PANELU                                      
        if (LoadingInt == 200f)
        {
            if(playingOffline == false)
            {
                GameManager.i.ZaladujGraczyDoPanelu();
                Debug.Log("WCZYTUJE GRACZY");
            }
        }

        //WLACZA STRONE
        if (LoadingInt == 210f)
        {
            if(playingOffline == false)
            {
                // SprawdzGifty runs on ProfilManager and so outlives this object, while
                // WejdzNaEvraBex runs here.
                this.StartCoroutine(WejdzNaEvraBex());
                ProfilManager.i.StartCoroutine(ProfilManager.i.SprawdzGifty());

            }


            GameManager.i.ClickerContainer.SetActive(true);
            GameManager.i.ClickerHeader.SetActive(true);
            GameManager.i.ClickerManager.SetActive(true);
            GameManager.i.RouletteContainer.SetActive(false);
            GameManager.i.RouletteHeader.SetActive(false);
            GameManager.i.RouletteManagerObj.SetActive(false);
            GameManager.i.ProfileContainer.SetActive(false);
            GameManager.i.ProfileHeader.SetActive(false);
            GameManager.i.PlayersContainer.SetActive(false);
            GameManager.i.PlayersHeader.SetActive(false);
            GameManager.i.CrashContainer.SetActive(false);
            GameManager.i.CrashHeader.SetActive(false);
            GameManager.i.CrashManagerObj.SetActive(false);
            GameManager.i.FreeCoinsContainer.SetActive(false);
            GameManager.i.FreeCoinsHeader.SetActive(false);
            GameManager.i.JackpotContainer.SetActive(false);
            GameManager.i.JackpotHeader.SetActive(false);
            GameManager.i.JackpotManagerObj.SetActive(false);
            GameManager.i.panelAdmContainer.SetActive(false);
            GameManager.i.panelAdmHeader.SetActive(false);
            GameManager.i.CreditsContainer.SetActive(false);
            GameManager.i.CreditsHeader.SetActive(false);
            GameManager.i.coinflipContainer.SetActive(false);
            GameManager.i.coinflipHeader.SetActive(false);
            GameManager.i.coinflipManager.SetActive(false);
        }

        //TU SIE BEDZIE ZANIKAC LADOWANIE
        if (zanikanie == true)
        {
            // heldTimeZanikanie is not reset until the fade ends, so after the first frames this
            // passes every frame and the fade moves one color per frame.
            if (heldTimeZanikanie >= 0.01f)
            {
                // From step 20 on, the panels are reset to the clicker view on every frame of the
                // fade.
                if(aktualnyIntZanikania >= 20)
                {
                    GameManager.i.ClickerContainer.SetActive(true);
                    GameManager.i.ClickerHeader.SetActive(true);
                    GameManager.i.ClickerManager.SetActive(true);
                    GameManager.i.RouletteContainer.SetActive(false);
                    GameManager.i.RouletteHeader.SetActive(false);
                    GameManager.i.RouletteManagerObj.SetActive(false);
                    GameManager.i.ProfileContainer.SetActive(false);
                    GameManager.i.ProfileHeader.SetActive(false);
                    GameManager.i.PlayersContainer.SetActive(false);
                    GameManager.i.PlayersHeader.SetActive(false);
                    GameManager.i.CrashContainer.SetActive(false);
                    GameManager.i.CrashHeader.SetActive(false) ;
                    GameManager.i.CrashManagerObj.SetActive(false);
                    GameManager.i.FreeCoinsContainer.SetActive(false);
                    GameManager.i.FreeCoinsHeader.SetActive(false);
                    GameManager.i.JackpotContainer.SetActive(false);
                    GameManager.i.JackpotHeader.SetActive(false);
                    GameManager.i.JackpotManagerObj.SetActive(false);
                    GameManager.i.panelAdmContainer.SetActive(false);
                    GameManager.i.panelAdmHeader.SetActive(false);
                    GameManager.i.CreditsContainer.SetActive(false);
                    GameManager.i.CreditsHeader.SetActive(false);
                    GameManager.i.coinflipContainer.SetActive(false);
                    GameManager.i.coinflipHeader.SetActive(false);
                    GameManager.i.coinflipManager.SetActive(false);

                }

                // The background takes listaKolorowLoga, while logo and info take
                // listaKolorowBialych, all at the current step.
                tlo.GetComponent<Image>().color = listaKolorowLoga[aktualnyIntZanikania];
                logo.GetComponent<Image>().color = listaKolorowBialych[aktualnyIntZanikania];
                info.GetComponent<Text>().color = listaKolorowBialych[aktualnyIntZanikania];
                scrollBar.GetComponent<Image>().color = listaKolorowPaska[aktualnyIntZanikania];
                // Step 25 is drawn in the same frame in which the else branch ends the screen, so
                // steps 0 to 25 each get exactly one frame.
                if (aktualnyIntZanikania < 25)
                {
                    aktualnyIntZanikania += 1;
                }
                else
                {
                    // Destroys every red, green and gray roulette bot object, then zeroes the
                    // bots' max bets further down.
                    if(RouletteManager.i.botsRedObjects.Length >= 1)
                    {
                        for (int i = 0; i < RouletteManager.i.botsRedObjects.Length; i++)
                        {
                            Destroy(RouletteManager.i.botsRedObjects[i].gameObject);
                        }
                    }
                    if (RouletteManager.i.botsGreenObjects.Length >= 1)
                    {
                        for (int i = 0; i < RouletteManager.i.botsGreenObjects.Length; i++)
                        {
                            Destroy(RouletteManager.i.botsGreenObjects[i].gameObject);
                        }
                    }
                    if (RouletteManager.i.botsGrayObjects.Length >= 1)
                    {
                        for (int i = 0; i < RouletteManager.i.botsGrayObjects.Length; i++)
                        {
                            Destroy(RouletteManager.i.botsGrayObjects[i].gameObject);
                        }
                    }


                    // Started on ProfilManager, so it keeps running after this object is
                    // deactivated below.
                    ProfilManager.i.StartCoroutine(ProfilManager.i.DodajOnline());


                    RouletteManager.i.BotsMaxBetRed = 0;
                    RouletteManager.i.BotsMaxBetGreen = 0;
                    RouletteManager.i.BotsMaxBetGray = 0;

                    // Deactivating stops Update and any coroutines still running on this object,
                    // but the rest of this block still runs in the current call.
                    this.gameObject.SetActive(false);

                    heldTimeZanikanie = 0.00f;
                    GameManager.i.loadingScreenMinal = true;


                    GameManager.i.ClickerContainer.SetActive(true);
                    GameManager.i.ClickerHeader.SetActive(true);
                    GameManager.i.ClickerManager.SetActive(true);
                    GameManager.i.RouletteContainer.SetActive(false);
                    GameManager.i.RouletteHeader.SetActive(false);
                    GameManager.i.RouletteManagerObj.SetActive(false);
                    GameManager.i.ProfileContainer.SetActive(false);
                    GameManager.i.ProfileHeader.SetActive(false);
                    GameManager.i.PlayersContainer.SetActive(false);
                    GameManager.i.PlayersHeader.SetActive(false);
                    // playersInfoContainer is shown only when graczZobaczylInfoWPlayersach is 0,
                    // and selectAvatarContainer only when pierwszeUruchomienie is 1.
                    if (GameManager.i.graczZobaczylInfoWPlayersach == 0)
                    {
                        GameManager.i.playersInfoContainer.SetActive(true);
                    }else{
                        GameManager.i.playersInfoContainer.SetActive(false);
                    }
                    GameManager.i.CrashContainer.SetActive(false);
                    GameManager.i.CrashHeader.SetActive(false);
                    GameManager.i.CrashManagerObj.SetActive(false);
                    GameManager.i.FreeCoinsContainer.SetActive(false);
                    GameManager.i.FreeCoinsHeader.SetActive(false);
                    GameManager.i.JackpotContainer.SetActive(false);
                    GameManager.i.JackpotHeader.SetActive(false);
                    GameManager.i.JackpotManagerObj.SetActive(false);
                    GameManager.i.panelAdmContainer.SetActive(false);
                    GameManager.i.panelAdmHeader.SetActive(false);
                    GameManager.i.CreditsContainer.SetActive(false);
                    GameManager.i.CreditsHeader.SetActive(false);
                    GameManager.i.coinflipContainer.SetActive(false);
                    GameManager.i.coinflipHeader.SetActive(false);
                    GameManager.i.coinflipManager.SetActive(false);
                    if(ZapisGry.i.pierwszeUruchomienie == 1)
                    {
                        ProfilManager.i.selectAvatarContainer.SetActive(true);
                    }
                }
            }
        }
	}
    public void Refresh()
    {
        // Cooldown and skip-flag checks happen inside RefreshIE, not here.
        this.StartCoroutine(RefreshIE());
    }
    public void PrzejdzDoGooglePlay()
    {
        // Uses the link read by SprawdzWersje, then quits.
        Application.OpenURL(linkDoNowejWersji);
        Application.Quit();
    }
    /// <summary>
    /// Expects at least one non-empty line whose first two comma-separated fields are a version and
    /// a link. Any mismatch with GameManager.i.wersjaGry, older or newer, halts loading and shows
    /// newVersionContainer.
    /// </summary>
    public IEnumerator SprawdzWersje()
    {
        WWW w = new WWW("http://game-data.example/baza_danych/king_of_gambling/version.txt");
        yield return w;
        string ZawartoscPliku = w.text;
        string[] linie = ZawartoscPliku.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        string[] dane = linie[0].Split(',');

        if(GameManager.i.wersjaGry != dane[0])
        {
            ladujDalej = false;
            newVersionContainer.SetActive(true);
            linkDoNowejWersji = dane[1];
        }

        StopCoroutine("SprawdzWersje");
    }
    /// <summary>
    /// Only waits for the request to finish; the response is not read.
    /// </summary>
    public IEnumerator WejdzNaEvraBex()
    {
        WWW w = new WWW("http://game-data.example/");
        yield return w;


        StopCoroutine("WejdzNaEvraBex");
    }
    public IEnumerator ZaladujNickiModeratorow()
    {
        WWW w = new WWW("http://game-data.example/baza_danych/king_of_gambling/mods.txt");
        yield return w;

        // Splitting on CR and LF separately with RemoveEmptyEntries means CRLF line endings leave
        // no blank entries.
        ProfilManager.i.nickiModeratorow = w.text.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        StopCoroutine("ZaladujNickiModeratorow");
    }
    public void WyjdzZGry()
    {
        Application.Quit();
    }
    /// <summary>
    /// Returns up to 80 characters of the body for statuses 200 to 298, or an empty string when the
    /// request throws. WebRequest.Create sits outside the try, so a malformed URI throws to the
    /// caller.
    /// </summary>
    public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);   
        try
        {
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                    {
                        //We are limiting the array to 80 so we don't have
                        //to parse the entire html document
                        char[] cs = new char[80];
                        // Read may fill fewer than 80 slots, and the unfilled ones stay '\0' but
                        // are appended too, so a successful result is always 80 characters long.
                        reader.Read(cs, 0, cs.Length);
                        foreach (char ch in cs)
                        {
                            html += ch;
                        }
                    }
                }
            }
        }catch{
            return "";
        }
        return html;
    }
    public void PlayOffline()
    {
        // Allowed only when pierwszeUruchomienie is 0. Otherwise an InformationScript message is
        // placed at the center of RouletteManager.i.miejsceNaErrory, and loading stays halted.
        if(ZapisGry.i.pierwszeUruchomienie == 0)
        {
        playingOffline = true;
        NoInternetConnectionContainer.SetActive(false);
        // Lowering LoadingMax to 50 makes the offline step at 50 the last one before the fade. The
        // bar rescales at once, so 31 / 50 = 0.62.
        LoadingMax = 50;
        ladujDalej = true;
        ProfilManager.i.avatar.GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];
        ProfilManager.i.nickText.text = GameManager.i.nickGracza;
        }
        else
        {
            GameObject informacja = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0.0f, 0.0f, transform.position.z), transform.localRotation);
            informacja.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
            informacja.transform.localPosition = new Vector2(0.0f, 0.0f);
            informacja.transform.localScale = new Vector2(1.0f, 1.0f);
            informacja.transform.GetComponent<InformationScript>().mojTekst = "FIRST RUN REQUIRE INTERNET CONNECTION!";


        }
    }
    /// <summary>
    /// Does the same fetch as ZaktualizujPrzerweTechniczna, but behind the cooldown and without the
    /// report list or retry. A completed check sets a 30-second cooldown, and a blocked call shows
    /// the remaining time, e.g. 12.3456 prints as 12.35 with N2.
    /// </summary>
    public IEnumerator RefreshIE()
    {
        if(GameManager.i.ominPrzerweTechniczna == false)
        { 
            if (mogeRefreshowac == true)
            {
                //SPRAWDZAM PRZERWE TECHNICZNA
                WWW w = new WWW("http://game-data.example/baza_danych/king_of_gambling/przerwa.txt");
                yield return w; 
                string ZawartoscPliku = w.text;
                pobraneDane = ZawartoscPliku.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                yield return new WaitForSeconds(1.0f);
                if (w.text != GameManager.i.puste)
                {
                    przerwa = pobraneDane[0];
                    powodPL = pobraneDane[1];
                    powodEN = pobraneDane[2];
                    powodGE = pobraneDane[3];
                    // While the break is on, loading stays halted and a message is placed 400
                    // units above this object's origin; infoText is not updated here.
                    if (przerwa == "tak")
                    {
                        ladujDalej = false;


                        GameObject informacja = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0.0f, 0.0f, transform.position.z), transform.localRotation);
                        informacja.transform.parent = transform;
                        informacja.transform.localPosition = new Vector2(0.0f, 400.0f);
                        informacja.transform.localScale = new Vector2(1.0f, 1.0f);
                        informacja.transform.GetComponent<InformationScript>().mojTekst = "PLEASE WAIT!";
                    }
                    else
                    {
                        ladujDalej = true;
                        przerwaTechnicznaObj.SetActive(false);
                    }
                    heldTimeOdstepPomiedzyRefreshem = 30.00f;
                    mogeRefreshowac = false;
                }
                else
                {
                    // When the text equals puste, the finished request is yielded again and
                    // re-split. No cooldown is set, so the next call may fetch at once.
                    yield return w;
                    ZawartoscPliku = w.text;
                    pobraneDane = ZawartoscPliku.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                }
            }
            else
            {
                GameObject informacja = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0.0f, 0.0f, transform.position.z), transform.localRotation);
                informacja.transform.parent = transform;
                informacja.transform.localPosition = new Vector2(0.0f, 400.0f);
                informacja.transform.localScale = new Vector2(1.0f, 1.0f);
                informacja.transform.GetComponent<InformationScript>().mojTekst = "PLEASE WAIT " + heldTimeOdstepPomiedzyRefreshem.ToString("N2") + "S";


            }
        }
        else
        {
            // With ominPrzerweTechniczna set, the check is skipped and loading resumes at once.
            ladujDalej = true;
            przerwaTechnicznaObj.SetActive(false);
        }

            StopCoroutine("RefreshIE");
    }
    public IEnumerator ZaktualizujPrzerweTechniczna()
    {
        if(GameManager.i.ominPrzerweTechniczna == false)
        { 
            //SPRAWDZAM PRZERWE TECHNICZNA
            WWW w = new WWW("http://game-data.example/baza_danych/king_of_gambling/przerwa.txt");
            yield return w;
            string ZawartoscPliku = w.text;
            pobraneDane = ZawartoscPliku.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);

            yield return new WaitForSeconds(1.0f);
            if (w.text != GameManager.i.puste)
            {
                przerwa = pobraneDane[0];
                powodPL = pobraneDane[1];
                powodEN = pobraneDane[2];
                powodGE = pobraneDane[3];
                if (przerwa == "tak")
                {
                    ladujDalej = false;
                    przerwaTechnicznaObj.SetActive(true);
                    infoText.text = powodEN;

                }
                else
                {
                    ladujDalej = true;
                    przerwaTechnicznaObj.SetActive(false);
                }
            }
            else
            {
                // When the text equals puste, a fresh copy of this coroutine starts and this one
                // ends. Fetches therefore repeat, at least 1 second apart, until the text differs.
                yield return w;
                ZawartoscPliku = w.text;
                pobraneDane = ZawartoscPliku.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                this.StartCoroutine(ZaktualizujPrzerweTechniczna());
                yield break;

            }

            //SPRAWDZAM BAZE REPORTOW
            WWW w2 = new WWW("http://game-data.example/baza_danych/king_of_gambling/reporty.txt");
            yield return w2;
            string ZawartoscPliku2 = w2.text;
            ProfilManager.i.nickiOsobReportujacychBaze = ZawartoscPliku2.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }
        else
        {
            // Skipping the check also skips loading the report list.
            ladujDalej = true;
            przerwaTechnicznaObj.SetActive(false);
        }

        StopCoroutine("ZaktualizujPrzerweTechniczna");
    }

}
