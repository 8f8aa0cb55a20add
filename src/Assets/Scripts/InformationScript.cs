/*
 * Shows a floating text label. Start copies mojTekst into the Text and applies the first colour.
 * Each frame the label then drifts upward and, while zanikanie is true, steps through the colour
 * array at a fixed interval until the object destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class InformationScript : MonoBehaviour
{

    public float wartosc;

    public Text thisText;

    public float heldTimeZanikanie;
    public float OdstepCzasowyZanikania;
    public int aktualnyIntZanikania;
    public bool zanikanie;

    public float moveSpeed;

    public string mojTekst;

    public Color[] kolorZoltyZanikania;


    // Start is called before the first frame update
    void Start()
    {
        thisText = GetComponent<Text>();
        thisText.text = mojTekst;

        GetComponent<Text>().color = kolorZoltyZanikania[0];

        heldTimeZanikanie = 0;
        
    }

    // Update is called once per frame
    void Update()
    {
        heldTimeZanikanie += Time.deltaTime;

        // Only y changes, and it moves toward local 3000 at moveSpeed units per second; x is kept.
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector2(transform.localPosition.x, 3000f), moveSpeed * Time.deltaTime);

        
        
        

     



        if (zanikanie)
        {
            if (heldTimeZanikanie >= OdstepCzasowyZanikania)
            {
                // Destroy takes effect at the end of the frame, so the colour lookup below still
                // runs once with index 25.
                if (aktualnyIntZanikania >= 25)
                {
                    zanikanie = false;
                    Destroy(gameObject);


                }



                GetComponent<Text>().color = kolorZoltyZanikania[aktualnyIntZanikania];
                aktualnyIntZanikania++;
                heldTimeZanikanie = 0;
            }


        }



    }

}
