/*
 * Counts clicks on a coin button toward one Gambling Coin, showing the progress bar, remaining
 * clicks and coin balance every frame. It also enlarges a UI object briefly after each click.
 * KliknijWCoina is the click handler: it raises the counter, restarts the pulse timer and plays
 * the click sound. Update turns full progress into a coin plus experience.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ClickerManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake to the most recent instance so other scripts can reach this manager.
    /// </summary>
    public static ClickerManager i;

    public float iloscKlikniecDoZdobyciaCoina;
    public float iloscKlikniec;
    public Text info1;
    public Text info2;

    public Scrollbar scrollBar;

    float clickHeldTime;

    private float SkalaX1;
    private float SkalaY1;
    private float SkalaX2;
    private float SkalaY2;
    public GameObject obiektDoZmianyWielkosci;
    public float wartoscPowiekszenia = 0.05f;

    void Start () {

        SkalaX1 = obiektDoZmianyWielkosci.GetComponent<RectTransform>().localScale.x;
        SkalaY1 = obiektDoZmianyWielkosci.GetComponent<RectTransform>().localScale.y;

        // SkalaX2 starts at its default 0, so it ends up as the original scale plus
        // wartoscPowiekszenia, e.g. 1 + 0.05 = 1.05; SkalaY2 is built the same way.
        SkalaX2 = SkalaX2 + SkalaX1;
        SkalaX2 = SkalaX2 + wartoscPowiekszenia;

        SkalaY2 = SkalaY2 + SkalaY1;
        SkalaY2 = SkalaY2 + wartoscPowiekszenia;

    }
	
	void Update () {

        // Progress as a fraction, e.g. 50 clicks of 200 gives 0.25.
        scrollBar.size = iloscKlikniec / iloscKlikniecDoZdobyciaCoina;

        info2.text = "GC: " + GameManager.i.coinsy.ToString("N0");

        float pozostaleKlikniecia = iloscKlikniecDoZdobyciaCoina - iloscKlikniec;
        info1.text = "Clicks to get 1 Gambling Coin: " + pozostaleKlikniecia.ToString("N0");

        // Once a coin is awarded, the next target is 200 clicks regardless of the Inspector value,
        // and 25 experience is granted.
        if (iloscKlikniec >= iloscKlikniecDoZdobyciaCoina) {
            iloscKlikniecDoZdobyciaCoina = 200;
            iloscKlikniec = 0;
            GameManager.i.coinsy += 1;

            ProfilManager.i.exp += 25;

        }

        // A click resets this to 0, so the object is enlarged for the first 0.1 s and restored
        // after 0.15 s; between the two it keeps whatever scale it had.
        clickHeldTime += Time.deltaTime;

        if (clickHeldTime < 0.1) {
            obiektDoZmianyWielkosci.GetComponent<RectTransform>().localScale = new Vector2(SkalaX2, SkalaY2);
        }
        if (clickHeldTime > 0.15) {
            obiektDoZmianyWielkosci.GetComponent<RectTransform>().localScale = new Vector2(SkalaX1, SkalaY1);
        }

    }

    public void Awake()
    {
        i = this;
    }

    public void KliknijWCoina() {

        iloscKlikniec += 1;
        clickHeldTime = 0;
        ProfilManager.i.iloscKlikniecWClickerze += 1;

        // Both branches end by playing clickSFX from its start; a sound already playing is stopped
        // first.
        if (GameManager.i.sfxInput.isPlaying)
        {
            GameManager.i.sfxInput.Stop();
            GameManager.i.sfxInput.clip = GameManager.i.clickSFX;
            GameManager.i.sfxInput.Play();
        }
        else {
            GameManager.i.sfxInput.clip = GameManager.i.clickSFX;
            GameManager.i.sfxInput.Play();
        }

    }
}
