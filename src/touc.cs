/*
 * For each new touch, spawns the current particle prefab where the ray hits a collider and plays
 * the matching clip; Trocar switches tipo between 0 and 1, which changes both.
 */
using UnityEngine;

[System.Serializable]
public class touc : MonoBehaviour
{
	public GameObject[] particle;
	public RaycastHit hit;
	public int tipo;
	public AudioClip[] aud;
	public AudioSource audioP;
	public void Start()
	{
		audioP = GetComponent<AudioSource>();
	}
	public void Update()
	{
		for (var i = 0; i < Input.touchCount; ++i)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				// Construct a ray from the current touch coordinates
				var ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit)) Instantiate(particle[tipo], hit.point, transform.rotation);
				// The clip plays for every new touch, even when the ray hits nothing and no
				// particle is spawned.
				audioP.clip = aud[tipo];
				audioP.Play();
			}
		}
	}
	public void Trocar()
	{
		if (tipo == 0)
		{
			tipo = 1;
		}
		else
		{
			tipo = 0;
		}
	}
}
