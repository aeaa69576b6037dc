// The start's commands: a user's taps, drags, pinches and keys, the device's messages and the app's pause,
// each run through the frames that it takes.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public partial class Scena
{
	/// <summary>
	/// Move frames per drag or pinch.
	/// </summary>
	private const int koraka_pokreta = 10;

	/// <summary>
	/// Invariant culture, so "1.5" parses under any system locale; bad text throws, and Program's
	/// loop prints the message.
	/// </summary>
	private static float Broj(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// Every pointer starts here; the object hit is set through Host.PointerTarget instead.
	/// </summary>
	private static Vector3 Sredina => new Vector3(Screen.width / 2f, Screen.height / 2f, 0);

	/// <summary>
	/// Replaces all touches with one at the mouse point, then advances one frame.
	/// </summary>
	private static void Pokazivac(Vector3 pozicija, Vector2 pomeraj, bool dole, bool gore)
	{
		Host.MousePosition = pozicija;
		Host.Touches.Clear();
		Host.Touches.Add(new Touch { position = new Vector2(pozicija.x, pozicija.y), deltaPosition = pomeraj });
		Host.MouseDown = dole;
		Host.MouseUp = gore;
		Host.Frame();
	}

	/// <summary>
	/// Stops early once quit is requested.
	/// </summary>
	private static void Okviri(int broj)
	{
		for (int i = 0; i < broj && !Host.QuitRequested; i++)
			Host.Frame();
	}

	private static GameObject Objekat(string ime) => Host.Find(ime) ?? throw new ArgumentException("no object named '" + ime + "'");

	/// <summary>
	/// Press, 10 moves of (dx, dy)/10, release, then a touchless frame: for drag 100 -50 each step
	/// is (10, -5) and the release lands at centre + (100, -50).
	/// </summary>
	public void Prevuci(string ime, float dx, float dy)
	{
		Host.PointerTarget = Objekat(ime).transform;
		Vector3 pocetak = Sredina, korak = new Vector3(dx, dy) * (1f / koraka_pokreta);
		Pokazivac(pocetak, new Vector2(0, 0), true, false);
		for (int i = 1; i <= koraka_pokreta; i++)
			Pokazivac(pocetak + korak * i, new Vector2(korak.x, korak.y), false, false);
		Pokazivac(pocetak + korak * koraka_pokreta, new Vector2(0, 0), false, true);
		Host.Touches.Clear();
		Host.Frame();
	}

	public void Stisni(string ime, float razmak)
	{
		Host.PointerTarget = Objekat(ime).transform;
		// Fingers start 200 px apart and end 200 + razmak apart: for 100 the gap runs 200, 210 …
		// 300, with each finger moving 5 px outward per frame after a still first frame; a
		// negative razmak closes them.
		float pocetak = 200, korak = razmak / koraka_pokreta;
		for (int i = 0; i <= koraka_pokreta; i++)
		{
			float pola = (pocetak + korak * i) / 2, pomeraj = i == 0 ? 0 : korak / 2;
			Host.Touches.Clear();
			Host.Touches.Add(new Touch { position = new Vector2(Sredina.x - pola, Sredina.y), deltaPosition = new Vector2(-pomeraj, 0) });
			Host.Touches.Add(new Touch { position = new Vector2(Sredina.x + pola, Sredina.y), deltaPosition = new Vector2(pomeraj, 0) });
			Host.Frame();
		}
		Host.Touches.Clear();
		Host.Frame();
	}

	public string Prikazi(string ime)
	{
		var go = Objekat(ime);
		var tekst = go.GetComponent<TextMesh>();
		// Nullable: the TextMesh colour, else the SpriteRenderer colour, else null, which drops
		// the colour part.
		var boja = tekst?.color ?? go.GetComponent<SpriteRenderer>()?.color;
		// Direct children, marked (off) by their own flag only.
		var deca = go.transform.Cast<Transform>().Select(t => t.name + (t.gameObject.activeSelf ? "" : " (off)")).ToList();
		return ime + ": " + (go.activeInHierarchy ? "on" : "off")
			+ (tekst != null ? "; text \"" + tekst.text + "\"" : go.GetComponent<TMPro.TextMeshPro>() != null ? "; text \"" + go.GetComponent<TMPro.TextMeshPro>().text + "\"" : "")
			+ (boja != null ? "; color " + boja : "")
			+ (tekst?.font != null ? "; font " + tekst.font.name + "/" + go.GetComponent<Renderer>().material.name : "")
			+ "; position " + go.transform.position + "; scale " + go.transform.localScale
			+ "; components: " + string.Join(", ", go.GetComponents<Component>().Select(Komponenta))
			+ (deca.Count > 0 ? "; children: " + string.Join(", ", deca) : "");
	}

	private static string Komponenta(Component c)
	{
		if (!c.GetType().Name.StartsWith("CameraFilterPack"))
			return c.GetType().Name;
		return c.GetType().Name + "(" + string.Join(", ", c.GetType().GetFields().Select(f => f.Name + "=" + Convert.ToString(f.GetValue(c), CultureInfo.InvariantCulture))) + ")";
	}

	public string Ekrani() => "screens on: " + string.Join(", ", ekrani.Where(e => e.activeInHierarchy).Select(e => e.name));

	/// <summary>
	/// ostatak keeps inner spaces, so tap, key and show take names with spaces; returns false once
	/// quit is requested.
	/// </summary>
	public bool Izvrsi(string linija)
	{
		var delovi = linija.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (delovi.Length == 0)
			return !Host.QuitRequested;
		string ostatak = linija.Trim().Substring(delovi[0].Length).Trim();
		switch (delovi[0])
		{
			case "tap":
				Host.PointerTarget = Objekat(ostatak).transform;
				Pokazivac(Sredina, new Vector2(0, 0), true, false);
				Pokazivac(Sredina, new Vector2(0, 0), false, true);
				Host.Touches.Clear();
				Host.Frame();
				break;
			case "drag":
				// The last two words are dx and dy and the words between are the name, so drag Big
				// Button 30 0 moves Big Button.
				Prevuci(string.Join(" ", delovi.Skip(1).Take(delovi.Length - 3)), Broj(delovi[^2]), Broj(delovi[^1]));
				break;
			case "pinch":
				Stisni(string.Join(" ", delovi.Skip(1).Take(delovi.Length - 2)), Broj(delovi[^1]));
				break;
			case "key":
				// Held for one frame, then added to KeysUp for the next.
				var taster = Enum.Parse<KeyCode>(ostatak);
				Host.KeysHeld.Add(taster);
				Host.Frame();
				Host.KeysUp.Add(taster);
				Host.Frame();
				break;
			case "wait":
				// With a FrameTime of 0.02, wait 0.5 runs 25 frames.
				Okviri((int)Math.Round(Broj(ostatak) / Host.FrameTime));
				break;
			case "send":
				// Object, method, then the rest as one string argument (empty if absent), so the
				// object name cannot contain spaces.
				var poruka = ostatak.Split(' ', 3);
				Objekat(poruka[0]).SendMessage(poruka[1], poruka.Length > 2 ? poruka[2] : "");
				Host.Frame();
				break;
			case "pause":
				Host.Pause(true);
				break;
			case "resume":
				Host.Pause(false);
				Host.Frame();
				break;
			case "show":
				Host.Record(Prikazi(ostatak));
				break;
			case "quit":
				// Runs no frame; Program's loop and Okviri stop on this flag.
				Host.QuitRequested = true;
				break;
			default:
				throw new ArgumentException("unknown command '" + delovi[0] + "'");
		}
		return !Host.QuitRequested;
	}

	public void Zatvori() => Host.Unload();
}
