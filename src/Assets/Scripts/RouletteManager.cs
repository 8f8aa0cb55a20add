/*
 * Runs a three-colour roulette round on a timer and handles the player's bets for it. Each frame,
 * Update spawns random bot bets, counts down to the spin, and scrolls the tile panel through its
 * phases: it speeds up, holds at top speed, then slows to a stop. It then pays out on
 * wylosowanaLiczbaTo and, after a short pause, clears everything for the next round. The public
 * bet-amount methods only change the pending stake iloscKoinowKtoreObstawiam. ZabetujKolor commits
 * that stake to one colour, but only while rozpoczetoSzykowanieLosowania is false. The round state
 * is shared through public fields and the static instance i.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Colour ids used throughout are 1 red, 2 green and 3 gray, and panel tags follow the same split.
/// A round goes through betting countdown, acceleration, top-speed hold, deceleration to zero,
/// payout, a 3 s pause, then reset.
/// </summary>
public class RouletteManager : MonoBehaviour
{
    /// <summary>
    /// Seconds left before the spin starts. Update subtracts deltaTime and starts acceleration once
    /// it reaches zero or below.
    /// </summary>
    public float heldTimeOdliczanieDoLosowania;
    public Text textTimera;
    public Scrollbar timerBar;
    public GameObject timerBarObj;
    /// <summary>
    /// Set when the countdown ends and cleared only at the post-result reset. While it is true, no
    /// bot bets are added and ZabetujKolor rejects bets.
    /// </summary>
    public bool rozpoczetoSzykowanieLosowania;
	
    /// <summary>
    /// Scroll speed of panelZKratkami in local units per second. It is 300 while idle, climbs to a
    /// cap of 5000 while spinning and reaches 0 when stopped.
    /// </summary>
    public float predkoscPaska;
	
    /// <summary>
    /// Phase flags checked in Update. przyspieszanie raises the speed, zwalnianie lowers it to a
    /// floor of 300, and zatrzymywanie lowers it to zero and triggers the payout.
    /// </summary>
    public  bool przyspieszanie;
    public bool zwalnianie;
    public bool zatrzymywanie;
	
    /// <summary>
    /// Time accumulators that Update grows by deltaTime every frame; each is compared against a
    /// phase's tick threshold.
    /// </summary>
    public float heldTimePrzyspieszanie;
    public float heldTimeZwalnianie;
    public float heldTimeZatrzymywanie;
	
    public GameObject panelZKratkami;
	/// <summary>
	/// Speed added or removed on each passing tick of the matching phase.
	/// </summary>
	public int wartoscPrzyspieszania;
    public int wartoscZwalniania;
    public int wartoscZatrzymywania;
    public float odstepCzasowyPrzyspieszania;
    public float odstepCzasowyZatrzymywania;
    public float odstepCzasowyZwalniania;
    /// <summary>
    /// Seconds spent at top speed before zatrzymywanie begins. It is set to 2 when the speed first
    /// reaches 5000.
    /// </summary>
    public float heldTimeOdstepPomiedzyZatrzymaniemAZwalnianiem;
    /// <summary>
    /// True during the top-speed hold. When the hold runs out, Update clears it and switches on
    /// zatrzymywanie.
    /// </summary>
    public bool pasekZostalZwolniony;
	
	/// <summary>
	/// Result that the payout reads when the panel stops. 0 pays green, 1 to 7 pay red and 8 or
	/// more pay gray; a negative value matches no branch.
	/// </summary>
	public int wylosowanaLiczbaTo;
	/// <summary>
	/// Seconds left in the pause after a result. When it runs out, the round is reset.
	/// </summary>
	public float heldTimeOdstepPomiedzyOdliczaniemDoKolejnegoLosowania;
	public bool trwaOdstepPrzedRozpoczeciemOdliczaniaDoKolejnegoLosowania;
    public GameObject miejsceNaZrespieniePoprzedniejWylosowanejLiczby;
    public GameObject poprzedniaWylosowanaLiczbaPrefab;
    public Color kolorCzerowny;
    public Color kolorZielony;
    public Color kolorCzarny;
    /// <summary>
    /// Countdown length for every round after the first. It is also the divisor for the timer bar
    /// fraction.
    /// </summary>
    public float czasCzekaniaNaKolejneLosowanie;
    public GameObject scrollRectObj;
    public  ScrollRect numerkiScroll;

    /// <summary>
    /// Bet the player is preparing, not yet committed. The bet-amount buttons change it, and
    /// ZabetujKolor deducts it from the coins.
    /// </summary>
    public GameObject[] kratkiObjects;
    public Text coinsText;
    public Text iloscKoinowKtoreObstawiamText;
    public int iloscKoinowKtoreObstawiam;

    /// <summary>
    /// Refreshed by tag at the top of every Update. The reset then destroys whatever these arrays
    /// held in that frame.
    /// </summary>
    public GameObject[] botsRedObjects;
    public GameObject[] botsGreenObjects;
    public GameObject[] botsGrayObjects;

    public GameObject botsRedPanelObj;
    public GameObject botsGreenPanelObj;
    public GameObject botsGrayPanelObj;

    public ScrollRect botsRedScrollRect;
    public ScrollRect botsGreenScrollRect;
    public ScrollRect botsGrayScrollRect;

    public float odstepCzasowyPomiedzyBetowaniemNowegoBota;
    public GameObject botPrefab;

    /// <summary>
    /// Running totals per colour, built from bot stakes plus the player's own stake. They are shown
    /// as "Total" and zeroed at reset.
    /// </summary>
    public int BotsMaxBetRed;
    public int BotsMaxBetGreen;
    public int BotsMaxBetGray;

    public Text maxBetsRedText;
    public Text maxBetsGreenText;
    public Text maxBetsGrayText;

    /// <summary>
    /// One flag per bot nickname index, where 1 means that nick already bet this round. It is
    /// indexed with ids drawn from GameManager.i.nazwyBotow, so it must be at least that long.
    /// </summary>
    public int[] idBotowUzytych;
    public int iloscBotowDodanychWTejRundzie;

    /// <summary>
    /// Colour the player committed to this round, or 0 if none. A non-zero value blocks a second
    /// bet until the reset.
    /// </summary>
    public int GraczZabetowalKolor;

    /// <summary>
    /// Stake per colour. The one for the winning colour is multiplied by its payout factor after a
    /// win, so "My bet" then shows the returned amount.
    /// </summary>
    public int GraczZabetowalTyleCoinsowNaRed;
    public int GraczZabetowalTyleCoinsowNaGreen;
    public int GraczZabetowalTyleCoinsowNaGray;

    public Text myBetRedText;
    public Text myBetGreenText;
    public Text myBetGrayText;

    public Color winColor;
    public Color failColor;
    public Color defaultColor;

    public GameObject myBetRedObj;
    public GameObject myBetGreenObj;
    public GameObject myBetGrayObj;

    public GameObject maxBetsRedObj;
    public GameObject maxBetsGreenObj;
    public GameObject maxBetsGrayObj;

    public GameObject miejsceNaInformacjeOBetAmount;
    public GameObject miejsceNaInformacjeOZmianeHajsu;
    public GameObject miejsceNaInformacjeZeBetujeNaRed;
    public GameObject miejsceNaInformacjeZeBetujeNaGreen;
    public GameObject miejsceNaInformacjeZeBetujeNaGray;
    public GameObject miejsceNaErrory;
    public GameObject informacjePrefab;

    public Scrollbar redBetsScrollbar;
    public Scrollbar greenBetsScrollbar;
    public Scrollbar gratBetsScrollbar;

    /// <summary>
    /// Instance set in Awake, through which other scripts and ZabetujKolor reach this manager.
    /// </summary>
    public static RouletteManager i;

	/// <summary>
	/// Most timers are seeded with Time.time. The countdown is then overwritten with 15, so the
	/// first round always waits 15 s whatever czasCzekaniaNaKolejneLosowanie is.
	/// </summary>
	void Start () {
		heldTimeOdliczanieDoLosowania = Time.time;
		heldTimeOdstepPomiedzyZatrzymaniemAZwalnianiem = Time.time;
        heldTimeOdstepPomiedzyOdliczaniemDoKolejnegoLosowania = Time.time;
        heldTimeOdliczanieDoLosowania = 15.0f;
		heldTimePrzyspieszanie = Time.time;
		heldTimeZatrzymywanie = Time.time;
		heldTimeZwalnianie = Time.time;
        
		// Seeding with Time.time and then adding deltaTime means this interval starts already
		// large, so a bot can bet on the very first frames.
		odstepCzasowyPomiedzyBetowaniemNowegoBota = Time.time;

	}

    public void Awake()
    {
        // Set in Awake so that other scripts' Start methods can already reach the instance.
        i = this;
    }

	// Update is called once per frame
	void Update () {

        // The stake is displayed before the negative check below, so a negative value can show for
        // one frame before it is clamped to 0.
        iloscKoinowKtoreObstawiamText.text = iloscKoinowKtoreObstawiam.ToString("N0");
        coinsText.text = "GC: " + GameManager.i.coinsy.ToString("N0");

        if (iloscKoinowKtoreObstawiam < 0)
        {
            iloscKoinowKtoreObstawiam = 0;
        }

        // Interval since the last bot attempt. It is reset after every attempt, whether or not a
        // bot was actually added.
        odstepCzasowyPomiedzyBetowaniemNowegoBota+=Time.deltaTime;

        // Finding objects by tag each frame picks up both bot entries and the player's own entry,
        // since ZabetujKolor gives it the same tags.
        botsRedObjects = GameObject.FindGameObjectsWithTag("RouletteRedBots");
        botsGreenObjects = GameObject.FindGameObjectsWithTag("RouletteGreenBots");
        botsGrayObjects = GameObject.FindGameObjectsWithTag("RouletteGrayBots");

        int iloscCzerwonych = botsRedObjects.Length;
        int iloscZielonych = botsGreenObjects.Length;
        int iloscSzarych = botsGrayObjects.Length;

        // Both language flags are checked independently. If both are 1, the Polish block runs
        // second and its text wins.
        if (LanguageManager.i.wybralJezykAngielski == 1)
        {
            myBetRedText.text = "My bet: " + GraczZabetowalTyleCoinsowNaRed.ToString("N0");
            maxBetsRedText.text = "Total: " + BotsMaxBetRed.ToString("N0");
            myBetGreenText.text = "My bet: " + GraczZabetowalTyleCoinsowNaGreen.ToString("N0");
            maxBetsGreenText.text = "Total: " + BotsMaxBetGreen.ToString("N0");
            myBetGrayText.text = "My bet: " + GraczZabetowalTyleCoinsowNaGray.ToString("N0");
            maxBetsGrayText.text = "Total: " + BotsMaxBetGray.ToString("N0");
        }

        if (LanguageManager.i.wybralJezykPolski == 1)
        {
            myBetRedText.text = "Mój bet: " + GraczZabetowalTyleCoinsowNaRed.ToString("N0");
            maxBetsRedText.text = "Total: " + BotsMaxBetRed.ToString("N0");
            myBetGreenText.text = "Mój bet: " + GraczZabetowalTyleCoinsowNaGreen.ToString("N0");
            maxBetsGreenText.text = "Total: " + BotsMaxBetGreen.ToString("N0");
            myBetGrayText.text = "Mój bet: " + GraczZabetowalTyleCoinsowNaGray.ToString("N0");
            maxBetsGrayText.text = "Total: " + BotsMaxBetGray.ToString("N0");
        }

        // A new threshold between 0.2 and 3 s is drawn every frame, so bots arrive at irregular
        // intervals instead of a fixed rate.
        if (odstepCzasowyPomiedzyBetowaniemNowegoBota >= UnityEngine.Random.Range(0.2f, 3f))
        {
            if (rozpoczetoSzykowanieLosowania == false)
            {
                // Integer Random.Range excludes the upper bound, so this is 1 to 14. 1 to 5 go
                // red, 6 to 10 green and 11 to 14 gray, giving gray four chances in fourteen
                // against five each.
                int coWylosowalo = UnityEngine.Random.Range(1, 15);
                // Bot stake of 5 to 9999 coins, with the upper bound excluded.
                int ileSypnal = UnityEngine.Random.Range(5, 10000);
                // The same index picks both the nick and the avatar, so GameManager.i.avatary must
                // be at least as long as nazwyBotow.
                int idNicka = UnityEngine.Random.Range(0, GameManager.i.nazwyBotow.Length);

                // Each nick bets at most once per round. If the drawn nick is taken, nothing is
                // spawned this interval.
                if (idBotowUzytych[idNicka] == 0)
                {
                    GameObject go = UnityEngine.Object.Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                    go.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nazwyBotow[idNicka];
                    go.transform.Find("Bet").GetComponent<Text>().text = "GC: " + ileSypnal.ToString("N0");
                    go.transform.Find("Avatar").GetComponent<Image>().sprite = GameManager.i.avatary[idNicka];

                    if (coWylosowalo >= 1 && coWylosowalo <= 5)
                    {
                        go.transform.parent = botsRedPanelObj.transform;
                        BotsMaxBetRed += ileSypnal;
                        go.tag = "RouletteRedBots";
                        idBotowUzytych[idNicka] = 1;
                        iloscBotowDodanychWTejRundzie++;
                    }

                    if (coWylosowalo > 5 && coWylosowalo <= 10)
                    {
                        go.transform.parent = botsGreenPanelObj.transform;
                        BotsMaxBetGreen += ileSypnal;
                        go.tag = "RouletteGreenBots";
                        idBotowUzytych[idNicka] = 1;
                        iloscBotowDodanychWTejRundzie++;
                    }

                    if (coWylosowalo > 10 && coWylosowalo <= 15)
                    {
                        go.transform.parent = botsGrayPanelObj.transform;
                        BotsMaxBetGray += ileSypnal;
                        go.tag = "RouletteGrayBots";
                        idBotowUzytych[idNicka] = 1;
                        iloscBotowDodanychWTejRundzie++;
                    }
                    // Position and scale are set after reparenting so the entry sits at the origin
                    // of its panel at unit size. The panel's layout can then place it.
                    go.transform.localPosition = new Vector2(0, 0);
                    go.transform.localScale = new Vector2(1, 1);
                 }
            }

            odstepCzasowyPomiedzyBetowaniemNowegoBota=0f;
        }

        // Post-result pause. It counts down the 3 s set at the stop, then resets the round in a
        // single frame.
        if (trwaOdstepPrzedRozpoczeciemOdliczaniaDoKolejnegoLosowania==true)
        {
            if (heldTimeOdstepPomiedzyOdliczaniemDoKolejnegoLosowania>0f)
            {
                heldTimeOdstepPomiedzyOdliczaniemDoKolejnegoLosowania -= Time.deltaTime;
            }
            else if (heldTimeOdstepPomiedzyOdliczaniemDoKolejnegoLosowania<=0)
            {
                trwaOdstepPrzedRozpoczeciemOdliczaniaDoKolejnegoLosowania = false;
                // Later rounds count down from czasCzekaniaNaKolejneLosowanie, and the speed
                // returns to the 300 idle drift.
                heldTimeOdliczanieDoLosowania = czasCzekaniaNaKolejneLosowanie;
                rozpoczetoSzykowanieLosowania = false;
                timerBarObj.SetActive(true);
                predkoscPaska = 300f;

                // Destroys every tagged entry found this frame, including the player's own entry.
                // Destroy takes effect at the end of the frame, so the arrays stay valid during
                // these loops.
                if (botsRedObjects.Length >= 1)
                {
                    for (int i = 0; i < botsRedObjects.Length; i++)
                    {
                        Destroy(botsRedObjects[i].gameObject);
                    }
                }

                if (botsGreenObjects.Length >= 1)
                {
                    for (int i = 0; i < botsGreenObjects.Length; i++)
                    {
                        Destroy(botsGreenObjects[i].gameObject);
                    }
                }

                if (botsGrayObjects.Length >= 1)
                {
                    for (int i = 0; i < botsGrayObjects.Length; i++)
                    {
                        Destroy(botsGrayObjects[i].gameObject);
                    }
                }

                BotsMaxBetGray = 0;
                BotsMaxBetGreen = 0;
                BotsMaxBetRed = 0;

                // Frees every nick so bots can bet again next round.
                for (int i = 0; i < idBotowUzytych.Length; i++)
                {
                    idBotowUzytych[i] = 0;
                }

                iloscBotowDodanychWTejRundzie = 0;

                GraczZabetowalTyleCoinsowNaGray = 0;
                GraczZabetowalTyleCoinsowNaGreen = 0;
                GraczZabetowalTyleCoinsowNaRed = 0;

                // Clearing this lets ZabetujKolor accept a new bet.
                GraczZabetowalKolor = 0;

                maxBetsGrayObj.transform.GetComponent<Text>().color = defaultColor;
                maxBetsGreenObj.transform.GetComponent<Text>().color = defaultColor;
                myBetGrayObj.transform.GetComponent<Text>().color = defaultColor;
                myBetGreenObj.transform.GetComponent<Text>().color = defaultColor;
                myBetRedObj.transform.GetComponent<Text>().color = defaultColor;
                maxBetsRedObj.transform.GetComponent<Text>().color = defaultColor;
            }
        }

        // The countdown text is written here, but the acceleration block further down overwrites
        // it with "***ROLLING***" in the same frame once the spin starts.
        if (heldTimeOdliczanieDoLosowania > 0.0f)
        {
            heldTimeOdliczanieDoLosowania -= Time.deltaTime;
            if (LanguageManager.i.wybralJezykAngielski == 1)
            {
                textTimera.text = "Rolling in " + heldTimeOdliczanieDoLosowania.ToString("N2")+ "s...";
            }

            if (LanguageManager.i.wybralJezykPolski == 1)
            {
                textTimera.text = "Losowanie za " + heldTimeOdliczanieDoLosowania.ToString("N2") + "s...";
            }
        }

        // Top-speed hold. After the 2 s set when the cap is reached, it hands over to the stopping
        // phase.
        if (pasekZostalZwolniony == true)
        {
            heldTimeOdstepPomiedzyZatrzymaniemAZwalnianiem -= Time.deltaTime;
            if (heldTimeOdstepPomiedzyZatrzymaniemAZwalnianiem <= 0)
            {
                zatrzymywanie = true;
                heldTimeOdstepPomiedzyZatrzymaniemAZwalnianiem = 0;
                pasekZostalZwolniony = false;
            }
        }

        // Fraction of the countdown left, used as the bar size. For example, 7.5 s left of 15
        // gives 0.5. At 0 the bar object is hidden anyway.
        timerBar.size = heldTimeOdliczanieDoLosowania / czasCzekaniaNaKolejneLosowanie;

        // These accumulators only grow here. Once one passes 0.3 s, its random threshold check
        // passes on every frame, so its phase then changes speed once per frame.
        heldTimeZwalnianie += Time.deltaTime;		
        heldTimePrzyspieszanie += Time.deltaTime;
        heldTimeZatrzymywanie += Time.deltaTime;
		
        // Runs once per round, because rozpoczetoSzykowanieLosowania stays true until the reset.
        // Clamping the countdown to 0 stops the countdown block from running again.
        if (heldTimeOdliczanieDoLosowania <= 0f && rozpoczetoSzykowanieLosowania == false)
        {
            rozpoczetoSzykowanieLosowania = true;
            timerBarObj.SetActive(false);

            heldTimeOdliczanieDoLosowania = 0f;
            przyspieszanie = true;
        }

        // Moves the panel left toward x = -900 at predkoscPaska units per second, keeping its y.
        panelZKratkami.transform.localPosition = Vector3.MoveTowards(panelZKratkami.transform.localPosition, new Vector2(-900f, panelZKratkami.transform.localPosition.y), predkoscPaska * Time.deltaTime);

        // MoveTowards returns the exact target when it arrives, so the equality holds and the
        // panel wraps back to x = 1725 for an endless loop.
        if (panelZKratkami.transform.localPosition.x == -900)
        {
            panelZKratkami.transform.localPosition = new Vector2(1725, panelZKratkami.transform.localPosition.y);
        }

        if (przyspieszanie)
        {           
            // Adds wartoscPrzyspieszania per passing tick until the speed reaches 5000. For
            // example, with a step of 100 starting from 300 that takes 47 ticks.
            if (heldTimePrzyspieszanie >= UnityEngine.Random.Range(0.00001f, 0.3f))
            {
                predkoscPaska += wartoscPrzyspieszania;

                if (predkoscPaska >= 5000)
                {
                    przyspieszanie = false;
                    predkoscPaska = 5000;
                    pasekZostalZwolniony = true;
                    // Starts the 2 s top-speed hold handled above. Acceleration stops here, and
                    // the hold later switches on zatrzymywanie.
                    heldTimeOdstepPomiedzyZatrzymaniemAZwalnianiem = 2.0f;
                }
            }
			textTimera.text = "***ROLLING***";
        }
		
        // Lowers the speed by wartoscZwalniania per tick until it reaches the 300 floor, then
        // stops. It runs only while zwalnianie is set.
        if (zwalnianie)
        {
            if (heldTimeZwalnianie >= odstepCzasowyZwalniania)
            {
                predkoscPaska -= wartoscZwalniania;

                if (predkoscPaska <= 300)
                {
                    zwalnianie = false;
                    predkoscPaska = 300;
                }
            }
        }

        // Each passing frame removes 15 to 24 speed, since the integer upper bound is excluded.
        // Starting from 5000, reaching 0 takes roughly 210 to 330 ticks.
        if (zatrzymywanie == true && heldTimeZatrzymywanie >= UnityEngine.Random.Range(0.00001f, 0.3f))
        {
            predkoscPaska -= UnityEngine.Random.Range(15, 25);

            // Stop point. The result is fixed here, the 3 s pause is armed, and a chip coloured by
            // the result is added to the history strip.
            if (predkoscPaska <= 0)
            {
                zatrzymywanie = false;
                predkoscPaska = 0;

                textTimera.text = "Rolled number is " + wylosowanaLiczbaTo.ToString();

                trwaOdstepPrzedRozpoczeciemOdliczaniaDoKolejnegoLosowania = true;

                heldTimeOdstepPomiedzyOdliczaniemDoKolejnegoLosowania = 3.0f;

                GameObject go = Instantiate(poprzedniaWylosowanaLiczbaPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                go.transform.parent = miejsceNaZrespieniePoprzedniejWylosowanejLiczby.transform;
                go.transform.localPosition = new Vector2(0, 0);
                go.transform.localScale = new Vector2(1, 1);
                

                // Red result for 1 to 7. In this branch and the other two, each losing total goes
                // from T to -T and then subtracts itself, ending at 0. For example, 300 becomes
                // -300 and then 0.
                if (wylosowanaLiczbaTo <= 7 && wylosowanaLiczbaTo > 0)
                {
                    go.transform.GetComponent<Image>().color = kolorCzerowny;

                    int liczbaDoOddania = BotsMaxBetGreen*2;
                    BotsMaxBetGreen = BotsMaxBetGreen - liczbaDoOddania;

                    int liczbaDoOddania2 = BotsMaxBetGray*2;
                    BotsMaxBetGray = BotsMaxBetGray - liczbaDoOddania2;

                    maxBetsGrayObj.transform.GetComponent<Text>().color = failColor;
                    maxBetsGreenObj.transform.GetComponent<Text>().color = failColor;
                    myBetGrayObj.transform.GetComponent<Text>().color = failColor;
                    myBetGreenObj.transform.GetComponent<Text>().color = failColor;

                    myBetRedObj.transform.GetComponent<Text>().color = winColor;
                    maxBetsRedObj.transform.GetComponent<Text>().color = winColor;

                    // The stake was already deducted in ZabetujKolor, so adding double returns it
                    // plus an equal win. For example, 1000 coins minus a 100 stake leaves 900, and
                    // a win adds 200 to give 1100.
                    if (GraczZabetowalKolor == 1)
                    {
                        GameManager.i.coinsy += GraczZabetowalTyleCoinsowNaRed * 2;
                        GraczZabetowalTyleCoinsowNaRed *= 2;
                        ProfilManager.i.exp += 50;
                    }
                    BotsMaxBetGreen -= BotsMaxBetGreen;

                    BotsMaxBetGray -= BotsMaxBetGray;                    
                }

                // Any result of 8 or more counts as gray. The player is paid only if
                // GraczZabetowalKolor is 3.
                if (wylosowanaLiczbaTo >= 8)
                {
                    go.transform.GetComponent<Image>().color = kolorCzarny;

                    int liczbaDoOddania = BotsMaxBetGreen*2;
                    BotsMaxBetGreen = BotsMaxBetGreen - liczbaDoOddania;

                    int liczbaDoOddania2 = BotsMaxBetRed*2;
                    BotsMaxBetRed = BotsMaxBetRed - liczbaDoOddania2;

                    maxBetsRedObj.transform.GetComponent<Text>().color = failColor;
                    maxBetsGreenObj.transform.GetComponent<Text>().color = failColor;
                    myBetRedObj.transform.GetComponent<Text>().color = failColor;
                    myBetGreenObj.transform.GetComponent<Text>().color = failColor;

                    myBetGrayObj.transform.GetComponent<Text>().color = winColor;
                    maxBetsGrayObj.transform.GetComponent<Text>().color = winColor;

                    if (GraczZabetowalKolor == 3)
                    {
                        GameManager.i.coinsy += GraczZabetowalTyleCoinsowNaGray * 2;
                        GraczZabetowalTyleCoinsowNaGray *= 2;
                        ProfilManager.i.exp += 50;
                    }

                    BotsMaxBetGreen -= BotsMaxBetGreen;

                    BotsMaxBetRed -= BotsMaxBetRed;              
                }

                // Only 0 is green, and it pays 14 times the stake. For example, a 100 stake
                // returns 1400 on top of the coins left after the deduction.
                if (wylosowanaLiczbaTo == 0)
                {
                    go.transform.GetComponent<Image>().color = kolorZielony;

                    int liczbaDoOddania = BotsMaxBetRed*2;
                    BotsMaxBetRed = BotsMaxBetRed - liczbaDoOddania;

                    int liczbaDoOddania2 = BotsMaxBetGray*2;
                    BotsMaxBetGray = BotsMaxBetGray - liczbaDoOddania2;

                    maxBetsRedObj.transform.GetComponent<Text>().color = failColor;
                    maxBetsGreenObj.transform.GetComponent<Text>().color = winColor;
                    myBetRedObj.transform.GetComponent<Text>().color = failColor;
                    myBetGreenObj.transform.GetComponent<Text>().color = winColor;
                    myBetGrayObj.transform.GetComponent<Text>().color = failColor;
                    maxBetsGrayObj.transform.GetComponent<Text>().color = failColor;

                    if (GraczZabetowalKolor == 2)
                    {
                        GameManager.i.coinsy += GraczZabetowalTyleCoinsowNaGreen * 14;
                        GraczZabetowalTyleCoinsowNaGreen *= 14;
                        ProfilManager.i.exp += 300 ;
                    }

                    BotsMaxBetGray -= BotsMaxBetGray;

                    BotsMaxBetRed -= BotsMaxBetRed;            

                }


                // The history chip's "Liczba" child shows the result. The number strip is then
                // made horizontally scrollable and moved to x = -30000.
                go.transform.Find("Liczba").transform.GetComponent<Text>().text = wylosowanaLiczbaTo.ToString();
                numerkiScroll.horizontal = true;
                scrollRectObj.transform.localPosition = new Vector2(-30000, 0);
                
            }
            else
            {
				// Shown on frames where the speed is still above 0 after this tick, or where the
				// random threshold check failed.
				textTimera.text = "***ROLLING***";
            }
        }
    }

    /// <summary>
    /// Collects the red panel's direct children in hierarchy order and logs each name. It does not
    /// reorder them.
    /// </summary>
    public void SortRedBots()
    {
        List<GameObject> botyRed = new List<GameObject>();

        Transform parent = botsRedPanelObj.transform;
        foreach (Transform child in parent)
        {
            botyRed.Add(child.gameObject);
        }

        for (int i = 0; i < botyRed.Count; i++)
        {
            Debug.Log(botyRed[i].name);
        }
    }

    /// <summary>
    /// Adds the given amount to the pending stake and shows "+amount". It checks only that the
    /// player has some coins; the range and funds are checked later in ZabetujKolor.
    /// </summary>
    public void AddBetAmount(int ilosc)
    {
        if (GameManager.i.coinsy > 0)
        {
            iloscKoinowKtoreObstawiam += ilosc;

            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaInformacjeOBetAmount.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "+" + ilosc.ToString("N0");
        }
        else
        {
            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaErrory.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
        }
    }

    /// <summary>
    /// Shows the pending stake as a negative change and then zeroes it. For example, a stake of 250
    /// shows "-250".
    /// </summary>
    public void ClearBetAmount()
    {
        GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

        go.transform.parent = miejsceNaInformacjeOBetAmount.transform;
        go.transform.localPosition = new Vector2(0, 0);
        go.transform.localScale = new Vector2(1, 1);
        go.transform.GetComponent<InformationScript>().mojTekst = "-" + iloscKoinowKtoreObstawiam.ToString("N0");

        iloscKoinowKtoreObstawiam = 0;
    }

    /// <summary>
    /// Sets the stake to all current coins and shows the difference from the old stake. With 1000
    /// coins and a 300 stake it shows "+700"; a negative difference already carries its own minus
    /// sign.
    /// </summary>
    public void MaxBetAmount()
    {
        if (GameManager.i.coinsy > 0)
        {
            int liczbaKtoraMamJeszcze = GameManager.i.coinsy - iloscKoinowKtoreObstawiam;

            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaInformacjeOBetAmount.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);

            if (liczbaKtoraMamJeszcze > 0)
            {
                go.transform.GetComponent<InformationScript>().mojTekst = "+" + liczbaKtoraMamJeszcze.ToString("N0");
            }
            else
            {
                go.transform.GetComponent<InformationScript>().mojTekst = liczbaKtoraMamJeszcze.ToString("N0");
            }

            iloscKoinowKtoreObstawiam = GameManager.i.coinsy;
        }
        else
        {
            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaErrory.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
        }
    }

    /// <summary>
    /// Halves the stake with integer division, so 500 becomes 250 and shows "-250", and an odd 7
    /// becomes 3.
    /// </summary>
    public void PolowaBetAmount()
    {
        if (GameManager.i.coinsy > 0)
        {
            int polowa = iloscKoinowKtoreObstawiam / 2;

            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaInformacjeOBetAmount.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "-" + polowa.ToString("N0");

            iloscKoinowKtoreObstawiam = iloscKoinowKtoreObstawiam / 2;
        }
        else
        {
            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaErrory.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
        }
    }

    /// <summary>
    /// Shows the current stake as the increase and then doubles it. For example, 400 shows "+400"
    /// and becomes 800.
    /// </summary>
    public void DwukrotnoscBetAmount()
    {
        if (GameManager.i.coinsy > 0)
        {
            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaInformacjeOBetAmount.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "+" + iloscKoinowKtoreObstawiam.ToString("N0");

            iloscKoinowKtoreObstawiam = iloscKoinowKtoreObstawiam * 2;
        }
        else
        {
            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaErrory.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
        }
    }

    /// <summary>
    /// Commits the pending stake to colour idKoloru (1 red, 2 green, 3 gray, the same ids Update
    /// pays out on). The checks run in order: betting is still open, the stake is 1 to 500,000, the
    /// coins cover it, and no colour was chosen this round. Each failed check spawns an error
    /// message instead.
    /// </summary>
    public void ZabetujKolor(int idKoloru)
    {
        if (rozpoczetoSzykowanieLosowania == false)
        {
            if (iloscKoinowKtoreObstawiam >= 1 && iloscKoinowKtoreObstawiam <= 500000)
            {
                if (GameManager.i.coinsy > 0 && GameManager.i.coinsy >= iloscKoinowKtoreObstawiam)
                {
                    if (GraczZabetowalKolor == 0)
                    {
                        // Coins are deducted here at bet time. The payout in Update then adds back
                        // the stake times the colour's multiplier.
                        ProfilManager.i.iloscRozgrywekNaRuletce++;
                        GraczZabetowalKolor = idKoloru;
                        GameManager.i.coinsy -= iloscKoinowKtoreObstawiam;

                        if (idKoloru == 1)
                        {
                            // Only the chosen colour's stake is set and the others are zeroed, so
                            // at most one colour can pay out.
                            GraczZabetowalTyleCoinsowNaRed = iloscKoinowKtoreObstawiam;
                            GraczZabetowalTyleCoinsowNaGreen = 0;
                            GraczZabetowalTyleCoinsowNaGray = 0;

                            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                            go.transform.parent = miejsceNaInformacjeZeBetujeNaRed.transform;
                            go.transform.localPosition = new Vector2(0, 0);
                            go.transform.localScale = new Vector2(1, 1);
                            go.transform.GetComponent<InformationScript>().mojTekst = "+" + iloscKoinowKtoreObstawiam.ToString("N0");

                            // The player's entry is built from the same prefab as the bots and
                            // given the colour's tag. It is therefore counted, shown and destroyed
                            // with the bots at reset.
                            GameObject go2 = Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                            go2.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nickGracza;
                            go2.transform.Find("Bet").GetComponent<Text>().text = "GC: " + iloscKoinowKtoreObstawiam;
                            go2.transform.Find("Avatar").GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];

                            go2.transform.parent = botsRedPanelObj.transform;
                            go2.tag = "RouletteRedBots";
                            go2.transform.localPosition = new Vector2(0, 0);
                            go2.transform.localScale = new Vector2(1, 1);

                            // The player's stake is added to the colour total, so "Total" includes
                            // it.
                            BotsMaxBetRed += iloscKoinowKtoreObstawiam;
                        }

                        if (idKoloru == 2)
                        {
                            GraczZabetowalTyleCoinsowNaRed = 0;
                            GraczZabetowalTyleCoinsowNaGreen = iloscKoinowKtoreObstawiam;
                            GraczZabetowalTyleCoinsowNaGray = 0;

                            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                            go.transform.parent = miejsceNaInformacjeZeBetujeNaGreen.transform;
                            go.transform.localPosition = new Vector2(0, 0);
                            go.transform.localScale = new Vector2(1, 1);
                            go.transform.GetComponent<InformationScript>().mojTekst = "+" + iloscKoinowKtoreObstawiam.ToString("N0");

                            GameObject go2 = Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                            go2.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nickGracza;
                            go2.transform.Find("Bet").GetComponent<Text>().text = "GC: " + iloscKoinowKtoreObstawiam;
                            go2.transform.Find("Avatar").GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];

                            go2.transform.parent = botsGreenPanelObj.transform;
                            go2.tag = "RouletteGreenBots";
                            go2.transform.localPosition = new Vector2(0, 0);
                            go2.transform.localScale = new Vector2(1, 1);
                            BotsMaxBetGreen += iloscKoinowKtoreObstawiam;
                        }

                        if (idKoloru == 3)
                        {
                            GraczZabetowalTyleCoinsowNaRed = 0;
                            GraczZabetowalTyleCoinsowNaGreen = 0;
                            GraczZabetowalTyleCoinsowNaGray = iloscKoinowKtoreObstawiam;

                            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                            go.transform.parent = miejsceNaInformacjeZeBetujeNaGray.transform;
                            go.transform.localPosition = new Vector2(0, 0);
                            go.transform.localScale = new Vector2(1, 1);
                            go.transform.GetComponent<InformationScript>().mojTekst = "+" + iloscKoinowKtoreObstawiam.ToString("N0");

                            GameObject go2 = Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                            go2.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nickGracza;
                            go2.transform.Find("Bet").GetComponent<Text>().text = "GC: " + iloscKoinowKtoreObstawiam;
                            go2.transform.Find("Avatar").GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];

                            go2.transform.parent = botsGrayPanelObj.transform;
                            go2.tag = "RouletteGrayBots";
                            go2.transform.localPosition = new Vector2(0, 0);
                            go2.transform.localScale = new Vector2(1, 1);
                            BotsMaxBetGray += iloscKoinowKtoreObstawiam;
                        }
                    }
                    else
                    {
                        GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                        go.transform.parent = miejsceNaErrory.transform;
                        go.transform.localPosition = new Vector2(0, 0);
                        go.transform.localScale = new Vector2(1, 1);
                        go.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                    }
                }
                else
                {
                    GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                    go.transform.parent = miejsceNaErrory.transform;
                    go.transform.localPosition = new Vector2(0, 0);
                    go.transform.localScale = new Vector2(1, 1);
                    go.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                }
            }
            else
            {
                // Reaches the prefab and error container through the static instance i, which
                // Awake set to this object.
                GameObject go = Instantiate(i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                go.transform.parent = i.miejsceNaErrory.transform;
                go.transform.localPosition = new Vector2(0, 0);
                go.transform.localScale = new Vector2(1, 1);
                go.transform.GetComponent<InformationScript>().mojTekst = "ERROR! INPUT CORRECT NUMBER 1 - 500,000";
            }
        }
        else
        {
            GameObject go = Instantiate(informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

            go.transform.parent = miejsceNaErrory.transform;
            go.transform.localPosition = new Vector2(0, 0);
            go.transform.localScale = new Vector2(1, 1);
            go.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
        }
    }
}
