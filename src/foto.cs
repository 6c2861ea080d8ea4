using UnityEngine;
using System;

[System.Serializable]
public class foto : MonoBehaviour
{
	public void fotinho()
	{
		// hh is the 12-hour clock, so 2 AM and 2 PM both give 02.
		string data = DateTime.Now.ToString("yyy_MM_dd_hh_mm_ss");
		// The leading slash joins the name to the folder path.
		string name = "/vfx" + data + ".png";
		print("file://" + Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + name);
		Application.CaptureScreenshot("file://" + Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + name);
	}
}
