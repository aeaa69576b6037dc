// The start: Cartoon Camera's scene, run from typed commands, one a line (README.md lists them).
// Options: the data folder (default ./data) and the screen size (default 720x1280).
using System;
using UnityEngine;

string folder = args.Length > 0 ? args[0] : "data";
string[] velicina = (args.Length > 1 ? args[1] : "720x1280").Split('x');
var scena = Scena.Ucitaj(folder, int.Parse(velicina[0]), int.Parse(velicina[1]));
Console.WriteLine(scena.Ekrani());
string linija;
while (!Host.QuitRequested && (linija = Console.ReadLine()) != null)
{
	try
	{
		scena.Izvrsi(linija);
	}
	catch (Exception e)
	{
		Console.WriteLine(e.Message);
	}
	Console.WriteLine(scena.Ekrani());
}
scena.Zatvori();
