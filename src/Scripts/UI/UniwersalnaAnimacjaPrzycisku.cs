using UnityEngine;

/// <summary>
/// Skrypt stosowany aby uzyskać efekt animacji podczas kliknięcia w element UI np. przycisk.
/// </summary>
public class UniwersalnaAnimacjaPrzycisku : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last click; it also starts at zero when the scene loads, so the first 0.1
    /// s show the enlarged scale.
    /// </summary>
    float clickHeldTime;
    private float SkalaX1 = 0.0f;     // skala X przycisku
    private float SkalaY1 = 0.0f;     // skala Y przycisku
    private float SkalaX2 = 0.0f;     // skala X przycisku
    private float SkalaY2 = 0.0f;     // skala Y przycisku
    public float wartoscPowiekszenia = 0.05f;       // wartosc o ktora powieksza sie przycisk


    void Start()
    {
        //pod zmienną przypisujemy skale X Y obiektu
        SkalaX1 = this.GetComponent<RectTransform>().localScale.x;
        SkalaY1 = this.GetComponent<RectTransform>().localScale.y;

        // The enlarged scale is the starting scale plus wartoscPowiekszenia, e.g. 1 + 0.05 = 1.05.
        SkalaX2 += SkalaX1;
        SkalaX2 += wartoscPowiekszenia;
        SkalaY2 += SkalaY1;
        SkalaY2 += wartoscPowiekszenia;
    }

    private void Update()
    {
        clickHeldTime += Time.deltaTime;

        // Between 0.1 and 0.15 s neither branch runs, so the enlarged scale is held until 0.15 s.
        if (clickHeldTime < 0.1)
        {
            this.GetComponent<RectTransform>().localScale = new Vector2(SkalaX2, SkalaY2);     // nadajemy nowy rozmiar X Y obiektu
        }
        if (clickHeldTime > 0.15)
        {
            this.GetComponent<RectTransform>().localScale = new Vector2(SkalaX1, SkalaY1);     // nadajemy nowy rozmiar X Y obiektu
        }
    }

    public void OdpalAnimacje()
    {
        // Resetting the timer restarts the pulse even if a previous one is still running.
        clickHeldTime = 0.0f;

        // Stopping first makes a quick second click restart the sound from the beginning.
        if (GameManager.i.sfxInput.isPlaying)
        {
            GameManager.i.sfxInput.Stop();
            GameManager.i.sfxInput.clip = GameManager.i.clickSFX;
            GameManager.i.sfxInput.Play();
        }
        else
        {
            GameManager.i.sfxInput.clip = GameManager.i.clickSFX;
            GameManager.i.sfxInput.Play();
        }
    }
}
