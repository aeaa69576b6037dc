/*
 * Base class for every test class here. Each test gets its own temporary folder and a freshly
 * loaded scene, and Host output is collected into ispisano. Helpers run commands, restart the
 * scene, look up objects by name, and write or read PNGs. Parallel runs are turned off because
 * Host and PlayerPrefs are static and shared by all tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class TestAplikacije : IDisposable
{
	protected readonly string folder = Path.Combine(Path.GetTempPath(), "cartoon-camera-" + Guid.NewGuid().ToString("N"));
	protected readonly List<string> ispisano = new List<string>();
	protected Scena scena;

	protected TestAplikacije()
	{
		// Output is hooked before the scene loads, so lines written during start are captured too.
		Host.Output = ispisano.Add;
		scena = Scena.Ucitaj(folder);
	}

	protected void Izvrsi(params string[] komande)
	{
		foreach (var komanda in komande)
			scena.Izvrsi(komanda);
	}

	/// <summary>
	/// A restart reuses the same folder and the same ispisano list. Saved photos and earlier log
	/// lines therefore remain, and the screen defaults to 720×1280.
	/// </summary>
	protected void Ponovo_Pokreni(int sirina = 720, int visina = 1280)
	{
		scena.Zatvori();
		scena = Scena.Ucitaj(folder, sirina, visina);
	}

	protected static T C<T>(string ime) => Host.Find(ime).GetComponent<T>();

	protected static bool Ukljuceno(string ime) => Host.Find(ime).activeInHierarchy;

	protected static string Napravi_Sliku(string putanja, int sirina, int visina)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(putanja));
		// Only the width and height of the PNG matter; the pixels are whatever a new texture
		// holds.
		File.WriteAllBytes(putanja, new Texture2D(sirina, visina).EncodeToPNG());
		return putanja;
	}

	protected static Texture2D Ucitaj_Sliku(string putanja)
	{
		// The 2×2 size is a placeholder; LoadImage resizes the texture to the decoded image.
		var slika = new Texture2D(2, 2);
		slika.LoadImage(File.ReadAllBytes(putanja));
		return slika;
	}

	public void Dispose()
	{
		scena.Zatvori();
		// Recursive deletion also removes the photos and Cartoon Camera folder written during the
		// test.
		Directory.Delete(folder, true);
	}
}
