/*
 * Keeps the player's profile in a Unity scene: level, experience, per-game counters, avatar, rank
 * and playtime, and mirrors it to a remote server. Update is the hub. Every frame it advances the
 * playtime clock, clamps the counters, rebuilds the activity timestamp, refreshes the profile
 * texts, applies at most one level-up and turns on the single rank badge that matches lvl. While
 * online, and once GameManager.i.loadingScreenMinal is set, Update also counts up timers and
 * starts the upload, player-base, registration-list, gift and announcement coroutines when each
 * timer passes its threshold. The coroutines send WWW GET requests built from these fields and the
 * nick in GameManager.i, and write the replies back here or into GameManager.
 */
using UnityEngine;
using System.Collections;
using System.Net;
using System;
using UnityEngine.UI;

public class ProfilManager : MonoBehaviour
{
	/// <summary>
	/// Singleton reference assigned in Awake. Other scripts and several coroutines here reach the
	/// profile through it. If a scene holds two instances, the last one to wake is the one
	/// everybody sees.
	/// </summary>
	public static ProfilManager i;

    /// <summary>
    /// Player level, stored as a float. Update compares it with == against whole numbers, so only
    /// exactly 1 through 17, or 18 and above, select a rank badge. A value such as 2.5 or 0 matches
    /// no branch and leaves the badges as they were.
    /// </summary>
    public float lvl = 1;
	/// <summary>
	/// Per-game counters. Update clamps seven of them to 0..999999999 every frame;
	/// iloscObstawionychMeczy is not clamped. All eight are sent with every profile upload.
	/// </summary>
	public int iloscKlikniecWClickerze;
    public int iloscRozgrywekNaRuletce;
    public int iloscRozgrywekNaCrashu;
    public int iloscRozgrywekNaCoinflipie;
    public int iloscRozgrywekNaTibianDice;
    public int iloscRozgrywekNaJackpotcie;
    public int iloscZebranychCoinsow;
    public int iloscObstawionychMeczy;

    /// <summary>
    /// Labels for the counters. Update rewrites six of them every frame;
    /// iloscRozgrywekNaTibianDiceText and iloscObstawionychMeczyText are not written anywhere in
    /// this class.
    /// </summary>
    public Text iloscKlikniecWClickerzeText;
    public Text iloscRozgrywekNaRuletceText;
    public Text iloscRozgrywekNaCrashuText;
    public Text iloscRozgrywekNaCoinflipieText;
    public Text iloscRozgrywekNaTibianDiceText;
    public Text iloscRozgrywekNaJackpotcieText;
    public Text iloscZebranychCoinsowText;
    public Text iloscObstawionychMeczyText;

    /// <summary>
    /// Experience gathered toward the next level. Update keeps it within 0..3111 and, on a
    /// level-up, subtracts expDoKolejnegoLvl from it, so surplus experience carries over to the
    /// next level.
    /// </summary>
    public float exp;
    /// <summary>
    /// Experience needed for the next level, also kept within 0..3111. Once it reaches 3111, every
    /// rank label shows "EXP: MAX" instead of the fraction.
    /// </summary>
    public float expDoKolejnegoLvl;
    /// <summary>
    /// Rank badge objects and their EXP labels. Update indexes both arrays from 0 to 17, so each
    /// needs at least 18 elements or Update throws IndexOutOfRangeException every frame.
    /// </summary>
    public GameObject[] rangi;
    public Text[] textyRang;
    /// <summary>
    /// Shows GameManager.i.coinsy, refreshed every frame.
    /// </summary>
    public Text gcInfoText;
    /// <summary>
    /// Growth factor for expDoKolejnegoLvl, applied on each level-up and rounded to a whole number.
    /// For example, 100 with a factor of 1.5 becomes 150, and 150 becomes 225.
    /// </summary>
    public float mnoznikIloscExpDoKolejnegoLvl;
    public float _newIloscExpDoKolejnegoLvl;

    /// <summary>
    /// Its Image sprite is replaced by SelectAvatar.
    /// </summary>
    public GameObject avatar;

    /// <summary>
    /// Popup shown on a level-up. It must have a child named "Reward" with a Text component,
    /// because Update looks that child up by name to write the reward amount.
    /// </summary>
    public GameObject newRankContainer;
    /// <summary>
    /// Either "Admin", "Moderator" or "Player", set by SprawdzRange from the two nick lists below
    /// and sent as the ranga parameter with each profile upload.
    /// </summary>
    public string RangaGracza;
    public string[] nickiAdminow;
    public string[] nickiModeratorow;
    public Text nickText;

    /// <summary>
    /// Timer in seconds. Start seeds it with Time.time and Update adds Time.deltaTime. The first
    /// firing therefore comes early by however long the game ran before Start. For example, a seed
    /// of 5 against a 60-second threshold fires after about 55 more counted seconds.
    /// </summary>
    public float heldTimeSrawdzanieRangi;
    /// <summary>
    /// Index into avataryDlaGracza chosen in SelectAvatar and uploaded as the idAvataru parameter.
    /// </summary>
    public int idWybranegoAvataru;

    /// <summary>
    /// Sprites offered in the avatar picker. SelectAvatar uses the id it receives as a direct index
    /// into this array.
    /// </summary>
    public Sprite[] avataryDlaGracza;
    public GameObject selectAvatarContainer;

    /// <summary>
    /// Timers for the periodic profile upload (60 s) and player-base reload (70 s). They advance
    /// only while the online conditions in Update hold.
    /// </summary>
    public float heldTimeAktuInfoOGraczu;
    public float heldTimeAktuBazyGraczy;

    /// <summary>
    /// Text set by PobierzIp from the server's reply and sent in the ip parameter of every profile
    /// upload.
    /// </summary>
    public string ip;
    public string strHostName;
    public IPAddress[] addr;
    public IPHostEntry ipEntry;
    /// <summary>
    /// Activity timestamp rebuilt every frame in Update as day.month.year hour:minute:second. The
    /// fields below hold its zero-padded parts.
    /// </summary>
    public string ostatniaAktywnosc;
    public string ostatniaAktywnoscDzien;
    public string ostatniaAktywnoscRok;
    public string ostatniaAktywnoscMiesiac;
    public string ostatniaAktywnoscGodzina;
    public string ostatniaAktywnoscMinuta;
    public string ostatniaAktywnoscSekunda;

    public int wylosowaneIdGracza;

    /// <summary>
    /// Timers for the gift check (90 s) and the registration-list reload (80 s), seeded in Start
    /// like the others.
    /// </summary>
    public float heldTimeAktuGifty;
    public float heldTimeAktuRejestracji;

    /// <summary>
    /// Lines of the registered-players list. kontoGraczaJuzJest tells whether the current nick
    /// appeared among them in the last run of ZaladujListeZarejestrowanychGraczy.
    /// </summary>
    public string[] zarejestrowani;
    public bool kontoGraczaJuzJest;
    /// <summary>
    /// Raw lines of the gift list read by SprawdzGifty. Each line is read as nick,GC,EXP.
    /// </summary>
    public string[] gifty;

    /// <summary>
    /// Report panel and its texts. reportTitleText is rewritten every frame with the number of
    /// stored reporters.
    /// </summary>
    public GameObject reportContainer;
    public Text reportText;
    public Text reportTitleText;

    /// <summary>
    /// Playtime clock. Update rolls seconds into minutes and minutes into hours, and czasGry holds
    /// the formatted string sent to the server.
    /// </summary>
    public float czasGryWSekundach;
    public float czasGryWMinutach;
    public float czasGryWGodzinach;
    public string czasGry;

