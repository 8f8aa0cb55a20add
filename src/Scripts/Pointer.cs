using UnityEngine;

public class Pointer : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {

    }
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter2D (Collider2D col)
    {
        // Each trigger entered overwrites the number, so the last one wins. Every collider it can
        // touch needs a Kratka.
        RouletteManager.i.wylosowanaLiczbaTo = col.transform.GetComponent<Kratka>().mojaLiczba;
    }
}
