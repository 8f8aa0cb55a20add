/*
 * Drives an admin panel. Most handlers first check that ProfilManager.i.RangaGracza equals
 * "Admin". Server actions then send a WWW request from a coroutine, which a public wrapper starts
 * so UI buttons can call it. A rank mismatch instead spawns an information prefab under
 * RouletteManager.i.miejsceNaErrory with a fixed message. Other handlers change local state
 * directly: a cheat toggle, an avatar pick, and adding coins and exp to the local player from two
 * input fields. A static instance set in Awake lets other scripts reach the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelAdm : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; if several PanelAdm objects exist, the last one to wake is the one kept.
    /// </summary>
    public static PanelAdm i;

    public InputField inputNickGraczaKtoremuChceDacHajs;

    public InputField inputGcGraczaKtoremuChceDacHajs;

    public InputField inputEXPGraczaKtoremuChceDacHajs;

    public GameObject giveMoneyContainer;

    public GameObject dajSobieHajsContainer;
    public InputField inputGcIleChceDodac;

    public InputField inputEXPIleChceDodac;

    public Text cheatsStatus;

    /// <summary>
    /// Flipped only by Cheaty, which also keeps cheatsStatus text in step with it.
    /// </summary>
    public bool cheatyWlaczone;

    void Start()
    {

    }

    public void Awake ()
    {
        i = this;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void StworzBackupBazyDanych ()
    {
        StartCoroutine(StworzBackupBazyDanychIE());
    }

    public IEnumerator StworzBackupBazyDanychIE ()
    {
        //Niech sprawdzi czy jestem admin
        if (ProfilManager.i.RangaGracza == "Admin")
        {
            // The coroutine waits for the response but reads nothing from it, so no outcome is
            // shown to the user.
            var w1 = new WWW("http://games.example/baza_danych/king_of_gambling/stworzBackup.php?omin=tak");
            yield return w1;
        }

        else
        {


            // The spawned message is parented under the error area and reset to local origin and
            // unit scale, so it appears centred there whatever this panel's transform is.
            GameObject informacje = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
            informacje.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
            informacje.transform.localPosition = new Vector2(0, 0);
            informacje.transform.localScale = new Vector2(1, 1);
            informacje.transform.GetComponent<InformationScript>().mojTekst = "ZA NISKA RANGA WYMAGANY ADMIN!";

        }
    }

    public void ZaladujOstatniBackupBazyDanych()
    {
        StartCoroutine(ZaladujOstatniBackupBazyDanychIE());
    }

    public IEnumerator ZaladujOstatniBackupBazyDanychIE ()
    {
        //Niech sprawdzi czy jestem admin
        if (ProfilManager.i.RangaGracza == "Admin")
        {
            var w1 = new WWW("http://games.example/baza_danych/king_of_gambling/zaladujOstatniBackupBazyDanych.php");
            yield return w1;

            // Only reached after the restore request finishes. Players are cleared first, then
            // ZaladujBazeGraczy is started as a separate coroutine that this method does not wait
            // for.
            GameManager.i.UsunWszystkichGraczyZPlayersow();
            StartCoroutine(GameManager.i.ZaladujBazeGraczy());
        }

        else
        {


            GameObject informacje = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
            informacje.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
            informacje.transform.localPosition = new Vector2(0, 0);
            informacje.transform.localScale = new Vector2(1, 1);
            informacje.transform.GetComponent<InformationScript>().mojTekst = "ZA NISKA RANGA WYMAGANY ADMIN!";

        }
    }

    public void DodajHajsDanemuGraczowi ()
    {
        StartCoroutine(DodajHajsDanemuGraczowiIE());
    }

    public void UstawAvatarEvraBex ()
    {
        if (ProfilManager.i.RangaGracza == "Admin")
        {
            // Only Admin rank gets avatar 104; other ranks get no message.
            ProfilManager.i.SelectAvatar(104);
        }
        
    }

    public void Cheaty ()
    {
        // Each call inverts the flag and writes the matching label, so two presses return to the
        // starting state.
        if (!cheatyWlaczone)
        {
            cheatyWlaczone = true;
            cheatsStatus.text = "WŁĄCZONE";
        }

        else
        {
            cheatyWlaczone = false;
            cheatsStatus.text = "WYŁĄCZONE";
        }
    }

    public IEnumerator DodajHajsDanemuGraczowiIE ()
    {
        //Niech sprawdzi czy jestem admin
        if (ProfilManager.i.RangaGracza == "Admin")
        {
            // Each field is URL-escaped so spaces or '&' in a nick cannot break the query string;
            // gc and exp are sent as typed, without parsing.
            var w1 = new WWW("http://games.example/baza_danych/king_of_gambling/dodajHajsGraczowi.php?nick=" + WWW.EscapeURL(inputNickGraczaKtoremuChceDacHajs.text) + "&gc=" + WWW.EscapeURL(inputGcGraczaKtoremuChceDacHajs.text) + "&exp=" + WWW.EscapeURL(inputEXPGraczaKtoremuChceDacHajs.text));
            yield return w1;
            // The form closes and its fields clear after any response, since the request result is
            // not checked.
            giveMoneyContainer.SetActive(false);
            inputNickGraczaKtoremuChceDacHajs.text = string.Empty;
            inputGcGraczaKtoremuChceDacHajs.text = string.Empty;
            inputEXPGraczaKtoremuChceDacHajs.text = string.Empty;
        }

        else
        {


            GameObject informacje = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
            informacje.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
            informacje.transform.localPosition = new Vector2(0, 0);
            informacje.transform.localScale = new Vector2(1, 1);
            informacje.transform.GetComponent<InformationScript>().mojTekst = "ZA NISKA RANGA WYMAGANY ADMIN!";

            // The form is hidden as well, so a non-admin is left with only the message.
            giveMoneyContainer.SetActive(false);

        }
    }

    public void PokazDawanieHajsuGraczowi ()
    {
        // Opens without a rank check; the rank is checked later, when DodajHajsDanemuGraczowiIE
        // runs.
        giveMoneyContainer.SetActive(true);
    }

    public void PokazPokazywanieHajsuSobie ()
    {
        if (ProfilManager.i.RangaGracza == "Admin")
        {
            dajSobieHajsContainer.SetActive(true);
        }

        else
        {
            GameObject informacje = Instantiate(RouletteManager.i.informacjePrefab, new Vector3(0, 0, transform.position.z), transform.localRotation);
            informacje.transform.parent = RouletteManager.i.miejsceNaErrory.transform;
            informacje.transform.localPosition = new Vector2(0, 0);
            informacje.transform.localScale = new Vector2(1, 1);
            informacje.transform.GetComponent<InformationScript>().mojTekst = "ZA NISKA RANGA WYMAGANY ADMIN!";
            dajSobieHajsContainer.SetActive(false);

        }
    }

    public void DodajSobieHajs ()
    {
        // TryParse leaves 0 for empty or non-numeric text, so such input adds nothing. For
        // example, "50" and "abc" add 50 coins and 0 exp. Negative numbers parse too and subtract.
        int.TryParse(inputGcIleChceDodac.text, out int iloscGc);
        int.TryParse(inputEXPIleChceDodac.text, out int iloscExp);
        GameManager.i.coinsy += iloscGc;
        ProfilManager.i.exp += iloscExp;
        dajSobieHajsContainer.SetActive(false);
        inputGcIleChceDodac.text = string.Empty;
        inputEXPIleChceDodac.text = string.Empty;
    }
}
