/*
 * Saves the player's progress between launches as a JSON text file in the platform's persistent
 * data folder, and loads it back. On Start, wczytaj copies the stored values from the file into
 * the GameManager, ClickerManager and ProfilManager singletons. If the loaded launch count is
 * below 1, Start then overwrites a few of those values with starting ones and draws a random
 * player id. After that, Update calls zapisz about once a second once GameManager reports the
 * loading screen has passed; zapisz gathers the same values back into a GraczDane and rewrites the
 * whole file. GraczDane is the shape of the file, so its fields, zapisz and wczytaj must list the
 * same values.
 */
using UnityEngine;
using System.IO;


public class ZapisGry : MonoBehaviour
{
    /// <summary>
    /// Seconds counted toward the next autosave; Update adds each frame's delta and saves once it
    /// reaches 1. Start seeds it with Time.time, so if the scene started after the first second of
    /// play, the first save can fire on the first frame the loading flag is set.
    /// </summary>
    public float heldTime = 0.0f;
    /// <summary>
    /// Assigned in Awake to the instance that ran it most recently; it is null for any code that
    /// reads it before then.
    /// </summary>
    public static ZapisGry i;
    public int wczytanoZapisGry;            // Tymczasowa zmienna która ustaia na 0 ale po zaczytaniu zmienia na 1 co blokuje powtórne zaczytanie danych
    public int iloscUruchomienGry;          // ile razy odpalono grę
    public int dodanoDoIlosciUruchomienGry;
    public int pierwszeUruchomienie;        // jezeli zmienna wynosi 1 to uzyskalismy wartość ponieważ uruchomilismy grę poraz 1szy

    /// <summary>
    /// Reads GameManager.i, ClickerManager.i and ProfilManager.i through wczytaj, so those must
    /// already be assigned when this Start runs.
    /// </summary>
    void Start()
    {
        // Must run before the launch-count check: with no save file, nothing is loaded,
        // iloscUruchomienGry keeps its current value (0 unless set in the inspector), and the
        // first-launch branch below runs.
        wczytaj();

        Debug.Log("ILOŚĆ URUCHOMIEŃ GRY WYNOSI: " +iloscUruchomienGry);
        // Example: a save that stores 3 takes the else branch and the count becomes 4. That new
        // count reaches the file only when zapisz next runs, so if the game quits before any save,
        // the next launch sees 3 again.
        if (iloscUruchomienGry < 1)      //wykonuj tylko raz czyli przy pierwszym uruchomieniu gry
        {
            // dane startowe
            GameManager.i.coinsy = 10;
            ProfilManager.i.lvl = 1.0f;
            ProfilManager.i.expDoKolejnegoLvl = 250.0f;
            ProfilManager.i.idWybranegoAvataru = 47;
            // zwiększamy zmienną 
            iloscUruchomienGry++;
            // ustawiamy stan zmiennej pierwszeUruchomienie na true
            pierwszeUruchomienie = 1;

            //losuj id gracza
            float wylosowanaLiczba = Random.Range(1f, 100000000f);
            // Unity's float Random.Range includes both ends, and the int cast drops the fraction
            // (12345.9 becomes 12345), giving ids from 1 to 100000000. The id is drawn only on a
            // first launch; after that, save and load carry it unchanged.
            ProfilManager.i.wylosowaneIdGracza = (int)wylosowanaLiczba;
        }
        else
        {
            // zwiększamy zmienną 
            iloscUruchomienGry++;
            // ustawiamy stan zmiennej pierwszeUruchomienie na false
            pierwszeUruchomienie = 0;
        }
        Debug.Log("ILOŚĆ URUCHOMIEŃ GRY WYNOSI: " + iloscUruchomienGry);

        // Starts the autosave counter; Update keeps adding to it from here.
        heldTime = Time.time;
    }

    /// <summary>
    /// Runs before any Start in the scene, so the other scripts' Start methods can already reach
    /// this instance through i.
    /// </summary>
    private void Awake()
    {
        i = this;
    }

