/*
 * Runs a crash betting round as a frame-driven state machine in Update, cycling through three
 * flag-marked phases. In the running round, a multiplier climbs until it reaches a pre-drawn crash
 * point. A 5-second post-crash pause records the result and clears the rows, and a 15-second
 * betting countdown reads the player's stake and draws the next crash point. Zabetuj is the single
 * button handler: during the countdown it takes the stake from GameManager.i.coinsy and adds the
 * player's row, and during a running round it cashes out at the current multiplier. Simulated bots
 * join only in the countdown, and every row carries the CrashBot tag so the pause can find and
 * destroy them. None of the shown code sets the first phase flag, so the starting phase comes from
 * the serialized field values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CrashManager : MonoBehaviour
{
    /// <summary>
    /// Singleton handle assigned in Awake; other scripts reach this manager through CrashManager.i.
    /// </summary>
    public static CrashManager i;

    /// <summary>
    /// Seconds since the last bot-spawn attempt; compared against a random 1–4 s threshold at the
    /// end of Update and zeroed after each attempt.
    /// </summary>
    public float odstepCzasowyPomiedzyBetowaniemNowegoBota;
    public bool rozpoczetoSzykowanieLosowania;
    /// <summary>
    /// One 0/1 flag per bot name index, set to 1 when that bot joins and cleared when the
    /// post-crash pause ends, so each bot appears at most once per round.
    /// </summary>
    public int[] idBotowUzytych;
    public int iloscBotowDodanychWTejRundzie;
    public GameObject botPrefab;
    public GameObject botsPanel;
    /// <summary>
    /// Seconds left in the betting countdown; set to 15 at the crash and counted down only while
    /// odliczanieDoKolejnejRundy is true.
    /// </summary>
    public float heldTimeOdliczanieDoKolejnejRundy;
    public bool odliczanieDoKolejnejRundy;
    public Text infoText;
    public GameObject infoObj;
    /// <summary>
    /// Crash point of the current round, drawn when the countdown ends; the round stops once
    /// mnoznik reaches it.
    /// </summary>
    public float zcrashujeNaLiczbie;
    /// <summary>
    /// The raw 1–8.5 roll that chose the crash band, kept only for the admin-mode history label.
    /// </summary>
    public float wysokaczyniska;
    /// <summary>
    /// Elapsed seconds of the running round; it selects the per-frame step and is zeroed at the
    /// crash, so the next round counts from 0.
    /// </summary>
    public float heldTimeZwiekszanieMnoznika;
    /// <summary>
    /// Elapsed time the round must reach before the multiplier starts to grow; set from the scene,
    /// not in the shown code.
    /// </summary>
    public float odstepCzasowyZwiekszaniaMnoznika;
    public float mnoznik;
    public bool trwaGra;

    public Color infoTextColorDefault;
    public Color infoTextColorRed;
    public Color infoTextColorGreen;

    /// <summary>
    /// True during the 5-second pause between a crash and the betting countdown.
    /// </summary>
    public bool trwaOdliczanieDoOdliczaniaDoNowejRundy;
    public float heldTimeOdliczanieDoOdliczaniaDoNowejRundy;
    public GameObject prefabOstatniegoCrasha;
    public GameObject miejsceNaOstatnieCrashe;
    /// <summary>
    /// Guard so the pause adds only one history entry per crash.
    /// </summary>
    public bool zrespionoOstatniCrash;
    /// <summary>
    /// Refreshed every frame from the CrashBot tag; the pause destroys exactly these objects.
    /// </summary>
    public GameObject[] botsObjects;
    public Text balanceText;
    public int betAmount;
    public InputField betAmountField;
    public bool graczZabetowal;
    /// <summary>
    /// Amount added to mnoznik on each growth frame, chosen from the elapsed-time table in Update.
    /// </summary>
    public float dodatnikDoMnoznika = 0.001f;
    public Text betText;
    public GameObject miejsceNaInformacjeOZmianieIlosciCoinsow;
    /// <summary>
    /// True from the end of the pause until the player bets; together with graczZabetowal it
    /// decides what the button does and shows.
    /// </summary>
    public bool graczMozeZabetowac;

    // Use this for initialization
    void Start()
    {
        // Both timers are seeded with Time.time rather than 0, so a round that starts before any
        // crash counts its elapsed time from this value.
        odstepCzasowyPomiedzyBetowaniemNowegoBota = Time.time;
        heldTimeZwiekszanieMnoznika = Time.time;
    }

    public void Awake()
    {
        // If more than one instance runs Awake, the last one becomes CrashManager.i.
        i = this;
    }

    // Update is called once per frame
    void Update()
    {
        // Runs in every phase, so bot spawn attempts are timed continuously even though bots only
        // join during the countdown.
        odstepCzasowyPomiedzyBetowaniemNowegoBota += Time.deltaTime;
        balanceText.text = "GC: " + GameManager.i.coinsy.ToString("N0");

        // Re-searched each frame so the list includes rows added since the last frame, including
        // the player's own row.
        botsObjects = GameObject.FindGameObjectsWithTag("CrashBot");

        // Running phase: shows the live multiplier, updates the button label, and advances the
        // multiplier.
        if (trwaGra)
        {
            infoText.text = mnoznik.ToString("N2") + "x";
            infoText.color = infoTextColorRed;

            // Without a bet, the button only tells the player to wait; cash-out is impossible
            // until the next countdown.
            if (!graczZabetowal)
            {
                // Both language flags are checked independently: if both are 1, the Polish text
                // wins because it is written last, and if neither is 1 the label keeps its
                // previous text.
                if(LanguageManager.i.wybralJezykAngielski == 1)
                {
                    betText.text = "WAIT FOR NEXT ROUND...";
                }
                if (LanguageManager.i.wybralJezykPolski == 1)
                {
                    betText.text = "CZEKAJ NA KOLEJNA RUNDĘ...";
                }
            }
            else
            {
                if (!graczMozeZabetowac)
                {
                    // Live cash-out preview, truncated the same way as the payout in Zabetuj; e.g.
                    // a bet of 1000 at 1.237x shows 1237.
                    float liczbaGraczaZDostatnimMnoznikiem = betAmount * mnoznik;
                    int intLiczbaGraczaZDostatnimMnoznikiem = (int)liczbaGraczaZDostatnimMnoznikiem;

                    if (LanguageManager.i.wybralJezykAngielski == 1)
                    {
                        betText.text = "WITHDRAW (" + intLiczbaGraczaZDostatnimMnoznikiem.ToString("N0") + " GC)";
                    }
                    if (LanguageManager.i.wybralJezykPolski == 1)
                    {
                        betText.text = "WYPŁAĆ (" + intLiczbaGraczaZDostatnimMnoznikiem.ToString("N0") + " GC)";
                    }
                }
                else
                {
                    if (LanguageManager.i.wybralJezykAngielski == 1)
                    {
                        betText.text = "WAIT FOR NEXT ROUND...";
                    }
                    if (LanguageManager.i.wybralJezykPolski == 1)
                    {
                        betText.text = "CZEKAJ NA KOLEJNA RUNDĘ...";
                    }
                }
            }

            // With the admin flag on, the header shows the already-drawn crash point instead of
            // the plain title.
            if (PanelAdm.i.cheatyWlaczone)
            {
                GameManager.i.CrashHeader.transform.GetComponent<Text>().text = "ZCRASHUJE NA: " + zcrashujeNaLiczbie.ToString("N2");
            }
            else
            {
                GameManager.i.CrashHeader.transform.GetComponent<Text>().text = "CRASH";
            }

            // Elapsed time only advances while trwaGra is true, so the pause and countdown do not
            // change the step table lookup.
            heldTimeZwiekszanieMnoznika += Time.deltaTime;
            // Until the elapsed time reaches the configured delay, the multiplier stays at 1.
            if (heldTimeZwiekszanieMnoznika >= odstepCzasowyZwiekszaniaMnoznika)
            {
                // Checked before this frame's step is added, so the multiplier can pass the crash
                // point by up to one step before the crash is detected.
                if (mnoznik >= zcrashujeNaLiczbie)
                {
                    trwaGra = false;
                    infoObj.transform.GetComponent<Text>().color = infoTextColorRed;
                    infoText.text = "Crashed: " + zcrashujeNaLiczbie.ToString("N2") + "x";
                    trwaOdliczanieDoOdliczaniaDoNowejRundy = true;

                    // Arms the 5 s pause followed by the 15 s countdown and resets the elapsed
                    // time and step for the next round.
                    heldTimeOdliczanieDoKolejnejRundy = 15f;
                    heldTimeOdliczanieDoOdliczaniaDoNowejRundy = 5f;
                    dodatnikDoMnoznika = 0.001f;
                    zrespionoOstatniCrash = false;
                    heldTimeZwiekszanieMnoznika = 0f;
                    // Pins the multiplier to the crash point; because trwaGra is now false,
                    // Zabetuj cannot cash out from this frame on.
                    mnoznik = zcrashujeNaLiczbie;
                }
                // Live colour turns green at 2x and above; the history entry below uses the
                // opposite tie rule (2.00 exactly is red there).
                if (mnoznik >= 2f)
                {
                    infoObj.transform.GetComponent<Text>().color = infoTextColorGreen;
                }
                else
                {
                    infoObj.transform.GetComponent<Text>().color = infoTextColorRed;
                }
                // Step table by elapsed second: 0.001 in the first second, +0.001 per second up to
                // 0.01 at 9–10 s, +0.002 up to 0.04 at 24–25 s, +0.004 up to 0.08 at 34–35 s,
                // +0.008 up to 0.144 at 42–43 s, 0.15 at 43–44 s, then +0.01 up to 0.35 at 63–64
                // s. At an exact whole second both neighbouring ranges match and the later one
                // wins (10.0 s gives 0.012). Past 64 s nothing matches, so 0.35 stays.
                if (heldTimeZwiekszanieMnoznika >= 0f && heldTimeZwiekszanieMnoznika <= 1f)
                {
                    dodatnikDoMnoznika = 0.001f;
                }
                if (heldTimeZwiekszanieMnoznika >= 1f && heldTimeZwiekszanieMnoznika <= 2f)
                {
                    dodatnikDoMnoznika = 0.002f;
                }
                if (heldTimeZwiekszanieMnoznika >= 2f && heldTimeZwiekszanieMnoznika <= 3f)
                {
                    dodatnikDoMnoznika = 0.003f;
                }
                if (heldTimeZwiekszanieMnoznika >= 3f && heldTimeZwiekszanieMnoznika <= 4f)
                {
                    dodatnikDoMnoznika = 0.004f;
                }
                if (heldTimeZwiekszanieMnoznika >= 4f && heldTimeZwiekszanieMnoznika <= 5f)
                {
                    dodatnikDoMnoznika = 0.005f;
                }
                if (heldTimeZwiekszanieMnoznika >= 5f && heldTimeZwiekszanieMnoznika <= 6f)
                {
                    dodatnikDoMnoznika = 0.006f;
                }
                if (heldTimeZwiekszanieMnoznika >= 6f && heldTimeZwiekszanieMnoznika <= 7f)
                {
                    dodatnikDoMnoznika = 0.007f;
                }
                if (heldTimeZwiekszanieMnoznika >= 7f && heldTimeZwiekszanieMnoznika <= 8f)
                {
                    dodatnikDoMnoznika = 0.008f;
                }
                if (heldTimeZwiekszanieMnoznika >= 8f && heldTimeZwiekszanieMnoznika <= 9f)
                {
                    dodatnikDoMnoznika = 0.009f;
                }
                if (heldTimeZwiekszanieMnoznika >= 9f && heldTimeZwiekszanieMnoznika <= 10f)
                {
                    dodatnikDoMnoznika = 0.01f;
                }
                if (heldTimeZwiekszanieMnoznika >= 10f && heldTimeZwiekszanieMnoznika <= 11f)
                {
                    dodatnikDoMnoznika = 0.012f;
                }
                if (heldTimeZwiekszanieMnoznika >= 11f && heldTimeZwiekszanieMnoznika <= 12f)
                {
                    dodatnikDoMnoznika = 0.014f;
                }
                if (heldTimeZwiekszanieMnoznika >= 12f && heldTimeZwiekszanieMnoznika <= 13f)
                {
                    dodatnikDoMnoznika = 0.016f;
                }
                if (heldTimeZwiekszanieMnoznika >= 13f && heldTimeZwiekszanieMnoznika <= 14f)
                {
                    dodatnikDoMnoznika = 0.018f;
                }
                if (heldTimeZwiekszanieMnoznika >= 14f && heldTimeZwiekszanieMnoznika <= 15f)
                {
                    dodatnikDoMnoznika = 0.02f;
                }
                if (heldTimeZwiekszanieMnoznika >= 15f && heldTimeZwiekszanieMnoznika <= 16f)
                {
                    dodatnikDoMnoznika = 0.022f;
                }
                if (heldTimeZwiekszanieMnoznika >= 16f && heldTimeZwiekszanieMnoznika <= 17f)
                {
                    dodatnikDoMnoznika = 0.024f;
                }
                if (heldTimeZwiekszanieMnoznika >= 17f && heldTimeZwiekszanieMnoznika <= 18f)
                {
                    dodatnikDoMnoznika = 0.026f;
                }
                if (heldTimeZwiekszanieMnoznika >= 18f && heldTimeZwiekszanieMnoznika <= 19f)
                {
                    dodatnikDoMnoznika = 0.028f;
                }
                if (heldTimeZwiekszanieMnoznika >= 19f && heldTimeZwiekszanieMnoznika <= 20f)
                {
                    dodatnikDoMnoznika = 0.03f;
                }
                if (heldTimeZwiekszanieMnoznika >= 20f && heldTimeZwiekszanieMnoznika <= 21f)
                {
                    dodatnikDoMnoznika = 0.032f;
                }
                if (heldTimeZwiekszanieMnoznika >= 21f && heldTimeZwiekszanieMnoznika <= 22f)
                {
                    dodatnikDoMnoznika = 0.034f;
                }
                if (heldTimeZwiekszanieMnoznika >= 22f && heldTimeZwiekszanieMnoznika <= 23f)
                {
                    dodatnikDoMnoznika = 0.036f;
                }
                if (heldTimeZwiekszanieMnoznika >= 23f && heldTimeZwiekszanieMnoznika <= 24f)
                {
                    dodatnikDoMnoznika = 0.038f;
                }
                if (heldTimeZwiekszanieMnoznika >= 24f && heldTimeZwiekszanieMnoznika <= 25f)
                {
                    dodatnikDoMnoznika = 0.04f;
                }
                if (heldTimeZwiekszanieMnoznika >= 25f && heldTimeZwiekszanieMnoznika <= 26f)
                {
                    dodatnikDoMnoznika = 0.044f;
                }
                if (heldTimeZwiekszanieMnoznika >= 26f && heldTimeZwiekszanieMnoznika <= 27f)
                {
                    dodatnikDoMnoznika = 0.048f;
                }
                if (heldTimeZwiekszanieMnoznika >= 27f && heldTimeZwiekszanieMnoznika <= 28f)
                {
                    dodatnikDoMnoznika = 0.052f;
                }
                if (heldTimeZwiekszanieMnoznika >= 28f && heldTimeZwiekszanieMnoznika <= 29f)
                {
                    dodatnikDoMnoznika = 0.056f;
                }
                if (heldTimeZwiekszanieMnoznika >= 29f && heldTimeZwiekszanieMnoznika <= 30f)
                {
                    dodatnikDoMnoznika = 0.06f;
                }
                if (heldTimeZwiekszanieMnoznika >= 30f && heldTimeZwiekszanieMnoznika <= 31f)
                {
                    dodatnikDoMnoznika = 0.064f;
                }
                if (heldTimeZwiekszanieMnoznika >= 31f && heldTimeZwiekszanieMnoznika <= 32f)
                {
                    dodatnikDoMnoznika = 0.068f;
                }
                if (heldTimeZwiekszanieMnoznika >= 32f && heldTimeZwiekszanieMnoznika <= 33f)
                {
                    dodatnikDoMnoznika = 0.072f;
                }
                if (heldTimeZwiekszanieMnoznika >= 33f && heldTimeZwiekszanieMnoznika <= 34f)
                {
                    dodatnikDoMnoznika = 0.076f;
                }
                if (heldTimeZwiekszanieMnoznika >= 34f && heldTimeZwiekszanieMnoznika <= 35f)
                {
                    dodatnikDoMnoznika = 0.08f;
                }
                if (heldTimeZwiekszanieMnoznika >= 35f && heldTimeZwiekszanieMnoznika <= 36f)
                {
                    dodatnikDoMnoznika = 0.088f;
                }
                if (heldTimeZwiekszanieMnoznika >= 36f && heldTimeZwiekszanieMnoznika <= 37f)
                {
                    dodatnikDoMnoznika = 0.096f;
                }
                if (heldTimeZwiekszanieMnoznika >= 37f && heldTimeZwiekszanieMnoznika <= 38f)
                {
                    dodatnikDoMnoznika = 0.104f;
                }
                if (heldTimeZwiekszanieMnoznika >= 38f && heldTimeZwiekszanieMnoznika <= 39f)
                {
                    dodatnikDoMnoznika = 0.112f;
                }
                if (heldTimeZwiekszanieMnoznika >= 39f && heldTimeZwiekszanieMnoznika <= 40f)
                {
                    dodatnikDoMnoznika = 0.12f;
                }
                if (heldTimeZwiekszanieMnoznika >= 40f && heldTimeZwiekszanieMnoznika <= 41f)
                {
                    dodatnikDoMnoznika = 0.128f;
                }
                if (heldTimeZwiekszanieMnoznika >= 41f && heldTimeZwiekszanieMnoznika <= 42f)
                {
                    dodatnikDoMnoznika = 0.136f;
                }
                if (heldTimeZwiekszanieMnoznika >= 42f && heldTimeZwiekszanieMnoznika <= 43f)
                {
                    dodatnikDoMnoznika = 0.144f;
                }
                if (heldTimeZwiekszanieMnoznika >= 43f && heldTimeZwiekszanieMnoznika <= 44f)
                {
                    dodatnikDoMnoznika = 0.15f;
                }
                if (heldTimeZwiekszanieMnoznika >= 44f && heldTimeZwiekszanieMnoznika <= 45f)
                {
                    dodatnikDoMnoznika = 0.16f;
                }
                if (heldTimeZwiekszanieMnoznika >= 45f && heldTimeZwiekszanieMnoznika <= 46f)
                {
                    dodatnikDoMnoznika = 0.17f;
                }
                if (heldTimeZwiekszanieMnoznika >= 46f && heldTimeZwiekszanieMnoznika <= 47f)
                {
                    dodatnikDoMnoznika = 0.18f;
                }
                if (heldTimeZwiekszanieMnoznika >= 47f && heldTimeZwiekszanieMnoznika <= 48f)
                {
                    dodatnikDoMnoznika = 0.19f;
                }
                if (heldTimeZwiekszanieMnoznika >= 48f && heldTimeZwiekszanieMnoznika <= 49f)
                {
                    dodatnikDoMnoznika = 0.2f;
                }
                if (heldTimeZwiekszanieMnoznika >= 49f && heldTimeZwiekszanieMnoznika <= 50f)
                {
                    dodatnikDoMnoznika = 0.21f;
                }
                if (heldTimeZwiekszanieMnoznika >= 50f && heldTimeZwiekszanieMnoznika <= 51f)
                {
                    dodatnikDoMnoznika = 0.22f;
                }
                if (heldTimeZwiekszanieMnoznika >= 51f && heldTimeZwiekszanieMnoznika <= 52f)
                {
                    dodatnikDoMnoznika = 0.23f;
                }
                if (heldTimeZwiekszanieMnoznika >= 52f && heldTimeZwiekszanieMnoznika <= 53f)
                {
                    dodatnikDoMnoznika = 0.24f;
                }
                if (heldTimeZwiekszanieMnoznika >= 53f && heldTimeZwiekszanieMnoznika <= 54f)
                {
                    dodatnikDoMnoznika = 0.25f;
                }
                if (heldTimeZwiekszanieMnoznika >= 54f && heldTimeZwiekszanieMnoznika <= 55f)
                {
                    dodatnikDoMnoznika = 0.26f;
                }
                if (heldTimeZwiekszanieMnoznika >= 55f && heldTimeZwiekszanieMnoznika <= 56f)
                {
                    dodatnikDoMnoznika = 0.27f;
                }
                if (heldTimeZwiekszanieMnoznika >= 56f && heldTimeZwiekszanieMnoznika <= 57f)
                {
                    dodatnikDoMnoznika = 0.28f;
                }
                if (heldTimeZwiekszanieMnoznika >= 57f && heldTimeZwiekszanieMnoznika <= 58f)
                {
                    dodatnikDoMnoznika = 0.29f;
                }
                if (heldTimeZwiekszanieMnoznika >= 58f && heldTimeZwiekszanieMnoznika <= 59f)
                {
                    dodatnikDoMnoznika = 0.3f;
                }
                if (heldTimeZwiekszanieMnoznika >= 59f && heldTimeZwiekszanieMnoznika <= 60f)
                {
                    dodatnikDoMnoznika = 0.31f;
                }
                if (heldTimeZwiekszanieMnoznika >= 60f && heldTimeZwiekszanieMnoznika <= 61f)
                {
                    dodatnikDoMnoznika = 0.32f;
                }
                if (heldTimeZwiekszanieMnoznika >= 61f && heldTimeZwiekszanieMnoznika <= 62f)
                {
                    dodatnikDoMnoznika = 0.33f;
                }
                if (heldTimeZwiekszanieMnoznika >= 62f && heldTimeZwiekszanieMnoznika <= 63f)
                {
                    dodatnikDoMnoznika = 0.34f;
                }
                if (heldTimeZwiekszanieMnoznika >= 63f && heldTimeZwiekszanieMnoznika <= 64f)
                {
                    dodatnikDoMnoznika = 0.35f;
                }

                // The step is added once per frame, not scaled by Time.deltaTime, so the growth
                // per second follows the frame rate.
                mnoznik = mnoznik + dodatnikDoMnoznika;
            }
        }
        // Post-crash pause: records the crash once, then after 5 s clears the rows and opens
        // betting.
        if (trwaOdliczanieDoOdliczaniaDoNowejRundy == true)
        {
            // This label is English only, regardless of the language flags.
            betText.text = "WAIT FOR NEXT ROUND...";
            if (zrespionoOstatniCrash == false)
            {
                // History entry for the crash; it is parented under miejsceNaOstatnieCrashe and
                // given local zero position and unit scale after parenting.
                GameObject ostatniCrash = Instantiate(prefabOstatniegoCrasha, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                ostatniCrash.transform.parent = miejsceNaOstatnieCrashe.transform;
                ostatniCrash.transform.localPosition = new Vector2(0f, 0f);
                ostatniCrash.transform.localScale = new Vector2(1f, 1f);
                // Moves the newest result to the front of the history list.
                ostatniCrash.transform.SetAsFirstSibling();

                if (PanelAdm.i.cheatyWlaczone)
                {
                    // Admin mode appends the band roll, e.g. a crash at 3.42 from roll 4.7 reads
                    // "3.42x (5)" because N0 rounds the roll.
                    ostatniCrash.transform.GetComponent<Text>().text = zcrashujeNaLiczbie.ToString("N2") + "x (" + wysokaczyniska.ToString("N0") + ")";
                }
                else
                {
                    ostatniCrash.transform.GetComponent<Text>().text = zcrashujeNaLiczbie.ToString("N2") + "x";
                }

                // Resets the history container's local position to a fixed offset each time an
                // entry is added.
                miejsceNaOstatnieCrashe.transform.localPosition = new Vector2(0f, -10000f);

                if (zcrashujeNaLiczbie <= 2f)
                {
                    ostatniCrash.transform.GetComponent<Text>().color = infoTextColorRed;
                }
                else
                {
                    ostatniCrash.transform.GetComponent<Text>().color = infoTextColorGreen;
                }

                zrespionoOstatniCrash = true;
            }
            // Tested before this frame's decrement, so the pause lasts about 5 s plus one frame;
            // the timer is restored to 5 here for the next crash.
            if (heldTimeOdliczanieDoOdliczaniaDoNowejRundy <= 0f)
            {
                trwaOdliczanieDoOdliczaniaDoNowejRundy = false;
                odliczanieDoKolejnejRundy = true;
                heldTimeOdliczanieDoOdliczaniaDoNowejRundy = 5f;

                // Frees every bot index so the same bots may join again in the coming countdown.
                for (int i = 0; i < idBotowUzytych.Length; i++)
                {
                    idBotowUzytych[i] = 0;
                }

                // Destroys every CrashBot-tagged row, including the player's, using the list
                // gathered this frame.
                for (int i = 0; i < botsObjects.Length; i++)
                {
                    Destroy(botsObjects[i].gameObject);
                }

                // Reopens betting; from here Zabetuj treats a click as a new bet.
                graczMozeZabetowac = true;
                graczZabetowal = false;
            }
            heldTimeOdliczanieDoOdliczaniaDoNowejRundy -= Time.deltaTime;
        }
        // Betting countdown: reads the stake, updates the label, and starts the round when the
        // timer runs out.
        if (odliczanieDoKolejnejRundy)
        {
            heldTimeOdliczanieDoKolejnejRundy -= Time.deltaTime;

            // The stake is re-read every frame until the player bets; empty or non-numeric input
            // keeps the last parsed value, and after a bet the stake is locked.
            if (!graczZabetowal && betAmountField.text != string.Empty)
            {
                int wpisanyBet;
                if (int.TryParse(betAmountField.text, out wpisanyBet))
                {
                    betAmount = wpisanyBet;
                }
            }

            // These labels are English only, regardless of the language flags.
            if(!graczZabetowal)
            {
                betText.text = "PLACE BET";
            }
            else
            {
                betText.text = "PLACED (" + betAmount.ToString("N0") + " GC)";
            }

            // Countdown over: resets the multiplier to 1, starts the round, and draws its crash
            // point.
            if (heldTimeOdliczanieDoKolejnejRundy <= 0f)
            {
                odliczanieDoKolejnejRundy = false;
                mnoznik = 1f;
                trwaGra = true;

                // The float overload of Random.Range includes both ends, so the bands over a span
                // of 7.5 are: [1,2) about 13% for a low crash of 1.01–1.25, [2,8) 80% for 1.5–5,
                // and [8,8.5] about 7% for 5–300.
                float wysokaCzyNiska = UnityEngine.Random.Range(1f, 8.5f);

                if (wysokaCzyNiska >= 1f && wysokaCzyNiska < 2f)
                {
                    zcrashujeNaLiczbie = UnityEngine.Random.Range(1.01f, 1.25f);
                }
                if (wysokaCzyNiska >= 2f && wysokaCzyNiska < 8f)
                {
                    zcrashujeNaLiczbie = UnityEngine.Random.Range(1.5f, 5f);
                }
                if (wysokaCzyNiska >= 8f && wysokaCzyNiska <= 8.5f)
                {
                    zcrashujeNaLiczbie = UnityEngine.Random.Range(5f, 300f);
                }

                wysokaczyniska = wysokaCzyNiska;
            }
            infoText.text = "Next round in " + heldTimeOdliczanieDoKolejnejRundy.ToString("N2") + "S!";
            infoText.color = infoTextColorDefault;
        }

        // The threshold is redrawn every frame, so each frame past 1 s has a new chance of
        // triggering, and any trigger comes by 4 s.
        if (odstepCzasowyPomiedzyBetowaniemNowegoBota >= UnityEngine.Random.Range(1f, 4f))
        {
            // Outside the countdown, a trigger only resets the timer and adds no bot.
            if (odliczanieDoKolejnejRundy == true)
            {
                // The int overload excludes the upper bound, so bot stakes run from 5 to 49,999;
                // they are only displayed and do not touch any balance.
                int betIloscGotowki = UnityEngine.Random.Range(5, 50000);
                // The same index is used into idBotowUzytych and GameManager.i.avatary, so both
                // must be at least as long as nazwyBotow.
                int randIdBota = UnityEngine.Random.Range(0, GameManager.i.nazwyBotow.Length);

                // If the drawn bot already joined this round, nothing spawns on this attempt and
                // the timer still resets.
                if (idBotowUzytych[randIdBota] == 0)
                {
                    GameObject newBot = Instantiate(botPrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                    newBot.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nazwyBotow[randIdBota];
                    newBot.transform.Find("Bet").GetComponent<Text>().text = "GC: " + betIloscGotowki.ToString("N0");
                    newBot.transform.Find("Avatar").GetComponent<Image>().sprite = GameManager.i.avatary[randIdBota];

                    newBot.transform.parent = botsPanel.transform;
                    // The tag lets the post-crash pause find and destroy this row.
                    newBot.transform.tag = "CrashBot";

                    idBotowUzytych[randIdBota] = 1;

                    iloscBotowDodanychWTejRundzie++;

                    // Position and scale are set after parenting so they apply in the panel's
                    // local space.
                    newBot.transform.localPosition = new Vector2(0f, 0f);
                    newBot.transform.localScale = new Vector2(1f, 1f);
                }
            }
            odstepCzasowyPomiedzyBetowaniemNowegoBota = 0f;
        }
    }

    /// <summary>
    /// Single button handler whose action depends on the phase: in the countdown it places a bet,
    /// in a running round it cashes out, and in the post-crash pause it shows an error.
    /// </summary>
    public void Zabetuj()
    {
        if (odliczanieDoKolejnejRundy)
        {
            // If a bet has already been placed this countdown, the click is ignored without an
            // error.
            if (graczMozeZabetowac)
            {
                // Stake must be 1–500,000; zero or negative input from the field is rejected here.
                if (betAmount > 0 && betAmount <= 500000)
                {
                    if (graczZabetowal == false)
                    {
                        // A balance exactly equal to the stake is accepted.
                        if (GameManager.i.coinsy >= betAmount)
                        {
                            // The stake is taken immediately; in this file it comes back only
                            // through a cash-out before the crash.
                            GameManager.i.coinsy = GameManager.i.coinsy - betAmount;

                            // Floating "-amount" notice, built from RouletteManager's prefab and
                            // shown under this manager's coin-change area.
                            GameObject newAddition = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                            newAddition.transform.parent = miejsceNaInformacjeOZmianieIlosciCoinsow.transform;
                            newAddition.transform.localPosition = new Vector2(0f, 0f);
                            newAddition.transform.localScale = new Vector2(1f, 1f);
                            newAddition.transform.GetComponent<InformationScript>().mojTekst = "-" + betAmount.ToString("N0");

                            ProfilManager.i.exp += 5f;

                            // Adds the player's own row, built like a bot row but with the profile
                            // nickname and the selected avatar.
                            GameObject newBot = Instantiate(botPrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                            newBot.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nickGracza;
                            newBot.transform.Find("Bet").GetComponent<Text>().text = "GC: " + betAmount.ToString("N0");
                            newBot.transform.Find("Avatar").GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];

                            newBot.transform.parent = botsPanel.transform;
                            newBot.transform.localScale = new Vector2(1f, 1f);
                            // Tagged like the bots so the next post-crash pause removes it.
                            newBot.transform.tag = "CrashBot";

                            // Locks the stake input and switches the label to PLACED; once the
                            // round runs, Update shows the live withdraw amount.
                            graczZabetowal = true;
                            graczMozeZabetowac = false;

                            ProfilManager.i.iloscRozgrywekNaCrashu += 1;
                        }
                        else
                        {
                            // Insufficient balance: the error is shown under RouletteManager's
                            // error area, and no coins or flags change.
                            GameObject newError = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                            newError.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                            newError.transform.localPosition = new Vector2(0f, 0f);
                            newError.transform.localScale = new Vector2(1f, 1f);
                            newError.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                        }
                    }
                    else
                    {
                        GameObject newError = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                        newError.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                        newError.transform.localPosition = new Vector2(0f, 0f);
                        newError.transform.localScale = new Vector2(1f, 1f);
                        newError.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                    }
                }
                else
                {
                    GameObject newError = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                    newError.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                    newError.transform.localPosition = new Vector2(0f, 0f);
                    newError.transform.localScale = new Vector2(1f, 1f);
                    newError.transform.GetComponent<InformationScript>().mojTekst = "ERROR! INPUT CORRECT NUMBER 1 - 500,000";
                }
            }
        }
        else
        {
            // Running round: a click is a cash-out attempt.
            if (trwaGra)
            {
                if (graczMozeZabetowac == false)
                {
                    if (graczZabetowal)
                    {
                        // Once the multiplier has reached the crash point, the click does nothing
                        // and shows no error.
                        if (trwaGra == true && mnoznik < zcrashujeNaLiczbie)
                        {
                            // Payout is truncated toward zero, e.g. a bet of 333 at 1.5x gives
                            // 499.5 and pays 499.
                            float liczbaGraczaZDostatnimMnoznikiem = betAmount * mnoznik;
                            int intLiczbaGraczaZDostatnimMnoznikiem = (int)liczbaGraczaZDostatnimMnoznikiem;

                            GameObject newAddition = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                            newAddition.transform.parent = miejsceNaInformacjeOZmianieIlosciCoinsow.transform;
                            newAddition.transform.localPosition = new Vector2(0f, 0f);
                            newAddition.transform.localScale = new Vector2(1f, 1f);
                            newAddition.transform.GetComponent<InformationScript>().mojTekst = "+" + intLiczbaGraczaZDostatnimMnoznikiem.ToString("N0");

                            // Credits the payout, which includes the original stake already
                            // deducted when the bet was placed.
                            GameManager.i.coinsy = GameManager.i.coinsy + intLiczbaGraczaZDostatnimMnoznikiem;

                            ProfilManager.i.exp += 20f;

                            // With both flags false, another click this round reaches the error
                            // branch below, and Update shows the wait label.
                            graczMozeZabetowac = false;
                            graczZabetowal = false;
                        }
                    }
                    else
                    {
                        // Running round without an active bet, or after already cashing out.
                        GameObject newError = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                        newError.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                        newError.transform.localPosition = new Vector2(0f, 0f);
                        newError.transform.localScale = new Vector2(1f, 1f);
                        newError.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                    }
                }
            }
            else
            {
                // Clicks during the post-crash pause are rejected with an error.
                GameObject newError = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, transform.position.z), transform.localRotation);
                newError.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                newError.transform.localPosition = new Vector2(0f, 0f);
                newError.transform.localScale = new Vector2(1f, 1f);
                newError.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
            }
        }
    }
}
