/*
 * Runs a simulated coinflip between two teams, CT (id 1) and TT (id 2), as a timed cycle driven by
 * three flags in Update. The cycle is a 15-second betting countdown, then a 3-second draw, then a
 * 5-second results wait that settles the player's bet and resets the table. The winner is chosen
 * when a countdown begins, while generated bots join with random stakes during it. Zabetuj is the
 * player's bet handler: it takes the coins up front and records the team, and any payout is added
 * to GameManager's balance only when the wait ends.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CoinflipManager : MonoBehaviour {

    /// <summary>
    /// Phase flags: Update moves countdown, then draw, then wait, then back to countdown. Zabetuj
    /// accepts bets only while the countdown flag is set.
    /// </summary>
    public bool odliczanieDoKolejnejRundy;
    public bool losowanieWygranego;
    public bool czekanieNaKolejnaRunde;

    /// <summary>
    /// The countdown and wait timers count down from 15 and 5 seconds, and the draw timer counts up
    /// to 3.
    /// </summary>
    public float heldTimeOdlicznieDoKolejnejRundy;
    public float heldTimeLosowanieWygranego;
    public float heldTimeCzekanieNaKolejnaRunde;

    public GameObject[] obiektyBotow;

    public GameObject gameContainer;
    public GameObject winContainer;
    public GameObject waitingContainer;

    public Text timerText;

    public int iloscCoinsoWCt;
    public int iloscCoinsoWTt;

    public GameObject winAvatar;
    public Text winGcText;
    public Sprite CtSprite;    
    public Sprite TtSprite;
    /// <summary>
    /// 1 for CT, 2 for TT; compared with graczZabetowalNa when the bet is settled.
    /// </summary>
    public int idWygranego;

    public Scrollbar winnerScrollBar;

    public bool graczZabetowal;
    public int graczZabetowalNa;

    /// <summary>
    /// Running stake totals per team, shown during the countdown and cleared when the round resets.
    /// </summary>
    public int iloscGcCt;
    public int iloscGcTt;

    /// <summary>
    /// The amount typed in the input field, re-parsed every frame. iloscCoinsowZabetowanych holds
    /// the amount actually taken from the balance.
    /// </summary>
    public int iloscCoinsowKtoreGraczZabetowal;
    public int iloscCoinsowZabetowanych;

    public GameObject miejsceNaZrespienieInformacjiOIlosciCoinsow;
    public GameObject botPrefab;
    public GameObject miejsceNaRespienieBotow;

    public Text iloscGcCtText;
    public Text iloscGcTtText;

    public float heldTimeBetowanieKolejnegoBota;

    /// <summary>
    /// Indexed by the same id as GameManager.avatary, so it needs at least as many entries. A 1
    /// marks a bot that already joined this round, so each bot joins at most once per round.
    /// </summary>
    public int[] idBotowUzytych;

    public Text gcCountText;

    /// <summary>
    /// Keeps the winner from being redrawn on every countdown frame; it is cleared at round reset.
    /// </summary>
    public bool wylosowanoWygranego;

    public bool graczMozeZabetowac = true;

    public InputField iloscGcInputField;

    public int iloscLosowanWygranego;

    void Start () {

        // The first countdown lasts 15 seconds once odliczanieDoKolejnejRundy is set.
        heldTimeOdlicznieDoKolejnejRundy = 15;
        heldTimeLosowanieWygranego = Time.time;
        heldTimeCzekanieNaKolejnaRunde = Time.time;
        heldTimeBetowanieKolejnegoBota = Time.time;

    }
	
	void Update () {

        // Re-collected every frame so the reset step destroys every entry tagged CoinflipBot that
        // exists at that moment.
        obiektyBotow = GameObject.FindGameObjectsWithTag("CoinflipBot");

        heldTimeBetowanieKolejnegoBota += Time.deltaTime;

        gcCountText.text = "GC: " + GameManager.i.coinsy.ToString("N0");

        // An empty field keeps the last parsed value. Text that fails to parse sets the amount to
        // 0, which Zabetuj rejects with the range error.
        if (iloscGcInputField.text != string.Empty)
        {
            int.TryParse(iloscGcInputField.text, out iloscCoinsowKtoreGraczZabetowal);
        }
            

        if (odliczanieDoKolejnejRundy) {

            heldTimeOdlicznieDoKolejnejRundy -= Time.deltaTime;
            if (!wylosowanoWygranego) {

                // Integer Range excludes the upper bound, so this yields 1 to 6. Values 1–3 make
                // CT the winner and 4–6 make TT the winner, an even split.
                int wylosowanaLiczba = UnityEngine.Random.Range(1, 7);

                if (wylosowanaLiczba >= 1 && wylosowanaLiczba <= 3) {
                    idWygranego = 1;
                    winAvatar.transform.GetComponent<Image>().sprite = CtSprite;

                    // With the admin cheat flag on, the header reveals the winner before the draw;
                    // otherwise it shows the plain title.
                    if (PanelAdm.i.cheatyWlaczone)
                    {
                        GameManager.i.coinflipHeader.transform.Find("Sliding Area").transform.Find("Handle").transform.Find("Text").GetComponent<Text>().text = "WYGRA: CT";                      
                    }
                    else {
                        GameManager.i.coinflipHeader.transform.Find("Sliding Area").transform.Find("Handle").transform.Find("Text").GetComponent<Text>().text = "COINFLIP";                       
                    }
                }
                if (wylosowanaLiczba >= 4 && wylosowanaLiczba <= 6)
                {
                    idWygranego = 2;
                    winAvatar.transform.GetComponent<Image>().sprite = TtSprite;

                    if (PanelAdm.i.cheatyWlaczone)
                    {
                        GameManager.i.coinflipHeader.transform.Find("Sliding Area").transform.Find("Handle").transform.Find("Text").GetComponent<Text>().text = "WYGRA: TT";                       
                    }
                    else
                    {
                        GameManager.i.coinflipHeader.transform.Find("Sliding Area").transform.Find("Handle").transform.Find("Text").GetComponent<Text>().text = "COINFLIP";                       
                    }
                }

                wylosowanoWygranego = true;
            }
        
            gameContainer.SetActive(true);
            winContainer.SetActive(false);

            iloscGcCtText.text = "GC: " + iloscGcCt.ToString("N0");
            iloscGcTtText.text = "GC: " + iloscGcTt.ToString("N0");


            timerText.text = "Wait " + heldTimeOdlicznieDoKolejnejRundy.ToString("N2") + "s";

            // When time runs out the draw flag is set, and the draw block below runs in this same
            // frame.
            if (heldTimeOdlicznieDoKolejnejRundy <= 0) {
                odliczanieDoKolejnejRundy = false;
                losowanieWygranego = true;
                heldTimeOdlicznieDoKolejnejRundy = 15;
            }
        }

        if (losowanieWygranego) {
            heldTimeLosowanieWygranego += Time.deltaTime;
            waitingContainer.SetActive(true);
            winContainer.SetActive(false);
            gameContainer.SetActive(false);

            // After 3 seconds the result is shown, and the wait block below starts in the same
            // frame with 5 seconds.
            if (heldTimeLosowanieWygranego >= 3)
            {

                losowanieWygranego = false;
                heldTimeCzekanieNaKolejnaRunde = 5;
                czekanieNaKolejnaRunde = true;
                heldTimeLosowanieWygranego = 0;
                winContainer.SetActive(true);

                if (graczZabetowal) {

                    if (graczZabetowalNa == idWygranego)
                    {

                        // The displayed win is double the stake, e.g. a 100 bet shows +200. The
                        // stake was already deducted, so the net gain is 100, and the coins are
                        // only added when the wait ends.
                        int wygrana = iloscCoinsowZabetowanych * 2;
                        winGcText.text = "WIN: +" + wygrana.ToString("N0") + " GC";

                    }
                    else
                    {

                        winGcText.text = "WIN: -" + iloscCoinsowZabetowanych.ToString("N0") + " GC";
                    }
                }
            }
        }

        if (czekanieNaKolejnaRunde) {

            // Shrinks from 1 to 0 as the 5-second wait runs down.
            winnerScrollBar.size = heldTimeCzekanieNaKolejnaRunde / 5;

            heldTimeCzekanieNaKolejnaRunde -= Time.deltaTime;

            if (heldTimeCzekanieNaKolejnaRunde <= 0) {               
                czekanieNaKolejnaRunde = false;
                odliczanieDoKolejnejRundy = true;             
                heldTimeOdlicznieDoKolejnejRundy = 15;               
                heldTimeCzekanieNaKolejnaRunde = 5;

                // The reset clears the used-bot marks, destroys the entries and settles the bet.
                // It then clears the totals and bet state so the next countdown draws a new winner
                // and accepts a new bet.
                for (int i = 0; i < idBotowUzytych.Length; i++)
                {
                    idBotowUzytych[i] = 0;
                }

                for (int x = 0; x < obiektyBotow.Length; x++) {
                    Destroy(obiektyBotow[x].gameObject);
                }

                if (graczZabetowal) {

                    if (graczZabetowalNa == idWygranego)
                    {

                        // Payout happens here, not when the result appears. A win adds double the
                        // stake and 25 experience; a loss adds 5 experience and no coins.
                        int wygrana = iloscCoinsowZabetowanych * 2;
                        GameManager.i.coinsy += wygrana;
                        ProfilManager.i.exp += 25;
                    }
                    else {

                        ProfilManager.i.exp += 5;
                    }
                }

                iloscGcTt = 0;
                iloscGcCt = 0;
                iloscCoinsowZabetowanych = 0;
                wylosowanoWygranego = false;
                winGcText.text = "WIN: 0 GC";

                graczZabetowal = false;
                graczZabetowalNa = 0;
                graczMozeZabetowac = true;

                waitingContainer.SetActive(false);

                winContainer.SetActive(false);
                gameContainer.SetActive(true);

            }
        }

        // The threshold is re-rolled every frame between 2 and 4 seconds, so the gap between bot
        // joins varies. If the chosen bot has already joined, the timer is not reset and another
        // bot is tried on the next frame.
        if (odliczanieDoKolejnejRundy && heldTimeBetowanieKolejnegoBota >= UnityEngine.Random.Range(2f, 4f)) {

            // Stake from 5 to 49,999, since the integer upper bound is excluded.
            int iloscGcBota = UnityEngine.Random.Range(5, 50000);

            int idBota = UnityEngine.Random.Range(0, GameManager.i.avatary.Length);

            // nazwyBotow is indexed by the same id as avatary, so it needs at least as many
            // entries.
            string nickBota = GameManager.i.nazwyBotow[idBota];

            if (idBotowUzytych[idBota] == 0) {
                heldTimeBetowanieKolejnegoBota = 0;
                idBotowUzytych[idBota] = 1;
                GameObject bot = Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                bot.transform.Find("Nick").GetComponent<Text>().text = nickBota;
                bot.transform.Find("Gc").GetComponent<Text>().text = "GC: " + iloscGcBota.ToString("N0");
                bot.transform.Find("Image").GetComponent<Image>().sprite = GameManager.i.avatary[idBota];
                // Yields 1 to 5: a 1 or 2 joins CT, and 3 to 5 joins TT, so bots favour TT about
                // three to two.
                int wylosowanyTeam = UnityEngine.Random.Range(1, 6);
                if (wylosowanyTeam >= 1 && wylosowanyTeam < 3)
                {
                    bot.transform.Find("Team").GetComponent<Image>().sprite = CtSprite;
                    iloscGcCt += iloscGcBota;
                }
                if (wylosowanyTeam >= 3 && wylosowanyTeam <= 6)
                {
                    bot.transform.Find("Team").GetComponent<Image>().sprite = TtSprite;
                    iloscGcTt += iloscGcBota;
                }
                // Placed under the shared list of entries with its scale reset to 1.
                bot.transform.parent = miejsceNaRespienieBotow.transform;
                bot.transform.localScale = new Vector2(1, 1);

            }

        }

    }

    /// <summary>
    /// Places the player's bet on team idTeamu (1 CT, 2 TT). The checks run in order: countdown
    /// running, betting still open, amount from 1 to 500,000, no bet placed yet, and a balance that
    /// covers the amount. Any failure only shows an error popup under RouletteManager's error area
    /// and changes no state.
    /// </summary>
    public void Zabetuj(int idTeamu) {

        if (odliczanieDoKolejnejRundy)
        {

            if (graczMozeZabetowac)
            {

                if (iloscCoinsowKtoreGraczZabetowal > 0 && iloscCoinsowKtoreGraczZabetowal <= 500000)
                {

                    if (!graczZabetowal)
                    {
                        if (GameManager.i.coinsy >= iloscCoinsowKtoreGraczZabetowal)
                        {
                            // The coins leave the balance now, and they come back doubled only if
                            // the chosen team wins when the round resets.
                            GameManager.i.coinsy -= iloscCoinsowKtoreGraczZabetowal;
                            iloscCoinsowZabetowanych = iloscCoinsowKtoreGraczZabetowal;

                            // Popup showing the deducted amount, built from RouletteManager's
                            // prefab.
                            GameObject info = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                            info.transform.parent = miejsceNaZrespienieInformacjiOIlosciCoinsow.transform;
                            info.transform.localPosition = new Vector2(0, 0);
                            info.transform.localScale = new Vector2(1, 1);
                            info.transform.GetComponent<InformationScript>().mojTekst = "-" + iloscCoinsowKtoreGraczZabetowal.ToString("N0");

                            // graczMozeZabetowac blocks further bets until the round resets.
                            graczZabetowalNa = idTeamu;

                            graczZabetowal = true;

                            graczMozeZabetowac = false;

                            // The player's entry reuses the bot prefab with the player's nick and
                            // chosen avatar. For idTeamu 1 or 2, the stake is added to that team's
                            // total and the team icon is set.
                            GameObject bot = Instantiate(botPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                            bot.transform.Find("Nick").GetComponent<Text>().text = GameManager.i.nickGracza;
                            bot.transform.Find("Gc").GetComponent<Text>().text = "GC: " + iloscCoinsowKtoreGraczZabetowal.ToString("N0");
                            bot.transform.Find("Image").GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[ProfilManager.i.idWybranegoAvataru];
                            bot.transform.parent = miejsceNaRespienieBotow.transform;
                            bot.transform.localScale = new Vector2(1, 1);
                            if (idTeamu == 1)
                            {              
                                iloscGcCt += iloscCoinsowKtoreGraczZabetowal;
                                bot.transform.Find("Team").GetComponent<Image>().sprite = CtSprite;                             
                            }
                            if (idTeamu == 2)
                            {                            
                                iloscGcTt += iloscCoinsowKtoreGraczZabetowal;
                                bot.transform.Find("Team").GetComponent<Image>().sprite = TtSprite;
                            }

                            // Counted only when a bet is actually placed.
                            ProfilManager.i.iloscRozgrywekNaCoinflipie += 1;

                        }
                        else
                        {
                            GameObject info = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                            info.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                            info.transform.localPosition = new Vector2(0, 0);
                            info.transform.localScale = new Vector2(1, 1);
                            info.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                        }
                    }
                    else {
                        GameObject info = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                        info.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                        info.transform.localPosition = new Vector2(0, 0);
                        info.transform.localScale = new Vector2(1, 1);
                        info.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                    }

                }
                else
                {
                    GameObject info = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                    info.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                    info.transform.localPosition = new Vector2(0, 0);
                    info.transform.localScale = new Vector2(1, 1);
                    // Also reached when the field held non-numeric text, since parsing then leaves
                    // the amount at 0.
                    info.transform.GetComponent<InformationScript>().mojTekst = "ERROR! INPUT CORRECT NUMBER 1 - 500,000";
                }

            }
            else
            {
                GameObject info = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
                info.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                info.transform.localPosition = new Vector2(0, 0);
                info.transform.localScale = new Vector2(1, 1);
                info.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
            }

        }
        else
        {
            GameObject info = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
            info.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
            info.transform.localPosition = new Vector2(0, 0);
            info.transform.localScale = new Vector2(1, 1);
            info.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
        }


    }


}