    /// <summary>
    /// No save happens while loadingScreenMinal is false, however long that lasts; heldTime keeps
    /// growing meanwhile, so the first frame the flag turns true triggers a save at once.
    /// </summary>
    void Update()
    {
        heldTime += Time.deltaTime;

        if(GameManager.i.loadingScreenMinal == true && heldTime >= 1.0f)
        {
            zapisz();
            // Reset to zero rather than reduced by one, so the time past the threshold is dropped.
            // For example, a frame reaching 1.03 s starts the next wait from 0, which makes the
            // gaps slightly over a second.
            heldTime = 0.0f;
        }
    }

    /// <summary>
    /// Builds the full state from the live manager singletons, so all three must exist when it is
    /// called. File.Create replaces any earlier save, so each call writes everything, not just
    /// changes.
    /// </summary>
    public void zapisz(){
        Debug.Log("ZAPISZ");
        // wczytaj reads this same path, so the two strings must stay identical.
        FileStream save = File.Create(Application.persistentDataPath + "/save.evl");
        // A fresh object each call; every field listed here overwrites its default, and any field
        // left out would be written as 0 or empty.
        GraczDane data = new GraczDane();

        // This component's own counter, already incremented by Start for the current launch.
        data.iloscUruchomienGry = iloscUruchomienGry;
        data.iloscKlikniec = ClickerManager.i.iloscKlikniec;
        data.iloscKlikniecDoZdobyciaCoina = ClickerManager.i.iloscKlikniecDoZdobyciaCoina;
        data.coinsy = GameManager.i.coinsy;
        data.iloscKlikniecWClickerze = ProfilManager.i.iloscKlikniecWClickerze;
        data.iloscRozgrywekNaRuletce = ProfilManager.i.iloscRozgrywekNaRuletce;
        data.iloscRozgrywekNaCrashu = ProfilManager.i.iloscRozgrywekNaCrashu;
        data.iloscRozgrywekNaCoinflipie = ProfilManager.i.iloscRozgrywekNaCoinflipie;
        data.iloscRozgrywekNaTibianDice = ProfilManager.i.iloscRozgrywekNaTibianDice;
        data.iloscRozgrywekNaJackpotcie = ProfilManager.i.iloscRozgrywekNaJackpotcie;
        data.iloscZebranychCoinsow = ProfilManager.i.iloscZebranychCoinsow;
        data.lvl = ProfilManager.i.lvl;
        data.exp = ProfilManager.i.exp;
        data.expDoKolejnegoLvl = ProfilManager.i.expDoKolejnegoLvl;
        data.nickGracza = GameManager.i.nickGracza;
        data.odblokowanoAchievement1 = GameManager.i.odblokowanoAchievement1;
        data.odblokowanoAchievement2 = GameManager.i.odblokowanoAchievement2;
        data.odblokowanoAchievement3 = GameManager.i.odblokowanoAchievement3;
        data.odblokowanoAchievement4 = GameManager.i.odblokowanoAchievement4;
        data.odblokowanoAchievement5 = GameManager.i.odblokowanoAchievement5;
        data.odblokowanoAchievement6 = GameManager.i.odblokowanoAchievement6;
        data.odblokowanoAchievement7 = GameManager.i.odblokowanoAchievement7;
        data.odblokowanoAchievement8 = GameManager.i.odblokowanoAchievement8;
        data.odblokowanoAchievement9 = GameManager.i.odblokowanoAchievement9;
        data.odblokowanoAchievement10 = GameManager.i.odblokowanoAchievement10;
        // Play time is stored as three separate values copied as they are; nothing here combines
        // or normalises them.
        data.czasGryWGodzinach = ProfilManager.i.czasGryWGodzinach;
        data.czasGryWMinutach = ProfilManager.i.czasGryWMinutach;
        data.czasGryWSekundach = ProfilManager.i.czasGryWSekundach;
        data.odblokowanoAchievement11 = GameManager.i.odblokowanoAchievement11;
        data.odblokowanoAchievement12 = GameManager.i.odblokowanoAchievement12;
        data.odblokowanoAchievement13 = GameManager.i.odblokowanoAchievement13;
        data.odblokowanoAchievement14 = GameManager.i.odblokowanoAchievement14;
        data.odblokowanoAchievement15 = GameManager.i.odblokowanoAchievement15;
        data.odblokowanoAchievement16 = GameManager.i.odblokowanoAchievement16;
        data.odblokowanoAchievement17 = GameManager.i.odblokowanoAchievement17;
        data.odblokowanoAchievement18 = GameManager.i.odblokowanoAchievement18;
        data.odblokowanoAchievement19 = GameManager.i.odblokowanoAchievement19;
        data.odblokowanoAchievement20 = GameManager.i.odblokowanoAchievement20;
        data.odblokowanoAchievement21 = GameManager.i.odblokowanoAchievement21;
        data.odblokowanoAchievement22 = GameManager.i.odblokowanoAchievement22;
        data.odblokowanoAchievement23 = GameManager.i.odblokowanoAchievement23;
        data.odblokowanoAchievement24 = GameManager.i.odblokowanoAchievement24;
        data.odblokowanoAchievement25 = GameManager.i.odblokowanoAchievement25;
        data.odblokowanoAchievement26 = GameManager.i.odblokowanoAchievement26;
        data.odblokowanoAchievement27 = GameManager.i.odblokowanoAchievement27;
        data.odblokowanoAchievement28 = GameManager.i.odblokowanoAchievement28;
        data.odblokowanoAchievement29 = GameManager.i.odblokowanoAchievement29;
        data.odblokowanoAchievement30 = GameManager.i.odblokowanoAchievement30;
        data.odblokowanoAchievement31 = GameManager.i.odblokowanoAchievement31;
        data.odblokowanoAchievement32 = GameManager.i.odblokowanoAchievement32;
        data.odblokowanoAchievement33 = GameManager.i.odblokowanoAchievement33;
        data.odblokowanoAchievement34 = GameManager.i.odblokowanoAchievement34;
        data.odblokowanoAchievement35 = GameManager.i.odblokowanoAchievement35;
        data.odblokowanoAchievement36 = GameManager.i.odblokowanoAchievement36;
        data.odblokowanoAchievement37 = GameManager.i.odblokowanoAchievement37;
        data.odblokowanoAchievement38 = GameManager.i.odblokowanoAchievement38;
        data.odblokowanoAchievement39 = GameManager.i.odblokowanoAchievement39;
        data.odblokowanoAchievement40 = GameManager.i.odblokowanoAchievement40;
        data.odblokowanoAchievement41 = GameManager.i.odblokowanoAchievement41;
        data.odblokowanoAchievement42 = GameManager.i.odblokowanoAchievement42;
        data.odblokowanoAchievement43 = GameManager.i.odblokowanoAchievement43;
        data.odblokowanoAchievement44 = GameManager.i.odblokowanoAchievement44;
        data.odblokowanoAchievement45 = GameManager.i.odblokowanoAchievement45;
        data.odblokowanoAchievement46 = GameManager.i.odblokowanoAchievement46;
        data.odblokowanoAchievement47 = GameManager.i.odblokowanoAchievement47;
        data.odblokowanoAchievement48 = GameManager.i.odblokowanoAchievement48;
        data.odblokowanoAchievement49 = GameManager.i.odblokowanoAchievement49;
        data.odblokowanoAchievement50 = GameManager.i.odblokowanoAchievement50;
        data.odblokowanoAchievement51 = GameManager.i.odblokowanoAchievement51;
        data.odblokowanoAchievement52 = GameManager.i.odblokowanoAchievement52;
        data.odblokowanoAchievement53 = GameManager.i.odblokowanoAchievement53;
        data.odblokowanoAchievement54 = GameManager.i.odblokowanoAchievement54;
        data.odblokowanoAchievement55 = GameManager.i.odblokowanoAchievement55;
        // The avatar and player id stored here are the ones Start sets on a first launch, unless
        // other code has changed them since.
        data.idWybranegoAvataru = ProfilManager.i.idWybranegoAvataru;
        data.wylosowaneIdGracza = ProfilManager.i.wylosowaneIdGracza;
        data.odebranoNagrodeZaOtwarcieFanPage = GameManager.i.odebranoNagrodeZaOtwarcieFanPage;
        data.odebranoNagrodeZaOtwarcieWebPage = GameManager.i.odebranoNagrodeZaOtwarcieWebPage;
        data.graczZobaczylInfoWPlayersach = GameManager.i.graczZobaczylInfoWPlayersach;
        

        // The writer buffers text; Close flushes it into the file and also closes the FileStream
        // underneath, so the file is complete only after that call.
        StreamWriter writer = new StreamWriter(save);
        // JsonUtility writes the public fields of GraczDane, using the field names as keys, so
        // renaming a field means existing saves no longer fill it.
        writer.Write(JsonUtility.ToJson(data));
        writer.Close();

    }

