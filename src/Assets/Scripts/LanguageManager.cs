/*
 * Registers itself as LanguageManager.i in Awake. Every frame while wybralJezykAngielski is 1, it
 * rewrites the clicker counter, the roulette clear label and the crash input hint in English.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageManager : MonoBehaviour
{
    public static LanguageManager i;

    public int wybralJezykPolski;
    public int wybralJezykAngielski = 1;

    public Text rouletteClear;
    public Text textInputWCrashu;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Awake()
    {
        i = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (wybralJezykAngielski == 1)
        {

            // For example, a target of 100 with 37 clicks done shows 63.
            float pozostaleKlikniecia = ClickerManager.i.iloscKlikniecDoZdobyciaCoina - ClickerManager.i.iloscKlikniec;

            ClickerManager.i.info1.text = "Clicks to get 1 Gambling Coin: " + pozostaleKlikniecia.ToString("N0");


            rouletteClear.text = "Clear";


            textInputWCrashu.text = "Input number... (1 - 500,000)";

        }
    }
}
