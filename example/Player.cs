// The start: a stand-in for the Unity player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
	/// <summary>
	/// The fields below are filled in the constructor and read by Frame and Command.
	/// </summary>
	public camera live;
	public touc effects;
	public botao button;
	public foto photo;
	/// <summary>
	/// Pending coroutines, each with the Time.time at which Frame resumes it.
	/// </summary>
	public List<(IEnumerator routine, float at)> routines = new();
	/// <summary>
	/// Reads commands until standard input ends; time moves only inside a wait command.
	/// </summary>
	public static void Main()
	{
		var player = new Player();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			player.Command(line);
		}
	}
	public Player()
	{
		// The scene list and the clock are static, so an earlier Player's objects and time would
		// otherwise remain.
		GameObject.scene.Clear();
		Time.time = 0;
		var main = new GameObject("Main Camera");
		main.transform.position = new Vector3(0, 1, -10);
		Camera.main = main.AddComponent<Camera>();
		main.AddComponent<AudioSource>();
		effects = main.AddComponent<touc>();
		effects.particle = new[] { new GameObject("Fire"), new GameObject("Smoke") };
		effects.aud = new[] { Clip("fire", 1), Clip("smoke", 1) };
		photo = main.AddComponent<foto>();
		main.AddComponent<propa>();
		var image = new GameObject("Image");
		image.AddComponent<RawImage>();
		live = image.AddComponent<camera>();
		var pressed = new GameObject("botao");
		pressed.transform.position = new Vector3(0, 1.5f, 0);
		button = pressed.AddComponent<botao>();
		button.cam = main;
		button.obj = new[] { new GameObject("Pressed") };
		button.aud = Clip("button", 1);
		button.texto = new GameObject("Text");
		button.texto.AddComponent<TextMesh>();
		var replay = new GameObject("Replay").AddComponent<delete>();
		replay.cam = main;
		replay.aud = Clip("replay", 3);
		replay.tempo = 5;
		// Start runs only once every field above is wired; coroutine Starts go through Run so
		// their later steps follow the clock.
		live.Start();
		effects.Start();
		Run(button.Start());
		Run(replay.Start());
	}
	AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };
	/// <summary>
	/// Steps the coroutine to its next yield. For example, WaitForSeconds(0.5) yielded at time 2
	/// queues it for 2.5. Any other yielded value makes it due on the next frame, and an ended
	/// coroutine is dropped.
	/// </summary>
	void Run(IEnumerator routine)
	{
		if (routine.MoveNext())
		{
			routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
	/// <summary>
	/// One frame of 1/32 second runs in this order: clock first, then Updates, then due coroutines,
	/// then input is cleared so each touch or key lasts exactly one frame.
	/// </summary>
	void Frame()
	{
		Time.time += 1f / 32;
		live.Update();
		effects.Update();
		// A copy is walked because Run may add to routines, and changing a List during foreach
		// throws.
		foreach (var r in routines.ToArray())
		{
			if (r.at <= Time.time)
			{
				routines.Remove(r);
				Run(r.routine);
			}
		}
		Input.touches.Clear();
		Input.keys.Clear();
	}
	public void Command(string line)
	{
		var word = line.Split(' ');
		switch (word[0])
		{
			case "wait":
				// Runs frames until the clock reaches start plus S; wait 0.1 from time 0 runs four
				// frames, ending at 0.125, and an S of zero runs none.
				for (float end = Time.time + float.Parse(word[1], CultureInfo.InvariantCulture); Time.time < end;)
				{
					Frame();
				}
				break;
			case "touch":
				Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector3(float.Parse(word[1]), float.Parse(word[2]), 0) });
				break;
			case "space":
				Input.keys.Add(KeyCode.Space);
				break;
			case "press":
				Run(button.OnMouseDown());
				break;
			case "release":
				button.OnMouseUp();
				break;
			case "trocar":
				effects.Trocar();
				break;
			case "foto":
				photo.fotinho();
				break;
			case "look":
				foreach (var o in GameObject.scene)
				{
					var p = o.transform.position;
					var text = o.GetComponent<TextMesh>();
					var image = o.GetComponent<RawImage>();
					Console.WriteLine(FormattableString.Invariant($"{o.name}: {(o.active ? "shown" : "hidden")} at ({p.x}, {p.y}, {p.z})") + (text != null ? $" \"{text.text}\" size {text.fontSize}" : "") + (image != null ? $" image {image.width}x{image.height}" : ""));
				}
				break;
			default:
				Console.WriteLine("commands: wait S, touch X Y, space, press, release, trocar, foto, look");
				break;
		}
	}
}
