/*
 * Runs the main menu of a game with Clicker, Roulette, Crash, Jackpot, Coinflip, Players and
 * similar sections, through one MonoBehaviour that other scripts reach as GameManager.i. It owns
 * the coin balance and the references to each section's UI, and PrzejdzDoSekcji shows one section
 * and hides the rest. Every two seconds Update checks for a nickname and, until one exists, holds
 * LoadingScript.i.ladujDalej false and shows the nickname form. ZaladujBazeGraczy downloads the
 * player records into bazaGraczy. Each ZaladujGraczyDoPanelu call turns the next window of up to
 * ten records into row objects tagged PlayerWPlayersach, which Update finds again every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every method here works on a single scene instance and reaches the other managers the same way,
/// through ProfilManager.i, RouletteManager.i, LoadingScript.i and WindowManager.i. Those instances
/// must be set before any of these methods run, or the first such access throws a
/// NullReferenceException.
/// </summary>
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake and never cleared. If a second GameManager were to wake, it would replace
	/// the first as the instance other scripts reach through GameManager.i.
	/// </summary>
	public static GameManager i;
	public string wersjaGry = "1.0.035";
	public bool ominPrzerweTechniczna = false;
	/// <summary>
	/// When true, the login check in Update skips the nickname form on its first two-second tick.
	/// It stores the fixed nick TestPlayer and lets loading continue at once. When false, a
	/// nickname must be entered before loading is released.
	/// </summary>
	public bool jestemWUnity = false;
	/// <summary>
	/// Coin balance shared by the whole game. Update clamps it to 999,999,999 on every frame, so
	/// anything added above that ceiling is trimmed on the next frame. The gift and free-coin
	/// methods below add to it directly, with no check of their own.
	/// </summary>
	public int coinsy;
	public Sprite[] avatary;
	public GameObject loadingScreenObj;
	public string[] nazwyBotow;
	public int iloscAvatarowNaServerze;
	public float heldTimeSprawdzanieCzyZaladowanoAvatary;
	public ScrollRect rouletteScrollRect;
	/// <summary>
	/// Update compares this with puste on every two-second tick. While the two are equal, the
	/// nickname form stays up and loading is held back. ZarejestrujNaTenNick or the editor path
	/// fill it in.
	/// </summary>
	public string nickGracza;
	public GameObject ClickerContainer;
	public GameObject ClickerHeader;
	public GameObject ClickerManager;
	public GameObject RouletteContainer;
	public GameObject RouletteHeader;
	public GameObject RouletteManagerObj;
	public GameObject ProfileContainer;
	public GameObject ProfileHeader;
	public GameObject PlayersContainer;
	public GameObject PlayersHeader;
	public GameObject CrashContainer;
	public GameObject CrashHeader;
	public GameObject CrashManagerObj;
	public GameObject coinflipContainer;
	public GameObject coinflipHeader;
	public ScrollRect coinflipScrollRect;
	public GameObject coinflipManager;

	public bool loadingScreenMinal = false;
	public int iloscDostepnychBotow;
	/// <summary>
	/// Reference value for an absent result. Update compares nickGracza against it, and
	/// ZaladujBazeGraczy compares the downloaded text against it, so both checks follow whatever
	/// this field holds in the inspector.
	/// </summary>
	public string puste;
	public GameObject autoDisconnectInfo;
	/// <summary>
	/// Latches to true once a nickname is present, or at once in editor mode. After that, the
	/// two-second check in Update no longer touches the nickname form or the loading flag.
	/// </summary>
	public bool polaczonoZGooglePlay = false;
	/// <summary>
	/// Seconds since the last login check. Update adds deltaTime and, once the value reaches 2,
	/// runs the check and resets it to 0. ZarejestrujNaTenNick sets it to 2 directly, so the check
	/// runs on the very next frame instead of waiting up to two seconds.
	/// </summary>
	public float heldTimeAktuGoogle;
	public int zalogowany = 0;
	public int odblokowanoAchievement1;
	public int odblokowanoAchievement2;
	public int odblokowanoAchievement3;
	public int odblokowanoAchievement4;
	public int odblokowanoAchievement5;
	public int odblokowanoAchievement6;
	public int odblokowanoAchievement7;
	public int odblokowanoAchievement8;
	public int odblokowanoAchievement9;
	public int odblokowanoAchievement10;
	public int odblokowanoAchievement11;
	public int odblokowanoAchievement12;
	public int odblokowanoAchievement13;
	public int odblokowanoAchievement14;
	public int odblokowanoAchievement15;
	public int odblokowanoAchievement16;
	public int odblokowanoAchievement17;
	public int odblokowanoAchievement18;
	public int odblokowanoAchievement19;
	public int odblokowanoAchievement20;
	public int odblokowanoAchievement21;
	public int odblokowanoAchievement22;
	public int odblokowanoAchievement23;
	public int odblokowanoAchievement24;
	public int odblokowanoAchievement25;
	public int odblokowanoAchievement26;
	public int odblokowanoAchievement27;
	public int odblokowanoAchievement28;
	public int odblokowanoAchievement29;
	public int odblokowanoAchievement30;
	public int odblokowanoAchievement31;
	public int odblokowanoAchievement32;
	public int odblokowanoAchievement33;
	public int odblokowanoAchievement34;
	public int odblokowanoAchievement35;
	public int odblokowanoAchievement36;
	public int odblokowanoAchievement37;
	public int odblokowanoAchievement38;
	public int odblokowanoAchievement39;
	public int odblokowanoAchievement40;
	public int odblokowanoAchievement41;
	public int odblokowanoAchievement42;
	public int odblokowanoAchievement43;
	public int odblokowanoAchievement44;
	public int odblokowanoAchievement45;
	public int odblokowanoAchievement46;
	public int odblokowanoAchievement47;
	public int odblokowanoAchievement48;
	public int odblokowanoAchievement49;
	public int odblokowanoAchievement50;
	public int odblokowanoAchievement51;
	public int odblokowanoAchievement52;
	public int odblokowanoAchievement53;
	public int odblokowanoAchievement54;
	public int odblokowanoAchievement55;
	/// <summary>
	/// One comma-separated record per line of the downloaded player file. ZaladujGraczyDoPanelu
	/// reads fields 0 to 7 as nick, rank number, role text, avatar index, coins, current exp, max
	/// exp and last-login text. A line with fewer than eight fields makes that method throw when it
	/// reaches the missing index.
	/// </summary>
	public string[] bazaGraczy;
	/// <summary>
	/// Start index of the next batch that ZaladujGraczyDoPanelu builds. After each batch it is set
	/// to the previous end index, and UsunWszystkichGraczyZPlayersow rewinds it to 0.
	/// </summary>
	public int bazaGraczyLadujOd;
	/// <summary>
	/// Exclusive end index of the next batch. Each ZaladujGraczyDoPanelu call grows it by up to
	/// ten, never past bazaGraczy.Length, and clearing the list resets it to 10.
	/// </summary>
	public int bazaGraczyLadujDo;
	/// <summary>
	/// Parent for every spawned player row. Rows are reparented here, and their local position and
	/// scale are then reset so each one sits at the container's origin at unit scale.
	/// </summary>
	public GameObject miejsceNaZrespienieObiektuGracza;
	public GameObject playersPlayerPrefab;
	/// <summary>
	/// Rebuilt on every frame by Update from all active objects tagged PlayerWPlayersach. Rows
	/// created or destroyed during a frame therefore only show up in, or vanish from, this array on
	/// the following frame. It feeds the header count, the duplicate check and
	/// UsunWszystkichGraczyZPlayersow.
	/// </summary>
	public GameObject[] graczeWPlayersach;
	/// <summary>
	/// Out-value of danyGraczJuzJestDodany: the row whose name matched. ZaladujGraczyDoPanelu
	/// destroys it before spawning a fresh row for the same nick.
	/// </summary>
	public GameObject graczDoUsuniecia;
	/// <summary>
	/// Refresh cooldown in seconds. Update counts it down and floors it at 0. OdswierzBazeGraczy
	/// reloads only when it is 0 or below, and then sets it to 30.
	/// </summary>
	public float heldTimeOdswierzaniaBazyDanych;
	/// <summary>
	/// Fields of the record currently being turned into a row. Because it is a field and not a
	/// local, after a batch it still holds the split of the last record processed.
	/// </summary>
	public string[] dane;
	public GameObject profilDanegoGracza;
	public GameObject profilDanegoGraczaHeader;
	public Text DanyGracziloscKlikniecWClickerzeText;
	public Text DanyGracziloscRozgrywekNaRuletceText;
	public Text DanyGracziloscRozgrywekNaCrashuText;
	public Text DanyGracziloscRozgrywekNaCoinflipieText;
	public Text DanyGracziloscRozgrywekNaTibianDiceText;
	public Text DanyGracziloscRozgrywekNaJackpotcieText;
	public Text DanyGracziloscZebranychCoinsowText;
	public Text DanyGracziloscObstawionychMeczyText;
	public Text DanyGracznick;
	public Text DanyGraczgc;
	public GameObject DanyGraczavatar;
	public Text[] DanyGracztextyAchievementow;
	public GameObject DanyGraczrangi;
	public Text[] DanyGracztextyRang;
	/// <summary>
	/// Colours for a row's Rank text. Moderator and Admin have their own colours; Player and any
	/// unrecognised role text fall back to kolorGracza.
	/// </summary>
	public Color kolorModeratora;
	public Color kolorAdmina;
	public Color kolorGracza;
	/// <summary>
	/// Reward amounts that ZamknijGiftContainer adds to coinsy and to ProfilManager.i.exp when the
	/// gift window is closed.
	/// </summary>
	public int giftCoinsy;
	public int giftExp;
	public GameObject giftContainer;
	public Text giftRewardText;
	public GameObject FreeCoinsContainer;
	public GameObject FreeCoinsHeader;
	public GameObject FreeCoinsFanPageButton;
	public GameObject FreeCoinsWebPageButton;
	public GameObject JackpotContainer;
	public GameObject JackpotManagerObj;
	public GameObject JackpotHeader;
	public GameObject panelAdmContainer;
	public GameObject panelAdmHeader;
	/// <summary>
	/// 0 means the reward for opening that page has not been collected. Start reads both flags to
	/// decide which free-coin buttons to show. OtworzFanPage and OtworzStroneEvraBex set them to 1
	/// and hide their button in the same call.
	/// </summary>
	public int odebranoNagrodeZaOtwarcieFanPage = 0;
	public int odebranoNagrodeZaOtwarcieWebPage = 0;
	public GameObject przyciskDostepuDoCentrumDowodzenia;
	public ScrollRect jackpotScrollRect;
	public ScrollRect leftPanelScrollRect;
	public AudioSource sfxInput;
	public AudioClip clickSFX;
	public GameObject CreditsContainer;
	public GameObject CreditsHeader;
	public GameObject matchContainer;
	public GameObject matchHeader;
	public GameObject playersInfoContainer;
	/// <summary>
	/// Set to 1 by ZamknijInfoWPlayersach once the Players info panel has been dismissed; 0 means
	/// it has not been closed through that method yet.
	/// </summary>
	public int graczZobaczylInfoWPlayersach;
	public GameObject setNickNameContainer;
	/// <summary>
	/// Nickname entry field. Start strips all whitespace from its initial text, and
	/// ZarejestrujNaTenNick reads its current text as the candidate nick.
	/// </summary>
	public InputField setNickNameInputField;

	/// <summary>
	/// Once-only guard. While the nickname form waits, Update starts the registered-players
	/// coroutine on the first tick only, not again every two seconds.
	/// </summary>
	public int test = 0;

	/// <summary>
	/// One-time setup before the first Update. It shows the loading screen, starts both timers from
	/// the current time, scrolls the lists to the top and shows only those free-coin buttons whose
	/// reward is still unclaimed.
	/// </summary>
	void Start () {
		loadingScreenObj.SetActive(true);
		// Both timers are seeded with Time.time rather than 0. heldTimeAktuGoogle is raised by
		// Update, so the first login check happens within two seconds of this time value being
		// reached, or immediately if it is already 2 or more.
		heldTimeSprawdzanieCzyZaladowanoAvatary = Time.time;
		heldTimeAktuGoogle = Time.time;

		// A vertical normalized position of 1 is the top edge of a ScrollRect. The roulette,
		// jackpot, left panel and coinflip lists therefore open scrolled to their first entries.
		rouletteScrollRect.verticalNormalizedPosition = 1f;
		jackpotScrollRect.verticalNormalizedPosition = 1f;
		leftPanelScrollRect.verticalNormalizedPosition = 1f;
		coinflipScrollRect.verticalNormalizedPosition = 1f;

		// The refresh cooldown starts at the current time value and counts down in Update.
		// OdswierzBazeGraczy therefore shows PLEASE WAIT until that many seconds have passed after
		// this point.
		heldTimeOdswierzaniaBazyDanych = Time.time;

		// Removes every run of whitespace, including spaces, tabs and newlines, from the field's
		// starting text; for example " my nick " becomes "mynick". Only the text present at Start
		// is cleaned; what the player types later is not filtered here.
		setNickNameInputField.text = System.Text.RegularExpressions.Regex.Replace(setNickNameInputField.text, @"\s+", string.Empty);


		// Each free-coin button is visible only while its flag is 0. After OtworzFanPage or
		// OtworzStroneEvraBex has set the flag to 1, the button is hidden at once and stays hidden
		// on every later Start that sees the same flag value.
		if(odebranoNagrodeZaOtwarcieFanPage == 0) {
			FreeCoinsFanPageButton.SetActive(true);
		} else {
			FreeCoinsFanPageButton.SetActive(false);
		}

		if(odebranoNagrodeZaOtwarcieWebPage == 0) {
			FreeCoinsWebPageButton.SetActive(true);
		} else {
			FreeCoinsWebPageButton.SetActive(false);
		}
	}


	/// <summary>
	/// Publishes the singleton before any Start runs in the scene, so other scripts can already use
	/// GameManager.i in their own Start.
	/// </summary>
	void Awake () {
		i = this;
	}


	/// <summary>
	/// Per-frame upkeep in a fixed order: advance both timers and write the Players header from
	/// last frame's row list. Then floor the cooldown, rescan the rows, clamp the coins, and every
	/// two seconds run the nickname check that decides whether loading may continue.
	/// </summary>
	void Update () {
		heldTimeAktuGoogle += Time.deltaTime;
		heldTimeOdswierzaniaBazyDanych -= Time.deltaTime;

		// The header shows the rows on screen against the records downloaded; 20 rows out of 1,375
		// records reads "PLAYERS 20/1,375", with N0 grouping that depends on the current culture.
		// It uses the array from the previous frame, because graczeWPlayersach is only rescanned a
		// few lines below.
		PlayersHeader.transform.Find("PlayersText").transform.GetComponent<Text>().text = "PLAYERS " + graczeWPlayersach.Length.ToString("N0") + "/" + bazaGraczy.Length.ToString("N0");

		// Floors the cooldown at 0, so OdswierzBazeGraczy's "<= 0" test holds once the wait is
		// over and the PLEASE WAIT text never shows a negative number.
		if(heldTimeOdswierzaniaBazyDanych < 0) {
			heldTimeOdswierzaniaBazyDanych = 0;
		}

		// FindGameObjectsWithTag returns only active objects, so rows inside a deactivated
		// hierarchy are not counted. The search covers the whole scene on every frame.
		graczeWPlayersach = GameObject.FindGameObjectsWithTag("PlayerWPlayersach");


		// Caps the balance at nine digits: 999,999,990 plus a 15-coin bonus is stored as
		// 999,999,999 on this frame.
		if(coinsy > 999999999) {
			coinsy = 999999999;
		}


		//Łączenie z Google Play.
		if(heldTimeAktuGoogle >= 2) {
			// Once polaczonoZGooglePlay is true, nothing inside this block runs again. The check
			// only matters until a nickname has been settled.
			if(!polaczonoZGooglePlay) {
				// Outside the editor, the nickname decides everything. With no nickname, the form
				// is shown and loading stays blocked; with one, loading is released.
				if(!jestemWUnity) {
					// No nickname yet. polaczonoZGooglePlay stays false, so this branch repeats
					// every two seconds and keeps re-enabling the form and clearing ladujDalej
					// until ZarejestrujNaTenNick stores a nick.
					if(nickGracza == puste) {
						setNickNameContainer.SetActive(true);
						polaczonoZGooglePlay = false;
						// Holding ladujDalej false keeps LoadingScript from moving on while the
						// player still has to pick a name.
						LoadingScript.i.ladujDalej = false;
						// Fetches the list of registered players once, so
						// nickDoRejestracjiJestNieDostepny has entries to compare a new nick
						// against. test becomes 1 and blocks any restart on later ticks.
						if(test == 0) {
							StartCoroutine(ProfilManager.i.ZaladujListeZarejestrowanychGraczy());
							test = 1;
						}
					} else {
						// A nickname exists. The flag is latched and loading may continue; this is
						// the last tick on which this block does anything.
						polaczonoZGooglePlay = true;
						LoadingScript.i.ladujDalej = true;
					}
				} else {
					// Editor path: loading proceeds at once under the fixed nick TestPlayer,
					// without showing the nickname form and without checking the registered list.
					LoadingScript.i.ladujDalej = true;
					nickGracza = "TestPlayer";
					polaczonoZGooglePlay = true; //Aby dało się przetestować grę w Unity. (bez tej lini się nie ładuje gra, bo nie udaje się połączyć z Google Play).
				}
			}
			// Reset on every tick that reaches 2, even after the check is settled, so the counter
			// stays between 0 and just over 2 seconds.
			heldTimeAktuGoogle = 0;
		}
	}


	/// <summary>
	/// Closes the Players info panel; the 1 stored in graczZobaczylInfoWPlayersach records that the
	/// player has dismissed it.
	/// </summary>
	public void ZamknijInfoWPlayersach() {
		playersInfoContainer.SetActive(false);
		graczZobaczylInfoWPlayersach = 1;
	}


	//Zamykanie okna z nagrodą. (Baza graczy)
	public void ZamknijGiftContainer() {
		// Pays the gift into both currencies and hides the gift window. The amounts come from
		// giftCoinsy and giftExp as they stand at the moment of the call. Any coins above the cap
		// are trimmed by the next Update.
		coinsy = coinsy + giftCoinsy;
		ProfilManager.i.exp = ProfilManager.i.exp + giftExp;
		giftContainer.SetActive(false);
	}


	//Otwieranie lewego panelu.
	public void OtworzLewyPanel() {
		// Works as a toggle. At exactly x = -1255 the panel gets the opening flag; at any other x
		// it gets the closing flag, so a panel caught mid-slide is sent closing. The float is
		// compared for exact equality, so the resting position must land exactly on -1255 for the
		// panel to open again.
		if(WindowManager.i.leftPanelObject.transform.localPosition.x == -1255) {
			WindowManager.i.leftPanelOtwieranie = true;
		} else {
			WindowManager.i.leftPanelZamykanie = true;
		}
	}


	//Zarejestruj na ten nick.
	public void ZarejestrujNaTenNick() {
		// Three outcomes. An empty field shows an ERROR! popup. A taken nick shows a popup and
		// refetches the registered list. Any other nick is stored, the form closes and the login
		// check is scheduled for the next frame.
		if(setNickNameInputField.text != string.Empty) {
			// The availability check spawns its own THIS NICK IS USED! popup, so the taken branch
			// below only needs to refresh the list for the next attempt.
			if(!nickDoRejestracjiJestNieDostepny(setNickNameInputField.text)) {
				nickGracza = setNickNameInputField.text;
				// Setting the timer to 2 makes Update's check run on the next frame. There, as
				// long as the new nick differs from puste, polaczonoZGooglePlay latches and
				// LoadingScript.i.ladujDalej is released.
				heldTimeAktuGoogle = 2;
				setNickNameContainer.SetActive(false);
			} else {
				// Refetches the registered list, so the player's next attempt is compared against
				// current data rather than the list loaded when the form first opened.
				StartCoroutine(ProfilManager.i.ZaladujListeZarejestrowanychGraczy());
			}
		} else {
			// Popup pattern used throughout this class. The component instantiates
			// RouletteManager's information prefab and moves it under the error area. It resets
			// the prefab's local position to 0,0 and local scale to 1, because assigning
			// transform.parent keeps the world pose. The message then goes into
			// InformationScript.mojTekst.
			GameObject informacja1 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
			informacja1.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
			informacja1.transform.localPosition = new Vector2(0, 0);
			informacja1.transform.localScale = new Vector2(1, 1);
			informacja1.transform.GetComponent<InformationScript>().mojTekst = "ERROR!";
		}
	}

	//Nick dostępny?
	public bool nickDoRejestracjiJestNieDostepny(string nickDoRejestracji) {
		// Linear scan over ProfilManager.i.zarejestrowani that stops at the first conflicting
		// entry. An empty list means every nick counts as free.
		for(int i = 0; i < ProfilManager.i.zarejestrowani.Length; i++) {
			// Each entry is split on commas: field 0 is a nick and field 1 an id. Every entry
			// needs at least two fields, because field 1 is read whenever the nick matches.
			string[] wartosci = ProfilManager.i.zarejestrowani[i].Split(char.Parse(","));

			// A nick counts as taken only when a different id owns it. An entry whose id equals
			// ProfilManager.i.idKompa belongs to this player and passes. The comparison is exact
			// and case-sensitive, so "Bob" and "bob" count as different nicks.
			if(wartosci[0] == nickDoRejestracji && wartosci[1] != ProfilManager.i.idKompa) {

				//Inicjalizacja informacji.
				GameObject informacja1 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
				// The popup is created before returning, so each call that finds a conflict puts
				// one message on screen.
				informacja1.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
				informacja1.transform.localPosition = new Vector2(0, 0);
				informacja1.transform.localScale = new Vector2(1, 1);
				informacja1.transform.GetComponent<InformationScript>().mojTekst = "THIS NICK IS USED!";


				// true means unavailable. The caller then skips registration and refreshes the
				// list.
				return true;
			}
		}

		// No entry matched with a foreign id, so the nick may be stored.
		return false;
	}

	/// <summary>
	/// Looks a row up by GameObject name, which ZaladujGraczyDoPanelu sets to the player's nick. On
	/// a hit it stores the row in graczDoUsuniecia as a side effect. It searches graczeWPlayersach,
	/// so rows spawned earlier in the same frame are not found.
	/// </summary>
	public bool danyGraczJuzJestDodany(string nazwa) {
		for(int i = 0; i < graczeWPlayersach.Length; i++) {
			// Name equality is exact, so a row is matched only to the record whose field 0 carries
			// the identical nick.
			if (graczeWPlayersach[i].transform.name == nazwa) {
				graczDoUsuniecia = graczeWPlayersach[i].gameObject;
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Builds rows for records bazaGraczyLadujOd up to bazaGraczyLadujDo - 1, then moves the window
	/// forward by up to ten. Example: with Od 0, Do 10 and at least 20 records, it loads records 0
	/// to 9 and leaves Od 10 and Do 20 for the next call.
	/// </summary>
	public void ZaladujGraczyDoPanelu() {
		for(int i = 0; i < bazaGraczyLadujDo; i++) {
			// The loop counter starts at 0 and jumps to bazaGraczyLadujOd on its first pass. With
			// Od 10 and Do 20, i goes 0, then 10, and records 10 to 19 are processed. With Od 0, i
			// stays 0 and the loop is a plain 0 to Do - 1.
			if(i == 0) {
				i = bazaGraczyLadujOd;
			}
			// Stops when the window runs past the data; for example Do 10 with only 7 records ends
			// after index 6.
			if(i >= bazaGraczy.Length) {
				break;
			}

			// Splits on commas with no quoting. A nick or last-login text that itself contains a
			// comma shifts every later field by one.
			dane = bazaGraczy[i].Split(char.Parse(","));

			// int.Parse throws on any non-numeric field. That aborts the rest of the batch and
			// also skips the window update at the end of the method, so the same window is tried
			// again on the next call.
			int avatarNr = int.Parse(dane[3]);
			int graczGc = int.Parse(dane[4]);
			int graczRank = int.Parse(dane[1]);
			int graczAktualneExp = int.Parse(dane[5]);
			int graczMaxExp = int.Parse(dane[6]);

			// A nick already on screen is rebuilt rather than duplicated. The else branch destroys
			// the old row and builds a new one with identical content.
			if(!danyGraczJuzJestDodany(dane[0])) {
				GameObject gracz = Instantiate(playersPlayerPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
				// Reparented right after instantiation. Local position and scale are then reset,
				// because transform.parent keeps the prefab's world position and scale.
				gracz.transform.parent = miejsceNaZrespienieObiektuGracza.transform;
				gracz.transform.localPosition = new Vector2(0, 0);
				gracz.transform.localScale = new Vector2(1, 1);

				// avatarNr indexes ProfilManager.i.avataryDlaGracza directly, so field 3 must be a
				// valid index into that array, or the lookup throws.
				gracz.transform.Find("Avatar").transform.GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[avatarNr];
				gracz.transform.Find("Nick").transform.GetComponent<Text>().text = dane[0];
				// Coins are formatted with N0, so 1234567 appears as "GC: 1,234,567" under an
				// English culture.
				gracz.transform.Find("Gc").transform.GetComponent<Text>().text = "GC: " + graczGc.ToString("N0");
				// The last-login text from field 7 is shown exactly as it was stored.
				gracz.transform.Find("Last").transform.GetComponent<Text>().text = "Last Login " + dane[7];
				gracz.transform.Find("Rank").transform.GetComponent<Text>().text = dane[2];

				// The role text picks the colour by exact match, so a lower-case "admin" or any
				// other unknown role gets kolorGracza.
				if(dane[2] == "Player") {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorGracza;
				} else if(dane[2] == "Moderator") {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorModeratora;
				} else if(dane[2] == "Admin") {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorAdmina;
				} else {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorGracza;
				}

                // The name and the tag make the row findable later: the name for
                // danyGraczJuzJestDodany, and the tag for Update's FindGameObjectsWithTag and the
                // header count.
                gracz.transform.name = dane[0];
				gracz.transform.tag = "PlayerWPlayersach";


				// Each rank from 1 to 17 activates exactly one of the eighteen badges, each
				// selected by equality. Any value of 18 or more shows Rank18. A rank of 0 or below
				// matches no block, so the badges keep the active state set in the prefab.
				if(graczRank == 1) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 2) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 3) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 4) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}
				if(graczRank == 5) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}
				if(graczRank == 6) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 7) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 8) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 9) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 10) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 11) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 12) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 13) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 14) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 15) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 16) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 17) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				// Rank18 doubles as the catch-all for any higher rank number; for example, 25
				// shows the same badge as 18.
				if(graczRank >= 18) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(true);
				}


				// Every badge gets the same experience text, so whichever badge is active shows
				// it. Below a max of 3111 the text is a ratio: current 450 and max 1200 give "EXP:
				// 450/1,200". At 3111 or more it reads "EXP: MAX".
				if(graczMaxExp < 3111) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank2").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank3").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank4").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank5").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank6").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank7").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank8").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank9").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank10").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank11").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank12").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank13").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank14").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank15").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank16").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank17").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank18").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
				} else {
					gracz.transform.Find("Ranks").transform.Find("Rank1").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank2").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank3").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank4").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank5").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank6").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank7").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank8").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank9").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank10").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank11").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank12").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank13").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank14").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank15").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank16").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank17").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank18").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
				}
			} else {  //RESPIENIE GRACZA JAK JUŻ JEST.
				// Destroy takes effect at the end of the frame, so for the rest of this frame the
				// old and new rows exist side by side. The replacement is attached after the
				// existing children of the container.
				Destroy(graczDoUsuniecia.gameObject);
				GameObject gracz = Instantiate(playersPlayerPrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
				gracz.transform.parent = miejsceNaZrespienieObiektuGracza.transform;
				gracz.transform.localPosition = new Vector2(0, 0);
				gracz.transform.localScale = new Vector2(1, 1);

				// From here the rebuilt row is filled exactly as a new row is, so both branches
				// must be kept in step when the row layout changes.
				gracz.transform.Find("Avatar").transform.GetComponent<Image>().sprite = ProfilManager.i.avataryDlaGracza[avatarNr];
				gracz.transform.Find("Nick").transform.GetComponent<Text>().text = dane[0];
				gracz.transform.Find("Gc").transform.GetComponent<Text>().text = "GC: " + graczGc.ToString("N0");
				gracz.transform.Find("Last").transform.GetComponent<Text>().text = "Last Login " + dane[7];
				gracz.transform.Find("Rank").transform.GetComponent<Text>().text = dane[2];

				if(dane[2] == "Player") {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorGracza;
				} else if(dane[2] == "Moderator") {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorModeratora;
				} else if(dane[2] == "Admin") {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorAdmina;
				} else {
					gracz.transform.Find("Rank").transform.GetComponent<Text>().color = kolorGracza;
				}

                gracz.transform.name = dane[0];
				gracz.transform.tag = "PlayerWPlayersach";

				// Badge selection for the rebuilt row: one badge for ranks 1 to 17, Rank18 for 18
				// and above, and no change for 0 or below.
				if(graczRank == 1) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 2) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 3) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 4) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}
				if(graczRank == 5) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}
				if(graczRank == 6) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 7) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 8) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 9) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 10) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 11) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 12) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 13) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 14) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 15) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 16) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank == 17) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(true);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(false);
				}

				if(graczRank >= 18) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank2").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank3").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank4").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank5").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank6").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank7").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank8").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank9").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank10").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank11").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank12").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank13").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank14").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank15").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank16").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank17").gameObject.SetActive(false);
					gracz.transform.Find("Ranks").transform.Find("Rank18").gameObject.SetActive(true);
				}


				// Same 3111 threshold for the experience text as in the new-row branch.
				if(graczMaxExp < 3111) {
					gracz.transform.Find("Ranks").transform.Find("Rank1").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank2").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank3").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank4").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank5").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank6").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank7").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank8").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank9").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank10").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank11").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank12").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank13").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank14").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank15").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank16").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank17").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
					gracz.transform.Find("Ranks").transform.Find("Rank18").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: " + graczAktualneExp.ToString("N0") + "/" + graczMaxExp.ToString("N0");
				} else {
					gracz.transform.Find("Ranks").transform.Find("Rank1").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank2").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank3").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank4").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank5").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank6").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank7").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank8").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank9").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank10").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank11").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank12").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank13").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank14").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank15").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank16").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank17").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
					gracz.transform.Find("Ranks").transform.Find("Rank18").transform.Find("Text").transform.GetComponent<Text>().text = "EXP: MAX";
				}
			}
		}
		
		// Moves the window on: the next call starts where this one stopped.
		bazaGraczyLadujOd = bazaGraczyLadujDo;

		// Grows the end index by the largest step, from 10 down to 1, that stays within
		// bazaGraczy.Length. With 25 records and Do 20, it becomes 25. With 25 records and Do 25,
		// no branch matches, Do stays 25, and the next call builds nothing.
		if(bazaGraczy.Length >= bazaGraczyLadujDo + 10) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 10;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 9) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 9;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 8) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 8;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 7) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 7;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 6) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 6;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 5) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 5;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 4) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 4;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 3) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 3;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 2) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 2;
		} else if(bazaGraczy.Length >= bazaGraczyLadujDo + 1) {
			bazaGraczyLadujDo = bazaGraczyLadujDo + 1;
		}
	}


	/// <summary>
	/// Coroutine that downloads the player file and replaces bazaGraczy. Offline it ends at once
	/// and keeps the old data. Rows already on screen are not touched, so new data only appears
	/// when rows are built again.
	/// </summary>
	public IEnumerator ZaladujBazeGraczy() {
		if(!LoadingScript.i.playingOffline) {
			// Requests the plain-text list of player records from the game's server through the
			// WWW class.
			WWW www = new WWW("http://games.example/baza_danych/king_of_gambling/nickiGraczy.txt");
			yield return www;
			string ZawartoscPliku = www.text;
			// A response equal to puste leaves the previous bazaGraczy in place.
			if(ZawartoscPliku != puste) {
				// Splitting on both carriage return and line feed, with empty entries removed,
				// turns CRLF, LF or CR endings into one entry per line. For example "a\r\nb\r\n"
				// gives two entries, a and b, with no blank ones.
				bazaGraczy = ZawartoscPliku.Split(new string[] { "\r", "\n"}, System.StringSplitOptions.RemoveEmptyEntries);
			}
		}

		StopCoroutine("ZaladujBazeGraczy");
	}


	/// <summary>
	/// Clears the Players list and rewinds the paging window to 0 and 10. The next
	/// ZaladujGraczyDoPanelu then starts again from record 0.
	/// </summary>
	public void UsunWszystkichGraczyZPlayersow() {
		// Destroy is deferred, so the destroyed rows stay in graczeWPlayersach until the next
		// Update rescans the tag.
		for(int i = 0; i < graczeWPlayersach.Length; i++) {
			Destroy(graczeWPlayersach[i].gameObject);
		}

		// Od 0 makes the loop start at index 0, and Do 10 limits the first batch to ten records.
		bazaGraczyLadujOd = 0;
		bazaGraczyLadujDo = 10;
	}


	/// <summary>
	/// Rate-limited refresh, at most once per 30 seconds and only online. Offline it does nothing
	/// and shows no message.
	/// </summary>
	public void OdswierzBazeGraczy() {
		if(!LoadingScript.i.playingOffline) {
			if(heldTimeOdswierzaniaBazyDanych <= 0) {
				// Both coroutines start in the same frame. This method does not wait for
				// ProfilManager's coroutine before starting the list download.
				StartCoroutine(ProfilManager.i.ZaktualizujInfoOgraczuNaServerze());
				StartCoroutine(ZaladujBazeGraczy());

				// Starts the 30-second cooldown that Update counts down.
				heldTimeOdswierzaniaBazyDanych = 30;
			} else {
				//Inicjalizacja informacji.
				GameObject informacja1 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
				informacja1.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
				informacja1.transform.localPosition = new Vector2(0, 0);
				informacja1.transform.localScale = new Vector2(1, 1);
				// Shows the remaining wait with two decimals; 12.374 seconds left reads "PLEASE
				// WAIT: 12.37S".
				informacja1.transform.GetComponent<InformationScript>().mojTekst = "PLEASE WAIT: " + heldTimeOdswierzaniaBazyDanych.ToString("N2") + "S";
			}
		}
	}


	//Otwieranie FanPage.
	public void OtworzFanPage() {
		// Offline the call does nothing. Online it opens the page, adds 15 coins, marks the reward
		// as collected and hides the button.
		if(!LoadingScript.i.playingOffline) {
			Application.OpenURL("http://www.facebook.com/GameStudioPage");
			// The bonus goes straight into coinsy. At the cap, Update trims it on the next frame.
			coinsy = coinsy + 15;
			// Start reads this flag to keep the button hidden when the scene loads again with it
			// set.
			odebranoNagrodeZaOtwarcieFanPage = 1;
			FreeCoinsFanPageButton.SetActive(false);
		}
	}


	//Otwieranie strony.
	public void OtworzStroneEvraBex() {
		// Works like the fan-page reward but pays 5 coins. Offline it shows a NO INTERNET
		// CONNECTON! popup instead of doing nothing.
		if(!LoadingScript.i.playingOffline) {
			Application.OpenURL("http://games.example/");
			coinsy = coinsy + 5;
			// Start reads this flag to keep the website button hidden when the scene loads again
			// with it set.
			odebranoNagrodeZaOtwarcieWebPage = 1;
			FreeCoinsWebPageButton.SetActive(false);
		} else {
			//Inicjalizacja informacji.
			GameObject informacja1 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
			// Offline popup, built with the same reparent-and-reset steps as the other popups.
			informacja1.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
			informacja1.transform.localPosition = new Vector2(0, 0);
			informacja1.transform.localScale = new Vector2(1, 1);
			informacja1.transform.GetComponent<InformationScript>().mojTekst = "NO INTERNET CONNECTON!";
		}
	}


	/// <summary>
	/// Section switcher. Ids 1 to 11 each activate one group and deactivate all the others, then
	/// toggle the left panel. A group is a container, a header and, for game sections, a manager
	/// object. The mapping is 1 Clicker, 2 Roulette, 3 Profile, 4 Players, 5 Crash, 6 FreeCoins, 7
	/// Jackpot, 8 panelAdm, 9 Credits, 10 match, 11 coinflip.
	/// </summary>
	public void PrzejdzDoSekcji(int idSekcji) {
		// The single-player profile view is closed for every id. For an id outside 1 to 11,
		// nothing else happens.
		profilDanegoGracza.SetActive(false);
		profilDanegoGraczaHeader.SetActive(false);

		// Deactivating a manager object also stops its scripts' Update calls and their running
		// coroutines. The hidden games stay idle until their section is opened again.
		if(idSekcji == 1) {
			//Clicker.
			ClickerContainer.SetActive(true);
			ClickerHeader.SetActive(true);
			ClickerManager.SetActive(true);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);
			
			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			// Calls the toggle, so the left panel moves according to its current x. It opens if it
			// rests at exactly -1255 and closes otherwise.
			OtworzLewyPanel();
		}

		// Roulette: activates its container, header and manager and deactivates the ten other
		// groups.
		if(idSekcji == 2) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(true);
			RouletteHeader.SetActive(true);
			RouletteManagerObj.SetActive(true);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);

			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			OtworzLewyPanel();
		}

		// Profile has a container and a header only; no manager object is switched on.
		if(idSekcji == 3) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(true);
			ProfileHeader.SetActive(true);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);

			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			OtworzLewyPanel();
		}

		// Players needs the server. Offline, this id only shows a NO INTERNET CONNECTON! popup,
		// and whatever section was showing stays visible.
		if(!LoadingScript.i.playingOffline) {
			if(idSekcji == 4) {
				//Clicker.
				ClickerContainer.SetActive(false);
				ClickerHeader.SetActive(false);
				ClickerManager.SetActive(false);

				//Roulette.
				RouletteContainer.SetActive(false);
				RouletteHeader.SetActive(false);
				RouletteManagerObj.SetActive(false);

				//Profil.
				ProfileContainer.SetActive(false);
				ProfileHeader.SetActive(false);

				//Players.
				PlayersContainer.SetActive(true);
				// Opening the Players section builds no rows by itself; it only shows the
				// container and the header.
				PlayersHeader.SetActive(true);

				//Crash.
				CrashContainer.SetActive(false);
				CrashHeader.SetActive(false);
				CrashManagerObj.SetActive(false);

				//FreeCoins
				FreeCoinsContainer.SetActive(false);
				FreeCoinsHeader.SetActive(false);

				//Jackpot
				JackpotContainer.SetActive(false);
				JackpotHeader.SetActive(false);
				JackpotManagerObj.SetActive(false);

				//Panel Adm.
				panelAdmContainer.SetActive(false);
				panelAdmHeader.SetActive(false);

				//Credits.
				CreditsContainer.SetActive(false);
				CreditsHeader.SetActive(false);

				//Match
				matchContainer.SetActive(false);
				matchHeader.SetActive(false);

				//Coinflip.
				coinflipContainer.SetActive(false);
				coinflipHeader.SetActive(false);
				coinflipManager.SetActive(false);

				OtworzLewyPanel();
			}
		} else if(idSekcji == 4) {
			//Inicjalizacja informacji.
			GameObject informacja1 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
			// Offline notice for Players, built with the same reparent-and-reset steps as every
			// other popup.
			informacja1.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
			informacja1.transform.localPosition = new Vector2(0, 0);
			informacja1.transform.localScale = new Vector2(1, 1);
			informacja1.transform.GetComponent<InformationScript>().mojTekst = "NO INTERNET CONNECTON!";
		}

		// Crash opens both online and offline.
		if(idSekcji == 5) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(true);
			CrashHeader.SetActive(true);
			CrashManagerObj.SetActive(true);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);

			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			OtworzLewyPanel();
		}

		// FreeCoins is online-only as well, consistent with the two page rewards, which pay
		// nothing offline.
		if(!LoadingScript.i.playingOffline) {
			if(idSekcji == 6) {
				//Clicker.
				ClickerContainer.SetActive(false);
				ClickerHeader.SetActive(false);
				ClickerManager.SetActive(false);

				//Roulette.
				RouletteContainer.SetActive(false);
				RouletteHeader.SetActive(false);
				RouletteManagerObj.SetActive(false);

				//Profil.
				ProfileContainer.SetActive(false);
				ProfileHeader.SetActive(false);

				//Players.
				PlayersContainer.SetActive(false);
				PlayersHeader.SetActive(false);

				//Crash.
				CrashContainer.SetActive(false);
				CrashHeader.SetActive(false);
				CrashManagerObj.SetActive(false);

				//FreeCoins
				FreeCoinsContainer.SetActive(true);
				FreeCoinsHeader.SetActive(true);

				//Jackpot
				JackpotContainer.SetActive(false);
				JackpotHeader.SetActive(false);
				JackpotManagerObj.SetActive(false);

				//Panel Adm.
				panelAdmContainer.SetActive(false);
				panelAdmHeader.SetActive(false);

				//Credits.
				CreditsContainer.SetActive(false);
				CreditsHeader.SetActive(false);

				//Match
				matchContainer.SetActive(false);
				matchHeader.SetActive(false);

				//Coinflip.
				coinflipContainer.SetActive(false);
				coinflipHeader.SetActive(false);
				coinflipManager.SetActive(false);

				OtworzLewyPanel();
			}
		} else if(idSekcji == 6) {
			//Inicjalizacja informacji.
			GameObject informacja1 = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
			// Offline notice for FreeCoins; the previously shown section stays visible.
			informacja1.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
			informacja1.transform.localPosition = new Vector2(0, 0);
			informacja1.transform.localScale = new Vector2(1, 1);
			informacja1.transform.GetComponent<InformationScript>().mojTekst = "NO INTERNET CONNECTON!";
		}

		// Jackpot: activates its container, header and manager, and opens offline as well.
		if(idSekcji == 7) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(true);
			JackpotHeader.SetActive(true);
			JackpotManagerObj.SetActive(true);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);

			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			OtworzLewyPanel();
		}

		// Admin panel group, with a container and a header only; every other group, managers
		// included, is switched off.
		if(idSekcji == 8) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(true);
			panelAdmHeader.SetActive(true);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);

			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			OtworzLewyPanel();
		}

		// Credits group, with a container and a header only.
		if(idSekcji == 9) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(true);
			CreditsHeader.SetActive(true);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);

			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			OtworzLewyPanel();
		}
		// Match group, with a container and a header only.
		if(idSekcji == 10) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(true);
			matchHeader.SetActive(true);

			//Coinflip.
			coinflipContainer.SetActive(false);
			coinflipHeader.SetActive(false);
			coinflipManager.SetActive(false);

			OtworzLewyPanel();
		}
		// Coinflip, the last id: activates its container, header and manager and deactivates the
		// other ten groups.
		if(idSekcji == 11) {
			//Clicker.
			ClickerContainer.SetActive(false);
			ClickerHeader.SetActive(false);
			ClickerManager.SetActive(false);

			//Roulette.
			RouletteContainer.SetActive(false);
			RouletteHeader.SetActive(false);
			RouletteManagerObj.SetActive(false);

			//Profil.
			ProfileContainer.SetActive(false);
			ProfileHeader.SetActive(false);

			//Players.
			PlayersContainer.SetActive(false);
			PlayersHeader.SetActive(false);

			//Crash.
			CrashContainer.SetActive(false);
			CrashHeader.SetActive(false);
			CrashManagerObj.SetActive(false);

			//FreeCoins
			FreeCoinsContainer.SetActive(false);
			FreeCoinsHeader.SetActive(false);

			//Jackpot
			JackpotContainer.SetActive(false);
			JackpotHeader.SetActive(false);
			JackpotManagerObj.SetActive(false);

			//Panel Adm.
			panelAdmContainer.SetActive(false);
			panelAdmHeader.SetActive(false);

			//Credits.
			CreditsContainer.SetActive(false);
			CreditsHeader.SetActive(false);

			//Match
			matchContainer.SetActive(false);
			matchHeader.SetActive(false);

			//Coinflip.
			coinflipContainer.SetActive(true);
			coinflipHeader.SetActive(true);
			coinflipManager.SetActive(true);

			// Like every other branch, this ends with the left-panel toggle, so choosing a section
			// also moves the panel.
			OtworzLewyPanel();
		}
	}
}
