/*
 * Plays the clip through cam's AudioSource forever; each round waits the clip's length plus tempo
 * seconds, so tempo is the silent gap between plays.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class delete : MonoBehaviour
{
	public int tempo;
	public AudioClip aud;
	public AudioSource audioP;
	public GameObject cam;
	public IEnumerator Start()
	{
		audioP = cam.GetComponent<AudioSource>();
		while (true)
		{
			audioP.clip = aud;
			audioP.Play();
			print("OOOOOOO");
			yield return new WaitForSeconds(aud.length);
			yield return new WaitForSeconds(tempo);
			yield return null;
		}
	}
}
