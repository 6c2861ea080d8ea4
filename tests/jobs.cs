/*
 * xUnit cases drive a new Player through text commands and check what it printed and what the
 * shared scene holds. Start sends Console output into this instance's StringWriter before the
 * Player is built, so every print lands there, and then runs each command in turn. Count and Find
 * read that log and GameObject.scene, which the Player constructor empties, so each case sees only
 * its own objects.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class jobs
{
	StringWriter output = new StringWriter();
	Player Start(params string[] commands)
	{
		Console.SetOut(output);
		var player = new Player();
		foreach (var command in commands)
		{
			player.Command(command);
		}
		return player;
	}
	/// <summary>
	/// Splitting on the phrase yields one more piece than it has occurrences: "a x b x" split on
	/// "x" gives three pieces, so the count is 2.
	/// </summary>
	int Count(string text) => output.ToString().Split(text).Length - 1;
	GameObject Find(string name) => GameObject.scene.Find(o => o.name == name);

	[Theory]
	[InlineData("pt-BR", "Foda-se", 50)]
	[InlineData("ru-RU", "Fuck you", 45)]
	public void PhraseInPhoneLanguage(string language, string phrase, int size)
	{
		// The stub reads this culture's English name; ru-RU begins with Russian, which the stub
		// enum lacks, so systemLanguage gives Unknown.
		CultureInfo.CurrentUICulture = new CultureInfo(language);
		Start();
		var text = Find("Text").GetComponent<TextMesh>();
		Assert.Equal((phrase, size), (text.text, text.fontSize));
		Assert.False(Find("Pressed").active);
	}

	[Fact]
	public void PressRepeatsSoundAndVibrationUntilReleaseAfterGap()
	{
		var player = Start("press", "release", "press");
		Assert.Equal(1.27f, Find("botao").transform.position.y);
		Assert.True(Find("Pressed").active);
		player.Command("wait 4.5");
		Assert.Equal((5, 5), (Count("plays button"), Count("vibrates")));
		player.Command("release");
		player.Command("wait 4");
		Assert.Equal(1.5f, Find("botao").transform.position.y);
		Assert.False(Find("Pressed").active);
		Assert.Equal(5, Count("vibrates"));
	}

	[Fact]
	public void CameraShowsOnImageAndSpacePlaysNewTexture()
	{
		Start("wait 0.1", "space", "wait 0.1");
		Assert.Equal((1, 1, 1), (Count("1280x720, 100 fps"), Count("640x480"), Count("stops")));
		Assert.Equal(640, Find("Image").GetComponent<RawImage>().width);
	}

	[Fact]
	public void DeleteReplaysAfterClipLengthAndTempo()
	{
		Start("wait 9");
		Assert.Equal((2, 2), (Count("plays replay"), Count("OOOOOOO")));
	}

	[Fact]
	public void TouchesInLowerHalfSpawnOnGroundAndAllSound()
	{
		// Screen y 0 and 200 lie below the 360 midline, so their rays fall to the ground and spawn
		// clones at y 0; y 600 points upward and spawns none, yet all three touches play fire.
		Start("touch 640 0", "touch 300 200", "touch 640 600", "wait 0.01");
		var clones = GameObject.scene.FindAll(o => o.name == "Fire(Clone)");
		Assert.Equal(2, clones.Count);
		Assert.Equal(0, clones[0].transform.position.y);
		Assert.Equal(3, Count("plays fire"));
	}

	[Fact]
	public void TrocarSwapsEffectAndBack()
	{
		Start("trocar", "touch 640 0", "wait 0.01", "trocar", "touch 640 0", "wait 0.01");
		Assert.NotNull(Find("Smoke(Clone)"));
		Assert.NotNull(Find("Fire(Clone)"));
		Assert.Equal((1, 1), (Count("plays smoke"), Count("plays fire")));
	}

	[Fact]
	public void FotoSavesScreenPngInPictures()
	{
		var home = Directory.CreateTempSubdirectory().FullName;
		Directory.CreateDirectory(home + "/Pictures");
		Environment.SetEnvironmentVariable("HOME", home);
		Start("foto");
		Assert.Single(Directory.GetFiles(home + "/Pictures", "vfx*.png"));
	}

	[Fact]
	public void PropaShowsAdEvery120Seconds()
	{
		Start("wait 121");
		Assert.Equal(1, Count("Advertisement shown"));
	}
}