    /// <summary>
    /// Last announcement text fetched by ZaktualizujOgloszenie. ogloszeniePokazane becomes true
    /// once the player closes the popup; from then on Update starts no further fetches.
    /// </summary>
    public string ogloszenie;
    /// <summary>
    /// Read once in Start from SystemInfo.deviceUniqueIdentifier and sent as idKompa with every
    /// profile upload.
    /// </summary>
    public string idKompa;
    public GameObject ogloszenieContainer;
    public Text ogloszenieText;
    public bool ogloszeniePokazane;

    /// <summary>
    /// Announcement timer. Unlike the other timers, Update advances it every frame, even offline or
    /// before the loading screen ends. It can therefore already exceed 100 when the online checks
    /// begin.
    /// </summary>
    public float heldTimeOgloszenie;

    /// <summary>
    /// Nicks read from the server's report list in ZreportujBaze. Only its length is used here,
    /// shown in reportTitleText as count/25.
    /// </summary>
    public string[] nickiOsobReportujacychBaze;

    void Start()
    {
        heldTimeSrawdzanieRangi = Time.time;
        heldTimeAktuInfoOGraczu = Time.time;
        heldTimeAktuBazyGraczy = Time.time;
        heldTimeAktuGifty = Time.time;
        heldTimeAktuRejestracji = Time.time;
        heldTimeOgloszenie = Time.time;
        // Read once; the value stays fixed for the session.
        idKompa = SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// Awake runs before any Start in the scene, so scripts that read ProfilManager.i in their own
    /// Start find it already assigned.
    /// </summary>
    public void Awake()
    {
        i = this;
    }

    /// <summary>
    /// Runs every frame in a fixed order: playtime, clamps, timestamp, network timers, texts,
    /// level-up and rank badges. The level-up comes after the clamps and the text updates. So a
    /// level gained this frame appears in the texts only next frame, and the 25 GC reward can leave
    /// coinsy above its cap until the next frame's clamp.
    /// </summary>
    void Update()
    {
        czasGryWSekundach +=Time.deltaTime;
        heldTimeOgloszenie += Time.deltaTime;
        // When the seconds reach 60, one minute is added and the seconds restart from 0. Any
        // fraction past 60 in that frame is dropped: 60.02 becomes 0 plus one minute.
        if(czasGryWSekundach >= 60)
        {
            czasGryWMinutach += 1;
            czasGryWSekundach = 0;
        }
        // Minutes roll into hours the same way; hours are never capped.
        if (czasGryWMinutach >= 60)
        {
            czasGryWGodzinach += 1;
            czasGryWMinutach = 0;
        }

        // The casts truncate each part: 1 hour, 5 minutes and 30.7 seconds format as "1H5M30S".
        czasGry = (int)czasGryWGodzinach + "H" + (int)czasGryWMinutach + "M" + (int)czasGryWSekundach + "S";
        // Shows how many nicks the last report-list download held, for example "REPORT! 3/25".
        reportTitleText.text = "REPORT! " + nickiOsobReportujacychBaze.Length.ToString("N0") + "/25";
        // These clamps keep exp and expDoKolejnegoLvl within 0..3111 before the level check
        // further down, so that comparison never sees a value above the cap.
        if (exp > 3111)
        {
            exp = 3111;
        }
        if (exp < 0)
        {
            exp = 0;
        }
        if (expDoKolejnegoLvl > 3111)
        {
            expDoKolejnegoLvl = 3111;
        }
        if (expDoKolejnegoLvl < 0)
        {
            expDoKolejnegoLvl = 0;
        }
        // The coin balance lives in GameManager, but it is held within 0..999999999 here every
        // frame, whichever script changed it.
        if (GameManager.i.coinsy > 999999999)
        {
            GameManager.i.coinsy = 999999999;
        }
        if (GameManager.i.coinsy < 0)
        {
            GameManager.i.coinsy = 0;
        }
        // The remaining counters get the same bounds; a negative value is raised to 0.
        if (iloscKlikniecWClickerze > 999999999)
        {
            iloscKlikniecWClickerze = 999999999;
        }
        if (iloscKlikniecWClickerze < 0)
        {
            iloscKlikniecWClickerze = 0;
        }

        if (iloscRozgrywekNaCoinflipie > 999999999)
        {
            iloscRozgrywekNaCoinflipie = 999999999;
        }
        if (iloscRozgrywekNaCoinflipie < 0)
        {
            iloscRozgrywekNaCoinflipie = 0;
        }
        if (iloscRozgrywekNaCrashu > 999999999)
        {
            iloscRozgrywekNaCrashu = 999999999;
        }
        if (iloscRozgrywekNaCrashu < 0)
        {
            iloscRozgrywekNaCrashu = 0;
        }
        if (iloscRozgrywekNaJackpotcie > 999999999)
        {
            iloscRozgrywekNaJackpotcie = 999999999;
        }
        if (iloscRozgrywekNaJackpotcie < 0)
        {
            iloscRozgrywekNaJackpotcie = 0;
        }
        if (iloscRozgrywekNaRuletce > 999999999)
        {
            iloscRozgrywekNaRuletce = 999999999;
        }
        if (iloscRozgrywekNaRuletce < 0)
        {
            iloscRozgrywekNaRuletce = 0;
        }
        if (iloscRozgrywekNaTibianDice > 999999999)
        {
            iloscRozgrywekNaTibianDice = 999999999;
        }
        if (iloscRozgrywekNaTibianDice < 0)
        {
            iloscRozgrywekNaTibianDice = 0;
        }
        if (iloscZebranychCoinsow > 999999999)
        {
            iloscZebranychCoinsow = 999999999;
        }
        if (iloscZebranychCoinsow < 0)
        {
            iloscZebranychCoinsow = 0;
        }
        // Each date part is written as its number and gets a leading zero when under 10. The
        // checks compare against the unpadded text, so day 7 becomes "07" while 17 stays as it is.
        // Day and month are never 0, so their "0" branches never match; hour, minute and second
        // can be 0 and become "00".
        ostatniaAktywnoscDzien = DateTime.Now.Day.ToString();
        if (DateTime.Now.Day <= 9)
        {
            if (ostatniaAktywnoscDzien == "9")
            {
                ostatniaAktywnoscDzien = "09";
            }
            if (ostatniaAktywnoscDzien == "8")
            {
                ostatniaAktywnoscDzien = "08";
            }
            if (ostatniaAktywnoscDzien == "7")
            {
                ostatniaAktywnoscDzien = "07";
            }
            if (ostatniaAktywnoscDzien == "6")
            {
                ostatniaAktywnoscDzien = "06";
            }
            if (ostatniaAktywnoscDzien == "5")
            {
                ostatniaAktywnoscDzien = "05";
            }
            if (ostatniaAktywnoscDzien == "4")
            {
                ostatniaAktywnoscDzien = "04";
            }
            if (ostatniaAktywnoscDzien == "3")
            {
                ostatniaAktywnoscDzien = "03";
            }
            if (ostatniaAktywnoscDzien == "2")
            {
                ostatniaAktywnoscDzien = "02";
            }
            if (ostatniaAktywnoscDzien == "1")
            {
                ostatniaAktywnoscDzien = "01";
            }
            if (ostatniaAktywnoscDzien == "0")
            {
                ostatniaAktywnoscDzien = "00";
            }
        }


        // Hour, padded the same way: 9 becomes "09", 0 becomes "00".
        ostatniaAktywnoscGodzina = DateTime.Now.Hour.ToString();
        if (DateTime.Now.Hour <= 9)
        {
            if (ostatniaAktywnoscGodzina == "9")
            {
                ostatniaAktywnoscGodzina = "09";
            }
            if (ostatniaAktywnoscGodzina == "8")
            {
                ostatniaAktywnoscGodzina = "08";
            }
            if (ostatniaAktywnoscGodzina == "7")
            {
                ostatniaAktywnoscGodzina = "07";
            }
            if (ostatniaAktywnoscGodzina == "6")
            {
                ostatniaAktywnoscGodzina = "06";
            }
            if (ostatniaAktywnoscGodzina == "5")
            {
                ostatniaAktywnoscGodzina = "05";
            }
            if (ostatniaAktywnoscGodzina == "4")
            {
                ostatniaAktywnoscGodzina = "04";
            }
            if (ostatniaAktywnoscGodzina == "3")
            {
                ostatniaAktywnoscGodzina = "03";
            }
            if (ostatniaAktywnoscGodzina == "2")
            {
                ostatniaAktywnoscGodzina = "02";
            }
            if (ostatniaAktywnoscGodzina == "1")
            {
                ostatniaAktywnoscGodzina = "01";
            }
            if (ostatniaAktywnoscGodzina == "0")
            {
                ostatniaAktywnoscGodzina = "00";
            }
        }

        // Minute, padded the same way.
        ostatniaAktywnoscMinuta = DateTime.Now.Minute.ToString();
        if (DateTime.Now.Minute <= 9)
        {
            if (ostatniaAktywnoscMinuta == "9")
            {
                ostatniaAktywnoscMinuta = "09";
            }
            if (ostatniaAktywnoscMinuta == "8")
            {
                ostatniaAktywnoscMinuta = "08";
            }
            if (ostatniaAktywnoscMinuta == "7")
            {
                ostatniaAktywnoscMinuta = "07";
            }
            if (ostatniaAktywnoscMinuta == "6")
            {
                ostatniaAktywnoscMinuta = "06";
            }
            if (ostatniaAktywnoscMinuta == "5")
            {
                ostatniaAktywnoscMinuta = "05";
            }
            if (ostatniaAktywnoscMinuta == "4")
            {
                ostatniaAktywnoscMinuta = "04";
            }
            if (ostatniaAktywnoscMinuta == "3")
            {
                ostatniaAktywnoscMinuta = "03";
            }
            if (ostatniaAktywnoscMinuta == "2")
            {
                ostatniaAktywnoscMinuta = "02";
            }
            if (ostatniaAktywnoscMinuta == "1")
            {
                ostatniaAktywnoscMinuta = "01";
            }
            if (ostatniaAktywnoscMinuta == "0")
            {
                ostatniaAktywnoscMinuta = "00";
            }
        }

        // Month, padded the same way; values run from 1 to 12.
        ostatniaAktywnoscMiesiac = DateTime.Now.Month.ToString();
        if (DateTime.Now.Month <= 9)
        {
            if (ostatniaAktywnoscMiesiac == "9")
            {
                ostatniaAktywnoscMiesiac = "09";
            }
            if (ostatniaAktywnoscMiesiac == "8")
            {
                ostatniaAktywnoscMiesiac = "08";
            }
            if (ostatniaAktywnoscMiesiac == "7")
            {
                ostatniaAktywnoscMiesiac = "07";
            }
            if (ostatniaAktywnoscMiesiac == "6")
            {
                ostatniaAktywnoscMiesiac = "06";
            }
            if (ostatniaAktywnoscMiesiac == "5")
            {
                ostatniaAktywnoscMiesiac = "05";
            }
            if (ostatniaAktywnoscMiesiac == "4")
            {
                ostatniaAktywnoscMiesiac = "04";
            }
            if (ostatniaAktywnoscMiesiac == "3")
            {
                ostatniaAktywnoscMiesiac = "03";
            }
            if (ostatniaAktywnoscMiesiac == "2")
            {
                ostatniaAktywnoscMiesiac = "02";
            }
            if (ostatniaAktywnoscMiesiac == "1")
            {
                ostatniaAktywnoscMiesiac = "01";
            }
            if (ostatniaAktywnoscMiesiac == "0")
            {
                ostatniaAktywnoscMiesiac = "00";
            }
        }

        // Second, padded like the others. The year below is used without padding.
        ostatniaAktywnoscSekunda = DateTime.Now.Second.ToString();
        ostatniaAktywnoscRok = DateTime.Now.Year.ToString();
        if (DateTime.Now.Second <= 9)
        {
            if (ostatniaAktywnoscSekunda == "9")
            {
                ostatniaAktywnoscSekunda = "09";
            }
            if (ostatniaAktywnoscSekunda == "8")
            {
                ostatniaAktywnoscSekunda = "08";
            }
            if (ostatniaAktywnoscSekunda == "7")
            {
                ostatniaAktywnoscSekunda = "07";
            }
            if (ostatniaAktywnoscSekunda == "6")
            {
                ostatniaAktywnoscSekunda = "06";
            }
            if (ostatniaAktywnoscSekunda == "5")
            {
                ostatniaAktywnoscSekunda = "05";
            }
            if (ostatniaAktywnoscSekunda == "4")
            {
                ostatniaAktywnoscSekunda = "04";
            }
            if (ostatniaAktywnoscSekunda == "3")
            {
                ostatniaAktywnoscSekunda = "03";
            }
            if (ostatniaAktywnoscSekunda == "2")
            {
                ostatniaAktywnoscSekunda = "02";
            }
            if (ostatniaAktywnoscSekunda == "1")
            {
                ostatniaAktywnoscSekunda = "01";
            }
            if (ostatniaAktywnoscSekunda == "0")
            {
                ostatniaAktywnoscSekunda = "00";
            }
        }

        // Example: day 7, month 3, 9 h 5 min 2 s give "07.03.<year> 09:05:02". Every DateTime.Now
        // read above happens separately within the same frame.
        ostatniaAktywnosc = ostatniaAktywnoscDzien + "." + ostatniaAktywnoscMiesiac + "." + ostatniaAktywnoscRok + " " + ostatniaAktywnoscGodzina + ":" + ostatniaAktywnoscMinuta + ":" + ostatniaAktywnoscSekunda;

        // The network timers advance only while online and after GameManager.i.loadingScreenMinal
        // is true. While either condition fails they pause and keep their values rather than
        // resetting.
        if (!LoadingScript.i.playingOffline)
        {
            if (GameManager.i.loadingScreenMinal)
            {
                heldTimeSrawdzanieRangi += Time.deltaTime;
                heldTimeAktuInfoOGraczu += Time.deltaTime;
                heldTimeAktuBazyGraczy += Time.deltaTime;
                heldTimeAktuGifty += Time.deltaTime;
                heldTimeAktuRejestracji += Time.deltaTime;

                // Each task has its own interval: profile upload 60 s, player base 70 s,
                // registration list 80 s, gifts 90 s. Each timer returns to 0 right after its
                // coroutine starts, so the task repeats at that interval while the conditions
                // hold.
                if (heldTimeAktuInfoOGraczu >= 60f)
                {
                    StartCoroutine(ZaktualizujInfoOgraczuNaServerze());
                    heldTimeAktuInfoOGraczu = 0;
                }
                if (heldTimeAktuBazyGraczy >= 70f)
                {
                    StartCoroutine(GameManager.i.ZaladujBazeGraczy());
                    heldTimeAktuBazyGraczy = 0;
                }
                if (heldTimeAktuRejestracji >= 80f)
                {
                    StartCoroutine(ZaladujListeZarejestrowanychGraczy());
                    heldTimeAktuRejestracji = 0;
                }
                if (heldTimeAktuGifty >= 90f)
                {
                    StartCoroutine(SprawdzGifty());
                    heldTimeAktuGifty = 0;
                }
                // This timer is reset only when a fetch starts. Once ogloszeniePokazane is true,
                // it keeps growing past 100 and no fetch begins.
                if (heldTimeOgloszenie >= 100f)
                {
                    if (!ogloszeniePokazane)
                    {
                        StartCoroutine(ZaktualizujOgloszenie());
                        heldTimeOgloszenie = 0;
                    }
                }
            }
        }

        // ToString("N0") adds the current culture's group separators and drops decimals; 1234567
        // shows as "1,234,567" under an English culture.
        iloscKlikniecWClickerzeText.text = "Clicks in Clicker: " + iloscKlikniecWClickerze.ToString("N0");
        iloscRozgrywekNaRuletceText.text = "Games played on roulette: " + iloscRozgrywekNaRuletce.ToString("N0");
        iloscRozgrywekNaCrashuText.text = "Games played on crash: " + iloscRozgrywekNaCrashu.ToString("N0");
        iloscRozgrywekNaCoinflipieText.text = "Games played on coinflip: " + iloscRozgrywekNaCoinflipie.ToString("N0");
        iloscRozgrywekNaJackpotcieText.text = "Games played on jackpot: " + iloscRozgrywekNaJackpotcie.ToString("N0");
        iloscZebranychCoinsowText.text = "Total collected gambling coins: " + iloscZebranychCoinsow.ToString("N0");
        // All 18 rank labels get the same text, so whichever badge is active shows current
        // progress. The else branch is taken only when the threshold has reached its 3111 cap.
        if (expDoKolejnegoLvl < 3111)
        {
            textyRang[0].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[1].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[2].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[3].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[4].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[5].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[6].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[7].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[8].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[9].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[10].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[11].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[12].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[13].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[14].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[15].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[16].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
            textyRang[17].text = "EXP: " + exp.ToString("N0") + "/" + expDoKolejnegoLvl.ToString("N0");
        }
        else
        {
            textyRang[0].text = "EXP: MAX";
            textyRang[1].text = "EXP: MAX";
            textyRang[2].text = "EXP: MAX";
            textyRang[3].text = "EXP: MAX";
            textyRang[4].text = "EXP: MAX";
            textyRang[5].text = "EXP: MAX";
            textyRang[6].text = "EXP: MAX";
            textyRang[7].text = "EXP: MAX";
            textyRang[8].text = "EXP: MAX";
            textyRang[9].text = "EXP: MAX";
            textyRang[10].text = "EXP: MAX";
            textyRang[11].text = "EXP: MAX";
            textyRang[12].text = "EXP: MAX";
            textyRang[13].text = "EXP: MAX";
            textyRang[14].text = "EXP: MAX";
            textyRang[15].text = "EXP: MAX";
            textyRang[16].text = "EXP: MAX";
            textyRang[17].text = "EXP: MAX";
        }
        
        // Coin balance label, formatted like the counters.
        gcInfoText.text = "GC: " +GameManager.i.coinsy.ToString("N0");

        // At most one level is gained per frame; if exp still covers the new threshold, the next
        // frame levels up again. Example: exp 250, threshold 100, factor 1.5. The first frame
        // leaves exp 150, adds a level and sets the threshold to 150. The second leaves exp 0,
        // adds another level and sets the threshold to 225. The lvl <= 3111 guard stops level-ups
        // beyond that level.
        if (lvl <= 3111)
        {
            if (exp >= expDoKolejnegoLvl)
            {
                exp -= expDoKolejnegoLvl;
                lvl += 1;
                expDoKolejnegoLvl = Mathf.Round(expDoKolejnegoLvl * mnoznikIloscExpDoKolejnegoLvl);
                _newIloscExpDoKolejnegoLvl = Mathf.Pow(expDoKolejnegoLvl, expDoKolejnegoLvl);
                // Each level-up adds a fixed 25 GC to both the balance and the collected total,
                // then opens the popup with "+25 GC" in its Reward child.
                int fajnaNagroda = 25;
                GameManager.i.coinsy += fajnaNagroda;
                iloscZebranychCoinsow += fajnaNagroda;
                newRankContainer.SetActive(true);
                newRankContainer.transform.Find("Reward").transform.GetComponent<Text>().text = "+" + fajnaNagroda.ToString("N0") + " GC";
            }
        }
            // Afterwards exactly one badge is active: level n from 1 to 17 shows rangi[n-1], and
            // every other badge is hidden. This runs every frame, so a lvl changed by another
            // script is reflected on the next frame.
            if (lvl == 1.0f)
          {

                rangi[0].SetActive(true);
                rangi[1].SetActive(false);
                rangi[2].SetActive(false);
                rangi[3].SetActive(false);
                rangi[4].SetActive(false);
                rangi[5].SetActive(false);
                rangi[6].SetActive(false);
                rangi[7].SetActive(false);
                rangi[8].SetActive(false);
                rangi[9].SetActive(false);
                rangi[10].SetActive(false);
                rangi[11].SetActive(false);
                rangi[12].SetActive(false);
                rangi[13].SetActive(false);
                rangi[14].SetActive(false);
                rangi[15].SetActive(false);
                rangi[16].SetActive(false);
                rangi[17].SetActive(false);
          }
        else
        {
            if (lvl == 2.0f)
            {
                rangi[1].SetActive(true);
                rangi[0].SetActive(false);
                rangi[2].SetActive(false);
                rangi[3].SetActive(false);
                rangi[4].SetActive(false);
                rangi[5].SetActive(false);
                rangi[6].SetActive(false);
                rangi[7].SetActive(false);
                rangi[8].SetActive(false);
                rangi[9].SetActive(false);
                rangi[10].SetActive(false);
                rangi[11].SetActive(false);
                rangi[12].SetActive(false);
                rangi[13].SetActive(false);
                rangi[14].SetActive(false);
                rangi[15].SetActive(false);
                rangi[16].SetActive(false);
                rangi[17].SetActive(false);
            }
            else
            {
                if (lvl == 3.0f)
                {
                    rangi[2].SetActive(true);
                    rangi[1].SetActive(false);
                    rangi[0].SetActive(false);
                    rangi[3].SetActive(false);
                    rangi[4].SetActive(false);
                    rangi[5].SetActive(false);
                    rangi[6].SetActive(false);
                    rangi[7].SetActive(false);
                    rangi[8].SetActive(false);
                    rangi[9].SetActive(false);
                    rangi[10].SetActive(false);
                    rangi[11].SetActive(false);
                    rangi[12].SetActive(false);
                    rangi[13].SetActive(false);
                    rangi[14].SetActive(false);
                    rangi[15].SetActive(false);
                    rangi[16].SetActive(false);
                    rangi[17].SetActive(false);
                }
                else
                {
                    if (lvl == 4.0f)
                    {
                        rangi[3].SetActive(true);
                        rangi[1].SetActive(false);
                        rangi[2].SetActive(false);
                        rangi[0].SetActive(false);
                        rangi[4].SetActive(false);
                        rangi[5].SetActive(false);
                        rangi[6].SetActive(false);
                        rangi[7].SetActive(false);
                        rangi[8].SetActive(false);
                        rangi[9].SetActive(false);
                        rangi[10].SetActive(false);
                        rangi[11].SetActive(false);
                        rangi[12].SetActive(false);
                        rangi[13].SetActive(false);
                        rangi[14].SetActive(false);
                        rangi[15].SetActive(false);
                        rangi[16].SetActive(false);
                        rangi[17].SetActive(false);
                    }
                    else
                    {
                        if (lvl == 5.0f)
                        {
                            rangi[4].SetActive(true);
                            rangi[1].SetActive(false);
                            rangi[2].SetActive(false);
                            rangi[3].SetActive(false);
                            rangi[0].SetActive(false);
                            rangi[5].SetActive(false);
                            rangi[6].SetActive(false);
                            rangi[7].SetActive(false);
                            rangi[8].SetActive(false);
                            rangi[9].SetActive(false);
                            rangi[10].SetActive(false);
                            rangi[11].SetActive(false);
                            rangi[12].SetActive(false);
                            rangi[13].SetActive(false);
                            rangi[14].SetActive(false);
                            rangi[15].SetActive(false);
                            rangi[16].SetActive(false);
                            rangi[17].SetActive(false);
                        }
                        else
                        {
                            if (lvl == 6.0f)
                            {
                                rangi[5].SetActive(true);
                                rangi[1].SetActive(false);
                                rangi[2].SetActive(false);
                                rangi[3].SetActive(false);
                                rangi[4].SetActive(false);
                                rangi[0].SetActive(false);
                                rangi[6].SetActive(false);
                                rangi[7].SetActive(false);
                                rangi[8].SetActive(false);
                                rangi[9].SetActive(false);
                                rangi[10].SetActive(false);
                                rangi[11].SetActive(false);
                                rangi[12].SetActive(false);
                                rangi[13].SetActive(false);
                                rangi[14].SetActive(false);
                                rangi[15].SetActive(false);
                                rangi[16].SetActive(false);
                                rangi[17].SetActive(false);
                            }
                            else
                            {
                                if (lvl == 7.0f)
                                {
                                    rangi[6].SetActive(true);
                                    rangi[1].SetActive(false);
                                    rangi[2].SetActive(false);
                                    rangi[3].SetActive(false);
                                    rangi[4].SetActive(false);
                                    rangi[5].SetActive(false);
                                    rangi[0].SetActive(false);
                                    rangi[7].SetActive(false);
                                    rangi[8].SetActive(false);
                                    rangi[9].SetActive(false);
                                    rangi[10].SetActive(false);
                                    rangi[11].SetActive(false);
                                    rangi[12].SetActive(false);
                                    rangi[13].SetActive(false);
                                    rangi[14].SetActive(false);
                                    rangi[15].SetActive(false);
                                    rangi[16].SetActive(false);
                                    rangi[17].SetActive(false);
                                }
                                else
                                {
                                    if (lvl == 8.0f)
                                    {
                                        rangi[7].SetActive(true);
                                        rangi[1].SetActive(false);
                                        rangi[2].SetActive(false);
                                        rangi[3].SetActive(false);
                                        rangi[4].SetActive(false);
                                        rangi[5].SetActive(false);
                                        rangi[6].SetActive(false);
                                        rangi[0].SetActive(false);
                                        rangi[8].SetActive(false);
                                        rangi[9].SetActive(false);
                                        rangi[10].SetActive(false);
                                        rangi[11].SetActive(false);
                                        rangi[12].SetActive(false);
                                        rangi[13].SetActive(false);
                                        rangi[14].SetActive(false);
                                        rangi[15].SetActive(false);
                                        rangi[16].SetActive(false);
                                        rangi[17].SetActive(false);
                                    }
                                    else
                                    {
                                        if (lvl == 9.0f)
                                        {
                                            rangi[8].SetActive(true);
                                            rangi[1].SetActive(false);
                                            rangi[2].SetActive(false);
                                            rangi[3].SetActive(false);
                                            rangi[4].SetActive(false);
                                            rangi[5].SetActive(false);
                                            rangi[6].SetActive(false);
                                            rangi[7].SetActive(false);
                                            rangi[0].SetActive(false);
                                            rangi[9].SetActive(false);
                                            rangi[10].SetActive(false);
                                            rangi[11].SetActive(false);
                                            rangi[12].SetActive(false);
                                            rangi[13].SetActive(false);
                                            rangi[14].SetActive(false);
                                            rangi[15].SetActive(false);
                                            rangi[16].SetActive(false);
                                            rangi[17].SetActive(false);
                                        }
                                        else
                                        {
                                            if (lvl == 10.0f)
                                            {
                                                rangi[9].SetActive(true);
                                                rangi[1].SetActive(false);
                                                rangi[2].SetActive(false);
                                                rangi[3].SetActive(false);
                                                rangi[4].SetActive(false);
                                                rangi[5].SetActive(false);
                                                rangi[6].SetActive(false);
                                                rangi[7].SetActive(false);
                                                rangi[8].SetActive(false);
                                                rangi[0].SetActive(false);
                                                rangi[10].SetActive(false);
                                                rangi[11].SetActive(false);
                                                rangi[12].SetActive(false);
                                                rangi[13].SetActive(false);
                                                rangi[14].SetActive(false);
                                                rangi[15].SetActive(false);
                                                rangi[16].SetActive(false);
                                                rangi[17].SetActive(false);
                                            }
                                            else
                                            {
                                                if (lvl == 11.0f)
                                                {
                                                    rangi[10].SetActive(true);
                                                    rangi[1].SetActive(false);
                                                    rangi[2].SetActive(false);
                                                    rangi[3].SetActive(false);
                                                    rangi[4].SetActive(false);
                                                    rangi[5].SetActive(false);
                                                    rangi[6].SetActive(false);
                                                    rangi[7].SetActive(false);
                                                    rangi[8].SetActive(false);
                                                    rangi[9].SetActive(false);
                                                    rangi[0].SetActive(false);
                                                    rangi[11].SetActive(false);
                                                    rangi[12].SetActive(false);
                                                    rangi[13].SetActive(false);
                                                    rangi[14].SetActive(false);
                                                    rangi[15].SetActive(false);
                                                    rangi[16].SetActive(false);
                                                    rangi[17].SetActive(false);
                                                }
                                                else
                                                {
                                                    if (lvl == 12f)
                                                    {
                                                        rangi[11].SetActive(true);
                                                        rangi[1].SetActive(false);
                                                        rangi[2].SetActive(false);
                                                        rangi[3].SetActive(false);
                                                        rangi[4].SetActive(false);
                                                        rangi[5].SetActive(false);
                                                        rangi[6].SetActive(false);
                                                        rangi[7].SetActive(false);
                                                        rangi[8].SetActive(false);
                                                        rangi[9].SetActive(false);
                                                        rangi[10].SetActive(false);
                                                        rangi[0].SetActive(false);
                                                        rangi[12].SetActive(false);
                                                        rangi[13].SetActive(false);
                                                        rangi[14].SetActive(false);
                                                        rangi[15].SetActive(false);
                                                        rangi[16].SetActive(false);
                                                        rangi[17].SetActive(false);
                                                    }
                                                    else
                                                    {
                                                        if (lvl == 13f)
                                                        {
                                                            rangi[12].SetActive(true);
                                                            rangi[1].SetActive(false);
                                                            rangi[2].SetActive(false);
                                                            rangi[3].SetActive(false);
                                                            rangi[4].SetActive(false);
                                                            rangi[5].SetActive(false);
                                                            rangi[6].SetActive(false);
                                                            rangi[7].SetActive(false);
                                                            rangi[8].SetActive(false);
                                                            rangi[9].SetActive(false);
                                                            rangi[10].SetActive(false);
                                                            rangi[11].SetActive(false);
                                                            rangi[0].SetActive(false);
                                                            rangi[13].SetActive(false);
                                                            rangi[14].SetActive(false);
                                                            rangi[15].SetActive(false);
                                                            rangi[16].SetActive(false);
                                                            rangi[17].SetActive(false);
                                                        }
                                                        else
                                                        {
                                                            if (lvl == 14f)
                                                            {
                                                                rangi[13].SetActive(true);
                                                                rangi[1].SetActive(false);
                                                                rangi[2].SetActive(false);
                                                                rangi[3].SetActive(false);
                                                                rangi[4].SetActive(false);
                                                                rangi[5].SetActive(false);
                                                                rangi[6].SetActive(false);
                                                                rangi[7].SetActive(false);
                                                                rangi[8].SetActive(false);
                                                                rangi[9].SetActive(false);
                                                                rangi[10].SetActive(false);
                                                                rangi[11].SetActive(false);
                                                                rangi[12].SetActive(false);
                                                                rangi[0].SetActive(false);
                                                                rangi[14].SetActive(false);
                                                                rangi[15].SetActive(false);
                                                                rangi[16].SetActive(false);
                                                                rangi[17].SetActive(false);
                                                            }
                                                            else
                                                            {
                                                                if (lvl == 15f)
                                                                {
                                                                    rangi[14].SetActive(true);
                                                                    rangi[1].SetActive(false);
                                                                    rangi[2].SetActive(false);
                                                                    rangi[3].SetActive(false);
                                                                    rangi[4].SetActive(false);
                                                                    rangi[5].SetActive(false);
                                                                    rangi[6].SetActive(false);
                                                                    rangi[7].SetActive(false);
                                                                    rangi[8].SetActive(false);
                                                                    rangi[9].SetActive(false);
                                                                    rangi[10].SetActive(false);
                                                                    rangi[11].SetActive(false);
                                                                    rangi[12].SetActive(false);
                                                                    rangi[13].SetActive(false);
                                                                    rangi[0].SetActive(false);
                                                                    rangi[15].SetActive(false);
                                                                    rangi[16].SetActive(false);
                                                                    rangi[17].SetActive(false);
                                                                }
                                                                else
                                                                {
                                                                    if (lvl == 16f)
                                                                    {
                                                                        rangi[15].SetActive(true);
                                                                        rangi[1].SetActive(false);
                                                                        rangi[2].SetActive(false);
                                                                        rangi[3].SetActive(false);
                                                                        rangi[4].SetActive(false);
                                                                        rangi[5].SetActive(false);
                                                                        rangi[6].SetActive(false);
                                                                        rangi[7].SetActive(false);
                                                                        rangi[8].SetActive(false);
                                                                        rangi[9].SetActive(false);
                                                                        rangi[10].SetActive(false);
                                                                        rangi[11].SetActive(false);
                                                                        rangi[12].SetActive(false);
                                                                        rangi[13].SetActive(false);
                                                                        rangi[14].SetActive(false);
                                                                        rangi[0].SetActive(false);
                                                                        rangi[16].SetActive(false);
                                                                        rangi[17].SetActive(false);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (lvl == 17f)
                                                                        {
                                                                            rangi[16].SetActive(true);
                                                                            rangi[1].SetActive(false);
                                                                            rangi[2].SetActive(false);
                                                                            rangi[3].SetActive(false);
                                                                            rangi[4].SetActive(false);
                                                                            rangi[5].SetActive(false);
                                                                            rangi[6].SetActive(false);
                                                                            rangi[7].SetActive(false);
                                                                            rangi[8].SetActive(false);
                                                                            rangi[9].SetActive(false);
                                                                            rangi[10].SetActive(false);
                                                                            rangi[11].SetActive(false);
                                                                            rangi[12].SetActive(false);
                                                                            rangi[13].SetActive(false);
                                                                            rangi[14].SetActive(false);
                                                                            rangi[15].SetActive(false);
                                                                            rangi[0].SetActive(false);
                                                                            rangi[17].SetActive(false);
                                                                        }
                                                                        else
                                                                        {
                                                                            // Uses >= so that level 18 and every higher level
                                                                            // keep the last badge, rangi[17].
                                                                            if (lvl >= 18f)
                                                                            {
                                                                                rangi[17].SetActive(true);
                                                                                rangi[1].SetActive(false);
                                                                                rangi[2].SetActive(false);
                                                                                rangi[3].SetActive(false);
                                                                                rangi[4].SetActive(false);
                                                                                rangi[5].SetActive(false);
                                                                                rangi[6].SetActive(false);
                                                                                rangi[7].SetActive(false);
                                                                                rangi[8].SetActive(false);
                                                                                rangi[9].SetActive(false);
                                                                                rangi[10].SetActive(false);
                                                                                rangi[11].SetActive(false);
                                                                                rangi[12].SetActive(false);
                                                                                rangi[13].SetActive(false);
                                                                                rangi[14].SetActive(false);
                                                                                rangi[15].SetActive(false);
                                                                                rangi[16].SetActive(false);
                                                                                rangi[0].SetActive(false);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// id must be a valid index into avataryDlaGracza. An out-of-range id throws before
    /// idWybranegoAvataru changes, leaving the earlier choice in place. The new id reaches the
    /// server with the next profile upload.
    /// </summary>
    public void SelectAvatar(int id)
    {
        avatar.GetComponent<Image>().sprite = avataryDlaGracza[id];
        idWybranegoAvataru = id;
        selectAvatarContainer.SetActive(false);
    }
    /// <summary>
    /// Shows the avatar picker; SelectAvatar or ZamknijWybieranieAvataru hides it again.
    /// </summary>
    public void OpenChangeAvatar()
    {
        selectAvatarContainer.SetActive(true);
    }
    public void ZamknijWybieranieAvataru()
    {
        selectAvatarContainer.SetActive(false);
    }

    /// <summary>
    /// Sends the whole profile to the account-creation endpoint. Offline it does nothing. With an
    /// empty nick it shows an "ERROR!" popup through RouletteManager.i and reloads mainScene at
    /// once, without sending anything. The parameter list and order match
    /// ZaktualizujInfoOgraczuNaServerze exactly; only the endpoint differs.
    /// </summary>
    public IEnumerator ZarejestrujGraczaNaServerze()
    {
        if (!LoadingScript.i.playingOffline)
        {
            if (GameManager.i.nickGracza != string.Empty)
            {
                WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/stworzFolderGracza.php?nick=" + GameManager.i.nickGracza + "&idAvataru=" + this.idWybranegoAvataru.ToString() + "&lvlGracza=" + this.lvl.ToString() + "&ranga=" + this.RangaGracza + "&gc=" + GameManager.i.coinsy + "&exp=" + this.exp.ToString() + "&expDoKolejnegoLvl=" + this.expDoKolejnegoLvl.ToString() + "&iloscKlikniecWClickerze=" + this.iloscKlikniecWClickerze.ToString() + "&iloscRozgrywekNaRuletce=" + this.iloscRozgrywekNaRuletce.ToString() + "&iloscRozgrywekNaCrashu=" + this.iloscRozgrywekNaCrashu.ToString() + "&iloscRozgrywekNaCoinflipie=" + this.iloscRozgrywekNaCoinflipie.ToString() + "&iloscRozgrywekNaTibianDice=" + this.iloscRozgrywekNaTibianDice.ToString() + "&iloscRozgrywekNaJackpotcie=" + this.iloscRozgrywekNaJackpotcie.ToString() + "&iloscZebranychCoinsow=" + this.iloscZebranychCoinsow.ToString() + "&iloscObstawionychMeczy=" + this.iloscObstawionychMeczy.ToString() + "&ip=" + this.ip + "&czasGry=" + this.czasGry + "&idKompa=" + this.idKompa);
                // Yielding the WWW suspends the coroutine until the request completes. The reply
                // is never read, so the log line appears whether or not the server accepted the
                // data.
                yield return w;
                Debug.Log("REJESTRUJE GRACZA");
            }
            else
            {
                // Error popup: instantiated from RouletteManager.i.informacjePrefab, parented
                // under miejsceNaErrory, reset to the local origin at unit scale, and given its
                // text through InformationScript.mojTekst. The other popups in this class follow
                // the same sequence.
                GameObject info = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, this.transform.position.z), this.transform.localRotation);
                info.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                info.transform.localPosition = new Vector2(0f, 0f);
                info.transform.localScale = new Vector2(1f, 1f);
                info.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                Application.LoadLevel("mainScene");
            }
        }
        StopCoroutine("ZarejestrujGraczaNaServerze");
    }

    /// <summary>
    /// Downloads the gift list and awards the gift on any line that starts with this player's nick.
    /// Then, unless the downloaded text equals GameManager.i.puste, it asks the server to reset
    /// this player's gift entry. Finally it requests a backup in every case. It does not check
    /// playingOffline itself; Update starts it only while online.
    /// </summary>
    public IEnumerator SprawdzGifty()
    {
        WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/gifty.txt");
        yield return w;
        string ZawartoscPliku = w.text;
        // Splitting on both "\r" and "\n" with RemoveEmptyEntries handles either line ending:
        // "a,1,2\r\nb,3,4" yields exactly two lines.
        this.gifty = ZawartoscPliku.Split(new string[]
        {
            "\r",
            "\n"
        }, StringSplitOptions.RemoveEmptyEntries);
        for (int j = 0; j < this.gifty.Length; j++)
        {
            // The appended comma makes the nick match exact: for nick "bob", "bob,100,50" matches
            // but "bobby,100,50" does not.
            if (this.gifty[j].StartsWith(GameManager.i.nickGracza + ","))
            {
                string[] daneGiftu = this.gifty[j].Split(new char[]
                {
                    ','
                });
                // Fields 1 and 2 are GC and EXP: "bob,100,50" gives 100 GC and 50 EXP. A line with
                // fewer than three fields throws IndexOutOfRangeException, and a non-numeric field
                // throws FormatException. Either one ends the coroutine before the reset and
                // backup requests.
                int iloscGc = int.Parse(daneGiftu[1]);
                int iloscExp = int.Parse(daneGiftu[2]);
                // The coins and experience are handed to GameManager.i through giftCoinsy and
                // giftExp; only the collected-coins counter is increased here. If several lines
                // match, later ones overwrite the two gift fields while the counter grows by each
                // line.
                GameManager.i.giftCoinsy = iloscGc;
                GameManager.i.giftExp = iloscExp;
                // `i` here is the static singleton, the same object as this component.
                i.iloscZebranychCoinsow += iloscGc;
                GameManager.i.giftRewardText.text = "+" + iloscGc.ToString("N0") + " GC\n+" + iloscExp.ToString("N0") + " EXP";
                GameManager.i.giftContainer.SetActive(true);
            }
        }
        // The reset request is skipped only when the whole downloaded text equals
        // GameManager.i.puste.
        if (ZawartoscPliku != GameManager.i.puste)
        {
            WWW w2 = new WWW("http://gameserver.example/baza_danych/king_of_gambling/zresetujGraczaWGiftach.php?nick=" + GameManager.i.nickGracza);
            yield return w2;
        }
        // Sent on every run with omin=nie, after the gift steps have finished.
        WWW w3 = new WWW("http://gameserver.example/baza_danych/king_of_gambling/stworzBackup.php?omin=nie");
        yield return w3;
        StopCoroutine("SprawdzGifty");
    }
    /// <summary>
    /// Reports the nick to the server's online endpoint; the reply is awaited but never read.
    /// Nothing in this class starts it.
    /// </summary>
    public IEnumerator DodajOnline()
    {
        WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/dodajOnline.php?nick=" + GameManager.i.nickGracza);
        yield return w;
    }
    /// <summary>
    /// Counterpart of DodajOnline, started from OnApplicationPause when the app is paused.
    /// </summary>
    public IEnumerator UsunOnline()
    {
        WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/usunOnline.php?nick=" + GameManager.i.nickGracza);
        yield return w;
    }

    /// <summary>
    /// Profile upload. It is started by Update every 60 counted seconds, by OnApplicationPause, and
    /// after a backup reset in ZreportujBaze. Offline it does nothing. With an empty nick it shows
    /// "ERROR!" and waits one second before reloading mainScene, so the popup stays on screen for
    /// that second.
    /// </summary>
    public IEnumerator ZaktualizujInfoOgraczuNaServerze()
    {
        if (!LoadingScript.i.playingOffline)
        {
            if (GameManager.i.nickGracza != string.Empty)
            {
                WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/zaktualizujInfoOGraczu.php?nick=" + GameManager.i.nickGracza + "&idAvataru=" + this.idWybranegoAvataru.ToString() + "&lvlGracza=" + this.lvl.ToString() + "&ranga=" + this.RangaGracza + "&gc=" + GameManager.i.coinsy + "&exp=" + this.exp.ToString() + "&expDoKolejnegoLvl=" + this.expDoKolejnegoLvl.ToString() + "&iloscKlikniecWClickerze=" + this.iloscKlikniecWClickerze.ToString() + "&iloscRozgrywekNaRuletce=" + this.iloscRozgrywekNaRuletce.ToString() + "&iloscRozgrywekNaCrashu=" + this.iloscRozgrywekNaCrashu.ToString() + "&iloscRozgrywekNaCoinflipie=" + this.iloscRozgrywekNaCoinflipie.ToString() + "&iloscRozgrywekNaTibianDice=" + this.iloscRozgrywekNaTibianDice.ToString() + "&iloscRozgrywekNaJackpotcie=" + this.iloscRozgrywekNaJackpotcie.ToString() + "&iloscZebranychCoinsow=" + this.iloscZebranychCoinsow.ToString() + "&iloscObstawionychMeczy=" + this.iloscObstawionychMeczy.ToString() + "&ip=" + this.ip + "&czasGry=" + this.czasGry + "&idKompa=" + this.idKompa);
                yield return w;
            }
            else
            {
                GameObject zrespionaInformacja = UnityEngine.Object.Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, this.transform.position.z), this.transform.localRotation);
                zrespionaInformacja.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                zrespionaInformacja.transform.localPosition = new Vector2(0f, 0f);
                zrespionaInformacja.transform.localScale = new Vector2(1f, 1f);
                zrespionaInformacja.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
                yield return new WaitForSeconds(1f);
                Application.LoadLevel("mainScene");
            }
        }
        StopCoroutine("ZaktualizujInfoOgraczuNaServerze");
    }
    /// <summary>
    /// Only opens the panel. The report itself is sent when ReportujBaze is called.
    /// </summary>
    public void OtworzReportowanie()
    {
        reportContainer.SetActive(true);
    }
    /// <summary>
    /// Wraps the coroutine in StartCoroutine so the report can be started from a plain void method,
    /// such as a UI event.
    /// </summary>
    public void ReportujBaze()
    {
        StartCoroutine(ZreportujBaze());
    }
    /// <summary>
    /// Setting the flag stops Update from fetching the announcement again and keeps
    /// ZaktualizujOgloszenie from reopening the popup.
    /// </summary>
    public void ZamknijOgloszenie()
    {
        ogloszeniePokazane = true;
        ogloszenieContainer.SetActive(false);
    }
    /// <summary>
    /// Sends a report for the current nick and reacts to the server's exact reply: "nie mozna",
    /// "dodano" or "resetuje". Any other reply, including an empty one, shows no popup and leaves
    /// the panel open with "Wait...". Afterwards it reloads the report list so the title count
    /// updates. Offline, only the first text change happens.
    /// </summary>
    public IEnumerator ZreportujBaze()
    {
        // When online, "Wait..." overwrites this text immediately, so it stays visible only when
        // offline.
        reportText.text = "Report problem with database\n25 reports = automatic load last backup!";
        if (!LoadingScript.i.playingOffline)
        {
            reportText.text = "Wait...";
            WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/reportujBaze.php?nick=" + GameManager.i.nickGracza);
            yield return w;
            string output = w.text;
            if (output == "nie mozna")
            {
                reportText.text = "Report problem with database\n50 reports = automatic load last backup!";
                GameObject zrespionaInformacja1 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, this.transform.position.z), this.transform.localRotation);
                zrespionaInformacja1.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                zrespionaInformacja1.transform.localPosition = new Vector2(0f, 0f);
                zrespionaInformacja1.transform.localScale = new Vector2(1f, 1f);
                zrespionaInformacja1.transform.GetComponent<InformationScript>().mojTekst = "CANNOT REPORT MORE!";
                reportContainer.SetActive(false);
            }
            if (output == "dodano")
            {
                GameObject zrespionaInformacja2 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, this.transform.position.z), this.transform.localRotation);
                zrespionaInformacja2.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                zrespionaInformacja2.transform.localPosition = new Vector2(0f, 0f);
                zrespionaInformacja2.transform.localScale = new Vector2(1f, 1f);
                zrespionaInformacja2.transform.GetComponent<InformationScript>().mojTekst = "REPORTED!";
                reportContainer.SetActive(false);
                reportText.text = "Report problem with database\n50 reports = automatic load last backup!";
            }
            if (output == "resetuje")
            {
                GameObject zrespionaInformacja3 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0f, 0f, this.transform.position.z), this.transform.localRotation);
                zrespionaInformacja3.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
                zrespionaInformacja3.transform.localPosition = new Vector2(0f, 0f);
                zrespionaInformacja3.transform.localScale = new Vector2(1f, 1f);
                zrespionaInformacja3.transform.GetComponent<InformationScript>().mojTekst = "LOADING LAST BACKUP!";
                // StartCoroutine runs each coroutine up to its first yield. Both requests are
                // therefore sent before UsunWszystkichGraczyZPlayersow runs, but their replies
                // arrive in later frames, after it has already run.
                StartCoroutine(ZaktualizujInfoOgraczuNaServerze());
                StartCoroutine(GameManager.i.ZaladujBazeGraczy());
                GameManager.i.UsunWszystkichGraczyZPlayersow();
                reportContainer.SetActive(false);
                reportText.text = "Report problem with database\n50 reports = automatic load last backup!";
            }
            // Refetched after every reply, whatever it was, and stored line by line like the gift
            // list.
            WWW w2 = new WWW("http://gameserver.example/baza_danych/king_of_gambling/reporty.txt");
            yield return w2;
            string ZawartoscPliku = w2.text;
            this.nickiOsobReportujacychBaze = ZawartoscPliku.Split(new string[]
            {
                "\r",
                "\n"
            }, StringSplitOptions.RemoveEmptyEntries);
        }
        StopCoroutine("ZreportujBaze");
    }
    /// <summary>
    /// A non-empty reply is stored in ip exactly as received, including any whitespace the server
    /// sends. An empty reply stores the fixed fallback text instead. Offline, ip is left unchanged.
    /// Nothing in this class starts this coroutine.
    /// </summary>
    public IEnumerator PobierzIp()
    {
        if (!LoadingScript.i.playingOffline)
        {
            WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/TestInternetConnection.php");
            yield return w;
            if (w.text != string.Empty)
            {
                this.ip = w.text;
            }
            else
            {
                this.ip = "000.000.000";
            }
        }
        StopCoroutine("PobierzIp");
    }

    /// <summary>
    /// Unity calls this with true when the application is paused. If online, the player is removed
    /// from the online list and the profile is uploaded. Resuming (false) does nothing here.
    /// </summary>
    public void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus && !LoadingScript.i.playingOffline)
        {
            StartCoroutine(UsunOnline());
            StartCoroutine(ZaktualizujInfoOgraczuNaServerze());
        }
    }

    /// <summary>
    /// A reply of exactly "nie" means no announcement: ogloszenie still stores it, but the label
    /// and popup are left as they were. Any other text, including an empty reply, is shown, and the
    /// popup opens unless the player has already dismissed it.
    /// </summary>
    public IEnumerator ZaktualizujOgloszenie()
    {
        WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/ogloszenie.txt");
        yield return w;
        ogloszenie = w.text;
        if (w.text != "nie")
        {
            ogloszenieText.text = ogloszenie;
            if (!ogloszeniePokazane)
            {
                ogloszenieContainer.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Within this method, the local i shadows the static singleton field, so i is the loop index
    /// while GameManager.i stays fully qualified. The flag ends true on the first exact,
    /// case-sensitive match. It ends false when the list is non-empty and has no match. An empty
    /// list leaves it unchanged.
    /// </summary>
    public IEnumerator ZaladujListeZarejestrowanychGraczy()
    {
        WWW w = new WWW("http://gameserver.example/baza_danych/king_of_gambling/zarejestrowani.txt");
        yield return w;
        string ZawartoscPliku = w.text;
        this.zarejestrowani = ZawartoscPliku.Split(new string[]
        {
            "\r",
            "\n"
        }, StringSplitOptions.RemoveEmptyEntries);
        int i = 0;
        while (i < this.zarejestrowani.Length)
        {
            if (zarejestrowani[i] == GameManager.i.nickGracza)
            {
                kontoGraczaJuzJest = true;
                break;
            }
            else
            {
                kontoGraczaJuzJest = false;
            }
            i++;
        }
        StopCoroutine("ZaladujListeZarejestrowanychGraczy");
    }

    /// <summary>
    /// Closes the level-up popup opened in Update.
    /// </summary>
    public void ZamknijNewRankInfo()
    {
        newRankContainer.SetActive(false);
    }

    /// <summary>
    /// Admins are checked first, so a nick on both lists becomes Admin. Each non-matching entry
    /// writes the plain greeting and "Player", so a full pass without a match leaves "Hello
    /// &lt;nick&gt;!". Example: a nick only in nickiModeratorow is set to Player by the admin loop,
    /// then the moderator loop overrides that with Moderator and returns. If both lists are empty,
    /// neither the header nor RangaGracza changes.
    /// </summary>
    public void SprawdzRange()
    {
        int i = 0;
        while (i < this.nickiAdminow.Length)
        {
            if (this.nickiAdminow[i] == GameManager.i.nickGracza)
            {
                GameManager.i.ProfileHeader.GetComponent<Text>().text = "Hello " + GameManager.i.nickGracza + ", your rank: Admin!";
                this.RangaGracza = "Admin";
                return;
            }
            GameManager.i.ProfileHeader.GetComponent<Text>().text = "Hello " + GameManager.i.nickGracza + "!";
            this.RangaGracza = "Player";
            i++;
        }
        int j = 0;
        while (j < this.nickiModeratorow.Length)
        {
            if (this.nickiModeratorow[j] == GameManager.i.nickGracza)
            {
                GameManager.i.ProfileHeader.GetComponent<Text>().text = "Hello " + GameManager.i.nickGracza + ", your rank: Moderator!";
                this.RangaGracza = "Moderator";
                return;
            }
            GameManager.i.ProfileHeader.GetComponent<Text>().text = "Hello " + GameManager.i.nickGracza + "!";
            this.RangaGracza = "Player";
            j++;
        }
    }
}
