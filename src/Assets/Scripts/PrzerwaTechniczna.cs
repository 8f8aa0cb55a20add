/*
 * Polls a text file at a set interval and, when its first line is "tak", starts a 60-second
 * countdown that reloads mainScene at zero. Update drives both countdown and polling, and skips
 * them while GameManager.i.ominPrzerweTechniczna is set.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class PrzerwaTechniczna : MonoBehaviour
{
	public static PrzerwaTechniczna i;
	public float heldTime;
	public float odstepCzasowyPomiedzyAktualizacja;
	public string[] pobraneDane;
	public string przerwa;

	public string powodPL;

	public string powodEN;

	public string powodGE;

	public float heldTimeCzasDoRozlaczenia;
	public bool odliczanieDoRozlaczenia;
	
	void Start ()
	{
		// Update adds deltaTime to this, so starting from Time.time can make the first poll come
		// sooner.
		heldTime = Time.time;
	}

	public void Awake()
	{
		i = this;
	}
	
	// Update is called once per frame
	void Update ()
	{		
		heldTime += Time.deltaTime;

		if (!GameManager.i.ominPrzerweTechniczna)
		{		
			if (odliczanieDoRozlaczenia)
			{
				heldTimeCzasDoRozlaczenia -= Time.deltaTime;
				
				GameManager.i.autoDisconnectInfo.transform.GetComponent<Text>().text = "Auto disconnect in " + this.heldTimeCzasDoRozlaczenia.ToString("N2") + "s";
				
				// The flag is cleared so the scene load is requested only once.
				if (heldTimeCzasDoRozlaczenia <= 0)
				{
					Application.LoadLevel("mainScene");
					odliczanieDoRozlaczenia = false;
				}
			}

			if (GameManager.i.loadingScreenMinal)
			{
				if (!odliczanieDoRozlaczenia)
				{
					// Polling pauses during a countdown, so a later fetch cannot cancel it.
					if (heldTime >= odstepCzasowyPomiedzyAktualizacja)
					{
						StartCoroutine(ZaktualizujPrzerweTechniczna());
						// Reset when the request starts, so the interval is counted from the
						// request's start.
						heldTime = 0;
					}
				}
			}
		}
	}
	
	public IEnumerator ZaktualizujPrzerweTechniczna()
	{
		WWW www = new WWW("http://game-server.example/baza_danych/king_of_gambling/przerwa.txt");
		yield return www;
		string ZawartoscPliku = www.text;
		
		// Splitting on both CR and LF and dropping empty entries turns "a\r\nb" into ["a","b"].
		pobraneDane = ZawartoscPliku.Split(new[]{ "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		
		yield return new WaitForSeconds(1);
		
		if (www.text != GameManager.i.puste)
		{		
			przerwa = pobraneDane[0];
			powodPL = pobraneDane[1];
			powodEN = pobraneDane[2];
			powodGE = pobraneDane[3];

			if (przerwa == "tak")
			{
				GameManager.i.autoDisconnectInfo.SetActive(true);
				heldTimeCzasDoRozlaczenia = 60;
				GameManager.i.autoDisconnectInfo.transform.GetComponent<Text>().text = "Auto disconnect in " + this.heldTimeCzasDoRozlaczenia.ToString("N2") + "s";
				odliczanieDoRozlaczenia = true;
			}
			else
			{
				// The huge value keeps the countdown far from zero.
				heldTimeCzasDoRozlaczenia = 1000000000000;
				odliczanieDoRozlaczenia = false;
				GameManager.i.autoDisconnectInfo.SetActive(false);
			}
		}
		else
		{
			yield return www;
			
			ZawartoscPliku = www.text;
		
			pobraneDane = ZawartoscPliku.Split(new[]{ "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		}

		StopCoroutine("ZaktualizujPrzerweTechniczna");
	}
}
