/*
 * Shows the first webcam on this object's RawImage, asking for 1280x720 at 100 fps, and restarts
 * that device at its default size when Space is pressed.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour
{
	public WebCamTexture m_CameraTexture;
	public void Start()
	{
		if (WebCamTexture.devices.Length > 0) m_CameraTexture = new WebCamTexture(WebCamTexture.devices[0].name,1280,720,100);
		if (m_CameraTexture != null)
		{
			m_CameraTexture.Play();
		}
	}
	public void Update()
	{
		if (m_CameraTexture != null)
		{
			// This runs every frame, so the image keeps resizing to the webcam's actual output
			// size.
			GetComponent<UnityEngine.UI.RawImage>().texture = m_CameraTexture;
			GetComponent<UnityEngine.UI.RawImage>().SetNativeSize();
		}
		if (Input.GetKeyDown(KeyCode.Space) && m_CameraTexture != null)
		{
			m_CameraTexture.Stop();
			m_CameraTexture = new WebCamTexture(WebCamTexture.devices[0].name);
			m_CameraTexture.Play();
		}
	}
}
