/*
 * Runs a jackpot round as three timed phases chained by flags inside Update. A 15 s countdown lets
 * bots, and once the player, add stakes to the pot. A draw then picks a winner weighted by share
 * of the pot. A 5 s display follows, and its reset step records the last winner, pays the player
 * if they won and clears the round. Each frame every entrant's chance is recomputed from the
 * current pot. Coins, nick, avatars and the info popup prefab come from the shared GameManager.i,
 * ProfilManager.i and RouletteManager.i instances.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class JackpotManager : MonoBehaviour
{
    /// <summary>
    /// One entrant in the current round: display nick, stake, percent share of the pot, avatar
    /// index and the UI row built for them.
    /// </summary>
    [System.Serializable]
    public class DropCurrency
    {
        public string nick;
        public int iloscGc;
        public float szansa;
        public int idAvataru;
        public GameObject obj;
    }

    public List<DropCurrency> Gracze = new List<DropCurrency>();

    /// <summary>
    /// Sum of every stake added this round; it is set back to 0 in the reset step.
    /// </summary>
    public int iloscGcWPuli;
    /// <summary>
    /// Pot divided by 100, so a stake divided by it gives a percentage.
    /// </summary>
    public float jedenProcent;


    public int iloscBotowWTejRundzie;
    

    public float heldTimeBetowanieKolejnegoBota;

    /// <summary>
    /// One flag per avatar index, set to 1 once that bot has joined this round. It is indexed by a
    /// random avatar index, so it needs at least as many slots as GameManager.i.avatary.
    /// </summary>
    public int[] idBotowUzytych;
    /// <summary>
    /// Threshold on a 0–100 roll: the draw only picks a winner when the roll is at most this value.
    /// For example, 80 gives 81 of 101 outcomes.
    /// </summary>
    public int dropChance;


    public GameObject botPrefab;
    public GameObject lastWinnerPrefab;

    public GameObject miejsceNaRespienieBotow;
    public GameObject miejsceNaRespienieZwyciezcow;


    /// <summary>
    /// None of the three phase flags is set in Start, so the cycle only runs if one of them starts
    /// true from the Inspector.
    /// </summary>
    public bool odliczanieDoKolejnejRundy;
    public float heldTimeOdlicznieDoKolejnejRundy = 15f;

    public bool losowanieWygranego;
    public float heldTimeLosowanieWygranego;

    public bool czekanieNaKolejnaRunde;
    public float heldTimeCzekanieNaKolejnaRunde;


    public Text timerText;

    public GameObject winnerContainer;
    public Scrollbar winnerScrollBar;

    public Image kolo;

    public string ostatniZwyciezcaNick;
    public int ostatniZwyciezcaIloscGc;
    public float ostatniZwyciezcaSzansa;
    public int ostatniZwyciezcaIdAvataru;


    public GameObject[] obiektyBotow;


    public Text pulaText;
    public Text balanceText;

    public InputField betInput;

    public int iloscCoinsowKtoreGraczObstawia;

    public bool graczMozeZabetowac;
    public bool graczZabetowal;
    
    public GameObject miejsceNaZrespienieInformacjiOIlosciCoinsow;


    // Start is called before the first frame update
    void Start()
    {
        // Starting the bot timer at Time.time instead of 0 means the first bot can join on one of
        // the first frames of the countdown.
        heldTimeBetowanieKolejnegoBota = Time.time;

        heldTimeOdlicznieDoKolejnejRundy = 15f;

        heldTimeLosowanieWygranego = Time.time;
    }

    // Update is called once per frame
    void Update()
    {


        heldTimeBetowanieKolejnegoBota += Time.deltaTime;

        // Re-collected every frame; the reset step destroys whatever this last found.
        obiektyBotow = GameObject.FindGameObjectsWithTag("JackpotBot");







        pulaText.text = "GC: " + iloscGcWPuli.ToString("N0");
        balanceText.text = "GC: " + GameManager.i.coinsy.ToString("N0");

        // An empty field or text that fails to parse leaves the previous bet amount unchanged.
        if (betInput.text != string.Empty)
        {
            int wpisanaIlosc;
            if (int.TryParse(betInput.text, out wpisanaIlosc))
            {
                iloscCoinsowKtoreGraczObstawia = wpisanaIlosc;
            }
        }






        if (odliczanieDoKolejnejRundy)
        {
            heldTimeOdlicznieDoKolejnejRundy -= Time.deltaTime;



            // Drains the wheel from 1 to 0 over the 15 seconds.
            kolo.fillAmount = heldTimeOdlicznieDoKolejnejRundy / 15;

            winnerContainer.SetActive(false);

            // N0 rounds, so 14.6 seconds shows as "15".
            timerText.text = heldTimeOdlicznieDoKolejnejRundy.ToString("N0");

            if (heldTimeOdlicznieDoKolejnejRundy <= 0f)
            {
                odliczanieDoKolejnejRundy = false;

                // The draw block below runs later in this same Update, so the winner is picked on
                // the frame the countdown ends.
                losowanieWygranego = true;


                heldTimeOdlicznieDoKolejnejRundy = 15f;

                kolo.fillAmount = heldTimeOdlicznieDoKolejnejRundy / 15;

            }

        }

        if (losowanieWygranego)
        {
            heldTimeLosowanieWygranego += Time.deltaTime;


            // The timer is never negative, so this is met the first time the draw block runs.
            if (heldTimeLosowanieWygranego >= 0f)
            {
                WylosujWygranego();

                losowanieWygranego = false;

                heldTimeCzekanieNaKolejnaRunde = 5f;
                czekanieNaKolejnaRunde = true;




                heldTimeLosowanieWygranego = 0;


            }
        }

        if (czekanieNaKolejnaRunde)
        {
            // Shrinks the bar from 1 to 0 across the 5 second winner display.
            winnerScrollBar.size = heldTimeCzekanieNaKolejnaRunde / 5f;

            heldTimeCzekanieNaKolejnaRunde -= Time.deltaTime;


            if (heldTimeCzekanieNaKolejnaRunde <= 0)
            {
                czekanieNaKolejnaRunde = false;


                odliczanieDoKolejnejRundy = true;
                heldTimeOdlicznieDoKolejnejRundy = 15f;

                heldTimeCzekanieNaKolejnaRunde = 5f;

                // Frees every bot so it can join the next round.
                for (int i = 0; i < idBotowUzytych.Length; i++)
                {
                    idBotowUzytych[i] = 0;
                }


                // WylosujWygranego empties this nick before drawing, so a row is added only when
                // the last draw picked someone.
                if (ostatniZwyciezcaNick != string.Empty)
                {
                    GameObject last = Instantiate(lastWinnerPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                    // The player is told apart from bots only by nick. The player's avatar index
                    // points into ProfilManager's list, and a bot's index points into
                    // GameManager's.
                    if (ostatniZwyciezcaNick != GameManager.i.nickGracza)
                    {
                        last.transform.Find("Avatar").GetComponent<Image>().sprite = GameManager.i.avatary[ostatniZwyciezcaIdAvataru];
                    }
                    else
                    {
                        last.transform.Find("Avatar").GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];
                    }


               
                    last.transform.Find("Nick").GetComponent<Text>().text = ostatniZwyciezcaNick;
                    last.transform.Find("Gc").GetComponent<Text>().text = "GC: " + ostatniZwyciezcaIloscGc.ToString("N0");
                    last.transform.Find("Chance").GetComponent<Text>().text = "(" + ostatniZwyciezcaSzansa.ToString("N2") + "%)";

                    last.transform.parent = miejsceNaRespienieZwyciezcow.transform;

                    last.transform.localScale = new Vector2(1, 1);

                    // Index 0 puts the newest winner at the top of the list.
                    last.transform.SetSiblingIndex(0);
                }

                // Entries are dropped here, and their rows are destroyed next through the tagged
                // objects found at the top of this frame.
                Gracze.Clear();


                for (int i = 0; i < obiektyBotow.Length; i ++)
                {
                    Destroy(obiektyBotow[i].gameObject);
                }



                if (graczZabetowal)
                {

                    if (ostatniZwyciezcaNick == GameManager.i.nickGracza)
                    {
                        // The whole pot is credited, own stake included, because the stake was
                        // already taken in Zabetuj. For example, a 1,000 bet against 9,000 from
                        // bots credits 10,000, a net gain of 9,000.
                        GameManager.i.coinsy += iloscGcWPuli;

                        ProfilManager.i.exp += 25f;
                        GameObject inf = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                        inf.transform.parent = miejsceNaZrespienieInformacjiOIlosciCoinsow.transform;
                        inf.transform.localPosition = new Vector2(0, 0);
                        inf.transform.localScale = new Vector2(1, 1);
                        inf.transform.GetComponent<InformationScript>().mojTekst = "+" + iloscGcWPuli.ToString("N0");


                       
                    }
                }

                graczZabetowal = false;
                graczMozeZabetowac = true;


                // When the draw picked nobody, the pot is cleared here with no payout.
                iloscGcWPuli = 0;

            }
        }

      

        // Every stake added to Gracze is above 0, so the pot is positive whenever the loop below
        // has entries. For example, a pot of 10,000 gives 100, and a 2,500 stake then gets a 25%
        // chance.
        jedenProcent = iloscGcWPuli / 100f; 

        if (Gracze.Count >= 1)
        {
            for (int i = 0; i < Gracze.Count; i++)
            {
                // Entries with an empty nick keep their old chance and label.
                if (Gracze[i].nick != string.Empty)
                {
                    Gracze[i].szansa = Gracze[i].iloscGc / jedenProcent;


                    // Each entry's obj is set in the same call that adds it, so it is in place
                    // before this loop first reaches it.
                    Gracze[i].obj.transform.Find("Chance").GetComponent<Text>().text = "CHANCE: " + Gracze[i].szansa.ToString("N2") + "%";
                }
                
            }
        }
      






        if (odliczanieDoKolejnejRundy)
        {
            // The 2–4 s threshold is rolled again every frame, so a bot joins on the first frame
            // the timer passes that frame's roll.
            if (heldTimeBetowanieKolejnegoBota >= Random.Range(2f, 4f))
            {
                // The integer overload excludes the upper bound, so stakes fall between 5 and
                // 39,999.
                int randomCoinsy = Random.Range(5, 40000);

                // This index is also used for nazwyBotow and idBotowUzytych, so both must be at
                // least as long as the avatar array.
                int randomId = Random.Range(0, GameManager.i.avatary.Length);

                string nick = GameManager.i.nazwyBotow[randomId];



                // When the picked bot has already joined, nothing happens and the timer is not
                // reset, so a new pick is tried on the next frame.
                if (idBotowUzytych[randomId] == 0)
                {
                    DropCurrency gracz = new DropCurrency();
                    gracz.idAvataru = randomId;
                    gracz.nick = nick;
                    gracz.iloscGc = randomCoinsy;
                    iloscGcWPuli += randomCoinsy;
                    Gracze.Add(gracz);


                    heldTimeBetowanieKolejnegoBota = 0;

                    idBotowUzytych[randomId] = 1;



                    GameObject bot = Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                    bot.transform.Find("Nick").GetComponent<Text>().text = nick;
                    bot.transform.Find("Gc").GetComponent<Text>().text = "GC: " + randomCoinsy.ToString("N0");
                    bot.transform.Find("Image").GetComponent<Image>().sprite = GameManager.i.avatary[randomId];

                    bot.transform.parent = miejsceNaRespienieBotow.transform;



                    bot.transform.localScale = new Vector2(1, 1);

                  

                    gracz.obj = bot;




                }

            }
        }



    }






    /// <summary>
    /// Bet handler for the input field. It only accepts a bet during the countdown and only once
    /// per round, for 1 to 500,000 coins and no more than the balance. It takes the coins, awards 5
    /// exp and adds the player as an entrant with a row, just as a bot is added in Update. Failed
    /// checks show an error popup, except when graczMozeZabetowac is false, which does nothing.
    /// </summary>
    public void Zabetuj()
    {
        if (odliczanieDoKolejnejRundy)
        {
            if (graczMozeZabetowac)
            {

                if (iloscCoinsowKtoreGraczObstawia > 0 && iloscCoinsowKtoreGraczObstawia <= 500000)
                {
                    if (graczZabetowal == false)
                    {
                        if (GameManager.i.coinsy >= iloscCoinsowKtoreGraczObstawia)
                        {
                            GameManager.i.coinsy -= iloscCoinsowKtoreGraczObstawia;

                            GameObject inf = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                            inf.transform.parent = miejsceNaZrespienieInformacjiOIlosciCoinsow.transform;
                            inf.transform.localPosition = new Vector2(0, 0);
                            inf.transform.localScale = new Vector2(1, 1);
                            inf.transform.GetComponent<InformationScript>().mojTekst = "-" + iloscCoinsowKtoreGraczObstawia.ToString("N0");

                            ProfilManager.i.exp += 5f;

                            DropCurrency gracz = new DropCurrency();
                            // This index points into ProfilManager's avatar list, which is why the
                            // draw and the reset step choose the list by comparing nicks.
                            gracz.idAvataru = ProfilManager.i.idWybranegoAvataru;
                            gracz.nick = GameManager.i.nickGracza;
                            gracz.iloscGc = iloscCoinsowKtoreGraczObstawia;

                            iloscGcWPuli += iloscCoinsowKtoreGraczObstawia;


                            Gracze.Add(gracz);


                            GameObject bot = Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);

                            bot.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nickGracza;
                            bot.transform.Find("Gc").GetComponent<Text>().text = "GC: " + iloscCoinsowKtoreGraczObstawia.ToString("N0");
                            bot.transform.Find("Image").GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];

                            bot.transform.parent = miejsceNaRespienieBotow.transform;

                            bot.transform.localScale = new Vector2(1, 1);



                            gracz.obj = bot;


                            // Both flags are set together here and restored together in the reset
                            // step.
                            graczZabetowal = true;
                            graczMozeZabetowac = false;

                            ProfilManager.i.iloscRozgrywekNaJackpotcie++;


                        }
                        else
                        {
                            GameObject inf = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                            inf.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                            inf.transform.localPosition = new Vector2(0, 0);
                            inf.transform.localScale = new Vector2(1, 1);
                            inf.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                        }
                    }
                    else
                    {
                        GameObject inf = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                        inf.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                        inf.transform.localPosition = new Vector2(0, 0);
                        inf.transform.localScale = new Vector2(1, 1);
                        inf.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                    }
                }
                else
                {
                    GameObject inf = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                    inf.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                    inf.transform.localPosition = new Vector2(0, 0);
                    inf.transform.localScale = new Vector2(1, 1);
                    inf.transform.GetComponent<InformationScript>().mojTekst = "ERROR! INPUT CORRECT NUMBER 1 - 500,000";
                }
            }



        }
        else
        {
            GameObject inf = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
            inf.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
            inf.transform.localPosition = new Vector2(0, 0);
            inf.transform.localScale = new Vector2(1, 1);
            inf.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
        }
    }


    /// <summary>
    /// Picks a winner with a roulette-wheel draw over the entrants' chances and shows them in
    /// winnerContainer. It leaves ostatniZwyciezcaNick empty when no one is picked.
    /// </summary>
    public void WylosujWygranego()
    {
        // The integer overload excludes 101, so the roll is 0 to 100.
        int szansa = Random.Range(0, 101);
        // Clearing the nick first means a failed roll or an empty list leaves no winner. The reset
        // step relies on this for the last-winner row and the payout.
        ostatniZwyciezcaNick = string.Empty;


        if (szansa <= dropChance)
        {
            float calkowitaSzansa = 0f;
            for (int i = 0; i < Gracze.Count; i++)
            {
                calkowitaSzansa += Gracze[i].szansa;
            }

            // With no entrants the total is 0, the roll is 0, and the loop below does not run.
            float wylosowanaSzansa = Random.Range(0f, calkowitaSzansa);


            for (int i = 0; i < Gracze.Count; i++)
            {
                    // Walks the entrants, subtracting each chance that the roll passes. For
                    // example, with chances 25 and 75 and a roll of 60, the first check fails, 35
                    // remains, and the second entrant wins.
                    if (wylosowanaSzansa <= Gracze[i].szansa)
                    {
                        

                        Debug.Log("Wylosowano gracza:");
                        Debug.Log("NICK: " + Gracze[i].nick);
                        Debug.Log("CHANCE: " + Gracze[i].szansa + "%");


                        winnerContainer.SetActive(true);

                        // A winner whose nick matches the player takes the avatar from the
                        // player's list; every other winner takes it from the bots' list.
                        winnerContainer.transform.Find("Tlo").transform.Find("WinnerAvatar").GetComponent<Image>().sprite = Gracze[i].nick != GameManager.i.nickGracza ? GameManager.i.avatary[Gracze[i].idAvataru] : ProfilManager.i.avataryDlaGracza[Gracze[i].idAvataru];
                        winnerContainer.transform.Find("Tlo").transform.Find("WinnerNick").GetComponent<Text>().text = Gracze[i].nick;
                        winnerContainer.transform.Find("Tlo").transform.Find("WinnerChance").GetComponent<Text>().text = "GC: " + Gracze[i].iloscGc.ToString("N0") + " (" + Gracze[i].szansa.ToString("N2") + "%)";


                        ostatniZwyciezcaIdAvataru = Gracze[i].idAvataru;
                        ostatniZwyciezcaIloscGc = Gracze[i].iloscGc;
                        ostatniZwyciezcaNick = Gracze[i].nick;
                        ostatniZwyciezcaSzansa = Gracze[i].szansa;

                        return;



                    }
                    else
                    {

                        wylosowanaSzansa -= Gracze[i].szansa;

                    }



                


            }
           


            
          








        }
    }
}