    /// <summary>
    /// Copies the stored values into the managers, overwriting whatever they hold. Start calls it
    /// once; calling it again would replace current progress with the file's contents.
    /// </summary>
    public void wczytaj(){
        Debug.Log("WCZYTAJ");
        // Without a file, nothing is touched, and the managers keep the values they already had.
        if(File.Exists(Application.persistentDataPath + "/save.evl")){
            FileStream save = File.Open(Application.persistentDataPath + "/save.evl", FileMode.Open);
            StreamReader reader = new StreamReader(save);
            // The whole file is read as one JSON string. Keys missing from it leave the matching
            // fields at the values a new GraczDane has, so an older save without a newer field
            // loads that field as 0 or null.
            GraczDane data = JsonUtility.FromJson<GraczDane>(reader.ReadToEnd());
            // Closing the reader also closes the FileStream, which releases the file before a
            // later zapisz recreates it.
            reader.Close();

            // Loaded first because Start checks it right after this method returns to tell a first
            // launch from a later one.
            iloscUruchomienGry = data.iloscUruchomienGry;
            GameManager.i.coinsy = data.coinsy;
            ClickerManager.i.iloscKlikniec = data.iloscKlikniec;
            ClickerManager.i.iloscKlikniecDoZdobyciaCoina = data.iloscKlikniecDoZdobyciaCoina;
            ProfilManager.i.iloscKlikniecWClickerze = data.iloscKlikniecWClickerze;
            ProfilManager.i.iloscRozgrywekNaRuletce = data.iloscRozgrywekNaRuletce;
            ProfilManager.i.iloscRozgrywekNaCrashu = data.iloscRozgrywekNaCrashu;
            ProfilManager.i.iloscRozgrywekNaCoinflipie = data.iloscRozgrywekNaCoinflipie;
            ProfilManager.i.iloscRozgrywekNaTibianDice = data.iloscRozgrywekNaTibianDice;
            ProfilManager.i.iloscRozgrywekNaJackpotcie = data.iloscRozgrywekNaJackpotcie;
            ProfilManager.i.iloscZebranychCoinsow = data.iloscZebranychCoinsow;
            // Loaded values win here; Start's starting avatar and level replace them only when the
            // loaded launch count is below 1.
            ProfilManager.i.idWybranegoAvataru = data.idWybranegoAvataru;
            ProfilManager.i.lvl = data.lvl;
            ProfilManager.i.exp = data.exp;
            ProfilManager.i.expDoKolejnegoLvl = data.expDoKolejnegoLvl;
            GameManager.i.nickGracza = data.nickGracza;
            ProfilManager.i.wylosowaneIdGracza = data.wylosowaneIdGracza;
            // The three play-time parts are restored in the opposite order to how zapisz writes
            // them; the order does not matter because each is a plain copy.
            ProfilManager.i.czasGryWSekundach = data.czasGryWSekundach;
            ProfilManager.i.czasGryWMinutach = data.czasGryWMinutach;
            ProfilManager.i.czasGryWGodzinach = data.czasGryWGodzinach;


            // Achievement flags are copied one by one by number. Adding an achievement needs a
            // field in GraczDane plus a matching line here and in zapisz, or it will not survive a
            // restart.
            GameManager.i.odblokowanoAchievement1 = data.odblokowanoAchievement1;
            GameManager.i.odblokowanoAchievement2 = data.odblokowanoAchievement2;
            GameManager.i.odblokowanoAchievement3 = data.odblokowanoAchievement3;
            GameManager.i.odblokowanoAchievement4 = data.odblokowanoAchievement4;
            GameManager.i.odblokowanoAchievement5 = data.odblokowanoAchievement5;
            GameManager.i.odblokowanoAchievement6 = data.odblokowanoAchievement6;
            GameManager.i.odblokowanoAchievement7 = data.odblokowanoAchievement7;
            GameManager.i.odblokowanoAchievement8 = data.odblokowanoAchievement8;
            GameManager.i.odblokowanoAchievement9 = data.odblokowanoAchievement9;
            GameManager.i.odblokowanoAchievement10 = data.odblokowanoAchievement10;
            GameManager.i.odblokowanoAchievement11 = data.odblokowanoAchievement11;
            GameManager.i.odblokowanoAchievement12 = data.odblokowanoAchievement12;
            GameManager.i.odblokowanoAchievement13 = data.odblokowanoAchievement13;
            GameManager.i.odblokowanoAchievement14 = data.odblokowanoAchievement14;
            GameManager.i.odblokowanoAchievement15 = data.odblokowanoAchievement15;
            GameManager.i.odblokowanoAchievement16 = data.odblokowanoAchievement16;
            GameManager.i.odblokowanoAchievement17 = data.odblokowanoAchievement17;
            GameManager.i.odblokowanoAchievement18 = data.odblokowanoAchievement18;
            GameManager.i.odblokowanoAchievement19 = data.odblokowanoAchievement19;
            GameManager.i.odblokowanoAchievement20 = data.odblokowanoAchievement20;
            GameManager.i.odblokowanoAchievement21 = data.odblokowanoAchievement21;
            GameManager.i.odblokowanoAchievement22 = data.odblokowanoAchievement22;
            GameManager.i.odblokowanoAchievement23 = data.odblokowanoAchievement23;
            GameManager.i.odblokowanoAchievement24 = data.odblokowanoAchievement24;
            GameManager.i.odblokowanoAchievement25 = data.odblokowanoAchievement25;
            GameManager.i.odblokowanoAchievement26 = data.odblokowanoAchievement26;
            GameManager.i.odblokowanoAchievement27 = data.odblokowanoAchievement27;
            GameManager.i.odblokowanoAchievement28 = data.odblokowanoAchievement28;
            GameManager.i.odblokowanoAchievement29 = data.odblokowanoAchievement29;
            GameManager.i.odblokowanoAchievement30 = data.odblokowanoAchievement30;
            GameManager.i.odblokowanoAchievement31 = data.odblokowanoAchievement31;
            GameManager.i.odblokowanoAchievement32 = data.odblokowanoAchievement32;
            GameManager.i.odblokowanoAchievement33 = data.odblokowanoAchievement33;
            GameManager.i.odblokowanoAchievement34 = data.odblokowanoAchievement34;
            GameManager.i.odblokowanoAchievement35 = data.odblokowanoAchievement35;
            GameManager.i.odblokowanoAchievement36 = data.odblokowanoAchievement36;
            GameManager.i.odblokowanoAchievement37 = data.odblokowanoAchievement37;
            GameManager.i.odblokowanoAchievement38 = data.odblokowanoAchievement38;
            GameManager.i.odblokowanoAchievement39 = data.odblokowanoAchievement39;
            GameManager.i.odblokowanoAchievement40 = data.odblokowanoAchievement40;
            GameManager.i.odblokowanoAchievement41 = data.odblokowanoAchievement41;
            GameManager.i.odblokowanoAchievement42 = data.odblokowanoAchievement42;
            GameManager.i.odblokowanoAchievement43 = data.odblokowanoAchievement43;
            GameManager.i.odblokowanoAchievement44 = data.odblokowanoAchievement44;
            GameManager.i.odblokowanoAchievement45 = data.odblokowanoAchievement45;
            GameManager.i.odblokowanoAchievement46 = data.odblokowanoAchievement46;
            GameManager.i.odblokowanoAchievement47 = data.odblokowanoAchievement47;
            GameManager.i.odblokowanoAchievement48 = data.odblokowanoAchievement48;
            GameManager.i.odblokowanoAchievement49 = data.odblokowanoAchievement49;
            GameManager.i.odblokowanoAchievement50 = data.odblokowanoAchievement50;
            GameManager.i.odblokowanoAchievement51 = data.odblokowanoAchievement51;
            GameManager.i.odblokowanoAchievement52 = data.odblokowanoAchievement52;
            GameManager.i.odblokowanoAchievement53 = data.odblokowanoAchievement53;
            GameManager.i.odblokowanoAchievement54 = data.odblokowanoAchievement54;
            GameManager.i.odblokowanoAchievement55 = data.odblokowanoAchievement55;
            GameManager.i.graczZobaczylInfoWPlayersach = data.graczZobaczylInfoWPlayersach;
            GameManager.i.odebranoNagrodeZaOtwarcieWebPage = data.odebranoNagrodeZaOtwarcieWebPage;
            GameManager.i.odebranoNagrodeZaOtwarcieFanPage = data.odebranoNagrodeZaOtwarcieFanPage;


        }
        // Set whether or not a file was found, so it marks that loading was attempted, not that
        // data was present.
        wczytanoZapisGry = 1;       // po zaczytaniu uniemożliwiamy powtórne wczytanie danych

    }

}



