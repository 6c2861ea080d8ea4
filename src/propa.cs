using UnityEngine;
using UnityEngine.Advertisements;

[System.Serializable]
public class propa : MonoBehaviour
{
	public void Propa()
	{
		// Shows an advertisement each time botao sends "Propa".
		Advertisement.Show();
	}
}
