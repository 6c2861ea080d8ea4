/*
 * Saves a screenshot to the user's Pictures folder as a PNG named with the current timestamp, and
 * prints that path as a file URL.
 */
using UnityEngine;
using System;

[System.Serializable]
public class foto : MonoBehaviour
{
	public void fotinho()
	{
		string data = DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss");
		string name = "/vfx" + data + ".png";
		print("file://" + Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + name);
		Application.CaptureScreenshot(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + name);
	}
}
