/*
 * Downloads a text file once at start and copies its first ten non-empty lines, as raw unparsed
 * strings, into the Team1 and Team2 fields, Data and Mnoznik; the instance is exposed through i,
 * set in Awake.
 */
using System;
using System.Collections;
using UnityEngine;

public class MatchManager : MonoBehaviour
{
    public static MatchManager i;
    
    /// <summary>
    /// Holds every non-empty line of the last download, including any past the tenth.
    /// </summary>
    public string[] daneAktualnegoMeczu;

    public Sprite[] avataryTeamow;
    public string[] nazwyTeamow;
    public string Team1Nazwa;
    public string Team2Nazwa;
    public string Team1IdAvataru;
    public string Team2IdAvataru;
    public string Team1Enteries;
    public string Team2Enteries;
    public string Team1Gc;
    public string Team2Gc;
    public string Data;
    public string Mnoznik;

    public string[] nickiGraczy;


    void Start()
    {
        StartCoroutine(SprawdzDaneMatchu());
    }
    void Update()
    {
    
    }

    public void Awake()
    {
        i = this;
    }
    public IEnumerator SprawdzDaneMatchu()
    {
        WWW w = new WWW("http://game-data.example/baza_danych/king_of_gambling/gifty.txt");
        yield return w;
        string ZawartoscPliku = w.text;
        daneAktualnegoMeczu = ZawartoscPliku.Split(new string[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        // Fewer than ten lines leaves every field as it was, and lines beyond the tenth are
        // ignored.
        if (daneAktualnegoMeczu.Length < 10) yield break;
        Team1Nazwa = daneAktualnegoMeczu[0];
        Team2Nazwa = daneAktualnegoMeczu[1];
        Team1IdAvataru = daneAktualnegoMeczu[2]; 
        Team2IdAvataru = daneAktualnegoMeczu[3]; 
        Team1Enteries = daneAktualnegoMeczu[4];
        Team2Enteries = daneAktualnegoMeczu[5];
        Team1Gc = daneAktualnegoMeczu[6];
        Team2Gc = daneAktualnegoMeczu[7];
        Data = daneAktualnegoMeczu[8];
        Mnoznik = daneAktualnegoMeczu[9];

    }

}