/// <summary>
/// JsonUtility serializes only the public fields of classes marked Serializable, and the field
/// names become the JSON keys in save.evl. Changing a field's name or type affects how existing
/// save files load.
/// </summary>
[System.Serializable]
class GraczDane{
    /// <summary>
    /// Written only by zapisz; on load it decides whether Start applies the first-launch values.
    /// </summary>
    public int iloscUruchomienGry;
    public int coinsy;
    /// <summary>
    /// The clicker fields are floats in the file, whatever types ClickerManager gives them.
    /// </summary>
    public float iloscKlikniecDoZdobyciaCoina;
    public float iloscKlikniec;
    /// <summary>
    /// Stored as an int like the other flags in this class, and passed through unchanged by both
    /// save and load.
    /// </summary>
    public int graczZobaczylInfoWPlayersach;
    // profile
    public int iloscKlikniecWClickerze;
    public int iloscRozgrywekNaRuletce;
    public int iloscRozgrywekNaCrashu;
    public int iloscRozgrywekNaCoinflipie;
    public int iloscRozgrywekNaTibianDice;
    public int iloscRozgrywekNaJackpotcie;
    public int iloscZebranychCoinsow;
    public float exp;
    public float expDoKolejnegoLvl;
    public float lvl;
    //czas gry
    public float czasGryWSekundach;
    public float czasGryWMinutach;
    public float czasGryWGodzinach;

    /// <summary>
    /// The only text field; it holds whatever nick GameManager has when zapisz runs.
    /// </summary>
    public string nickGracza;
    public int wylosowaneIdGracza;
    public int idWybranegoAvataru;
    /// <summary>
    /// Each achievement has its own numbered int field rather than an array, so the list from 1 to
    /// 55 must stay in step with GameManager and with both copy methods.
    /// </summary>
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
    /// The two reward flags are passed through save and load as plain ints, like the achievement
    /// flags.
    /// </summary>
    public int odebranoNagrodeZaOtwarcieFanPage;
    public int odebranoNagrodeZaOtwarcieWebPage;
    

}
