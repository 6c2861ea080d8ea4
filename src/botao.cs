/*
 * Sets a language-dependent label when the scene starts, then turns this object into a
 * press-and-hold button. Start hides every object in obj, picks the text and font size for texto
 * from the system language, and then sends "Propa" to cam every 120 seconds. A press lowers the
 * button, shows obj and repeats the clip with vibration until release. Release raises the button
 * and hides obj again. The mus and vez fields are shared by the press coroutine and OnMouseUp.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class botao : MonoBehaviour
{
	public bool mus;
	public int vez;
	public GameObject[] obj;
	public GameObject cam;
	public AudioClip aud;
	public AudioSource audioP;
	public GameObject texto;
	public IEnumerator Start()
	{
		mus = false;
		for (int i = 0; i < obj.Length; i++)
		{
			obj[i].active = false;
		}
		// Each branch compares the enum's name as a string, and any language not listed falls
		// through to the final else, which sets its own size.
		if (Application.systemLanguage.ToString() == "Portuguese")
		{
			texto.GetComponent<TextMesh>().text = "Foda-se";
			texto.GetComponent<TextMesh>().fontSize = 50;
		}
		else
		{
			if (Application.systemLanguage.ToString() == "Spanish")
			{
				texto.GetComponent<TextMesh>().text = "Deja de joder";
				texto.GetComponent<TextMesh>().fontSize = 30;
			}
			else
			{
				if (Application.systemLanguage.ToString() == "French")
				{
					texto.GetComponent<TextMesh>().text = "Va te faire foutre";
					texto.GetComponent<TextMesh>().fontSize = 25;
				}
				else
				{
					if (Application.systemLanguage.ToString() == "Italian")
					{
						texto.GetComponent<TextMesh>().text = "Fotarsi";
						texto.GetComponent<TextMesh>().fontSize = 50;
					}
					else
					{
						if (Application.systemLanguage.ToString() == "German")
						{
							texto.GetComponent<TextMesh>().text = "Fick dich";
							texto.GetComponent<TextMesh>().fontSize = 45;
						}
						else
						{
							if (Application.systemLanguage.ToString() == "Japanese")
							{
								texto.GetComponent<TextMesh>().text = "糞食らえ";
								texto.GetComponent<TextMesh>().fontSize = 45;
							}
							else
							{
								if (Application.systemLanguage.ToString() == "Chinese")
								{
									texto.GetComponent<TextMesh>().text = "我靠";
									texto.GetComponent<TextMesh>().fontSize = 50;
								}
								else
								{
									texto.GetComponent<TextMesh>().text = "Fuck you";
									texto.GetComponent<TextMesh>().fontSize = 45;
								}
							}
						}
					}
				}
			}
		}
		// This runs for the component's whole life: the first message goes out 120 seconds after
		// Start, then about every 120 seconds plus one frame.
		while (true)
		{
			yield return new WaitForSeconds(120);
			cam.SendMessage("Propa");
			yield return null;
		}
	}
	public IEnumerator OnMouseDown()
	{
		Vector3 pos = transform.position;
		pos.y = 1.27f;
		transform.position = pos;
		for (int i = 0; i < obj.Length; i++)
		{
			obj[i].active = true;
		}
		mus = true;
		// Each press takes a new number, so a loop left from an earlier press sees v != vez and
		// stops, and a quick release and press never leaves two loops running.
		int v = ++vez;
		audioP = cam.GetComponent<AudioSource>();
		audioP.clip = aud;
		// One pass plays the clip four times with waits of 2, 1, 1 and 2 seconds, six seconds in
		// all; the checks between the waits let a release end it after the current wait.
		while (mus && v == vez)
		{
			audioP.Play();
			Handheld.Vibrate();
			yield return new WaitForSeconds(2);
			if (!mus || v != vez)
			{
				break;
			}
			audioP.Play();
			Handheld.Vibrate();
			yield return new WaitForSeconds(1);
			if (!mus || v != vez)
			{
				break;
			}
			audioP.Play();
			Handheld.Vibrate();
			yield return new WaitForSeconds(1);
			if (!mus || v != vez)
			{
				break;
			}
			audioP.Play();
			Handheld.Vibrate();
			yield return new WaitForSeconds(2);
			yield return null;
		}
	}
	public void OnMouseUp()
	{
		// Clearing mus ends the press coroutine at its next check; a sound already playing is not
		// stopped here.
		mus = false;
		Vector3 pos = transform.position;
		pos.y = 1.5f;
		transform.position = pos;
		for (int i = 0; i < obj.Length; i++)
		{
			obj[i].active = false;
		}
	}
}
