/*
 * Localizes the scene's TextMesh labels from XML files under Resources/Lokalizacija, one file per
 * name in jezici. Start restores the saved language or falls back to "Engleski". Promeni_Jezik
 * parses each entry's text and four numeric attributes, then applies font, material, scale, offset
 * and line spacing to every configured 3D-text label. It also copies entries 15 to 19 into the
 * static notification texts that Notifikacije draws from. The chosen name and index are kept in
 * PlayerPrefs, and pressing J cycles through the languages at runtime.
 */
using UnityEngine;

using System.Xml;
using ArabicSupport;

public class Spisak_Tekstova : MonoBehaviour {
	
	
	[System.Serializable]
	public class Specijalni_Tekstovi
	{

		public Transform transform_teksta;
		
		public int[] redni_brojevi_u_xml_u;
		[HideInInspector]
		public float[] velicina_teksta_tj_skala;
		[HideInInspector]
		public float[] offset_x;
		[HideInInspector]
		public float[] offset_y;
		
		[HideInInspector]
		public float[] line_break;
		
		[HideInInspector]
		public Vector3[] osnovna_skala_;
		
		[HideInInspector]
		public Vector3[] osnovna_pozicija;

		public string opis_teksta  = "";		
	}
	
	
	[System.Serializable]
	public class Tekstovi
	{
		public enum Tip_teksta
		{
			Standardan_3d_Text,Easy_Font
		}


		public Tip_teksta Tip_doticnog_teksta;
		public Transform transform_teksta;
		
		/// <summary>
		/// Index of the child element in the language file whose text and attributes this label
		/// takes; it must be below that file's entry count.
		/// </summary>
		public int redni_broj_u_xml_u;
		[HideInInspector]
		public float offset_x;
		[HideInInspector]
		public float offset_y;
		
		public string opis_teksta  = "";
		[HideInInspector]
		public float velicina_teksta_tj_skala = 1f;
		[HideInInspector]
		public float line_break = 1f;
		/// <summary>
		/// Captured from the transform on the first language load, replacing the inspector value.
		/// </summary>
		public Vector3 osnovna_skala_ = new Vector3(1,1,1);
		[HideInInspector]
		public Vector3 osnovna_pozicija= new Vector3(0f,0f,0f);
	}



		public Tekstovi[] tekstovi;
		public Specijalni_Tekstovi[] specijalni_tekstovi;


	/// <summary>
	/// Position in jezici for J-key cycling; it starts at 0 whatever language was saved.
	/// </summary>
	private int brojac;
	private bool setovane_osnovne_pozicije_i_skale = false;


	public Font Normalan;
	public Font thaiFont;
	public Material NormalanMat;
	public Material ThaiMat;
	
	public Font Ruski;
	public Material RuskiMat;
	public TextMesh[] textovi_koji_se_citaju_iz_statickih_stringova;
	public TextMesh[] dodati_tekstovi_nelokalizovani;
/// <summary>
/// Promeni_Jezik overwrites these with entries 15 to 19 of each loaded file.
/// </summary>
public static string[] niz_tekstova_za_notifikacije = {"15", "16", "17", "18", "19"};
	private string[] jezici = {"Engleski","Francuski","Spanski","Ruski","Portugalski","Nemacki","Italijanski","Arapski", "Indonezanski", "Malajski", "Tajlandski", "Turski", "Poljski", "Holandski", "Danski", "Vijetnamski","Srpski","Hrvatski", "Rumunski", "Ceski", "Koreanski", "Madjarski", "Kineski", "Svedski", "Japanski", "Norveski"};
	public static string[] ImenaJezika={"ENGLISH","FRANÇAIS","ESPAÑOL","PУССКИЙ","PORTUGUÊS","DEUTSCH","ITALIANO","العربية",
		"INDONESIA","MELAYU","ภาษาไทย","TÜRK","POLSKI","NEDERLANDS","DANSKE","VIỆT","SRPSKI","HRVATSKI" };
		
		// Use this for initialization
		void Start () {


		// On the first run no language is saved, so the default is loaded and index 0 stored;
		// Promeni_Jezik saves the name itself.
		if (!PlayerPrefs.HasKey ("setovan_jezik")) 
		{
			Promeni_Jezik("Engleski");
			PlayerPrefs.SetInt("setovan_indeks_jezik_a",0);

		}
		else
		{
			Promeni_Jezik(PlayerPrefs.GetString("setovan_jezik"));
			
		}


	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyUp (KeyCode.J)) 
		{			
			brojac++;
			// Wraps to the first language after the last: with 26 names, brojac goes 25 then 0.
			if(brojac > jezici.Length-1)
			{
				brojac = 0;
			}
			
			Promeni_Jezik(jezici[brojac]);
		}
	
	}

	public void Promeni_Jezik_Po_Indeksu(int indeks)
	{
				PlayerPrefs.SetInt("setovan_indeks_jezik_a", indeks) ;

				// indeks must lie within jezici; the index is stored before the load runs.
				Promeni_Jezik(jezici[indeks]);

	}
		public void PromeniJezikECL(string ime_jezika)
		{
		// Runs once per install, because the flag key is set before the search and later calls
		// skip everything. A name not found in jezici falls back to index 0.
		if(!PlayerPrefs.HasKey("jezik_eclipse"))
		{
		bool nadjen_jezik = false;
		PlayerPrefs.SetInt("jezik_eclipse",1);
			for (int i=0;i<jezici.Length;i++)
			{
				if(jezici[i] == ime_jezika)
				{
					Promeni_Jezik_Po_Indeksu(i);
					nadjen_jezik = true;
					break;
				}
			}
			if(!nadjen_jezik)
			{
				Promeni_Jezik_Po_Indeksu(0);
			}
		}
		}
	
	public void Promeni_Jezik(string ime_jezika)
	{
		PlayerPrefs.SetString("setovan_jezik",ime_jezika);
		Debug.Log ("Jezik je : "+ime_jezika);

		TextAsset asset = (TextAsset)Resources.Load("Lokalizacija/"+ime_jezika);
		
		XmlDocument xmlDoc = new XmlDocument(); // xmlDoc is the new xml document.
		// With no resolver, external DTDs and entities named in the file are not fetched.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(asset.ToString()); // load the file.
		// The first node must be the root element whose children are the entries; every array
		// below is sized by its child count.
		XmlNode lang = xmlDoc.FirstChild; // this is Languages node

		string[] novi_tekstovi= new string[xmlDoc.FirstChild.ChildNodes.Count];

		float[] velicina_teksta = new float[xmlDoc.FirstChild.ChildNodes.Count];
		float[] offset_x = new float[xmlDoc.FirstChild.ChildNodes.Count];
		float[] offset_y = new float[xmlDoc.FirstChild.ChildNodes.Count];
		float[] line_break = new float[xmlDoc.FirstChild.ChildNodes.Count];
		

		// Removes the offset applied by the previous load so offsets do not pile up. A label at y
		// 0.5 with an old offset_y of 0.1 gets base 0.4, and a new offset of 0.3 then puts it at
		// 0.7.
		for(int i=0;i<tekstovi.Length;i++){
			
		tekstovi[i].osnovna_pozicija = tekstovi[i].transform_teksta.localPosition - new Vector3(tekstovi[i].offset_x, tekstovi[i].offset_y, 0);
		}

		// Scale is captured only once because each load multiplies it. Re-capturing would compound
		// the factor: a base of 1 with 1.2 would become 1.2, then 1.44.
		if(!setovane_osnovne_pozicije_i_skale)
		{
			for(int i=0;i<tekstovi.Length;i++){
	
			tekstovi[i].osnovna_skala_ = tekstovi[i].transform_teksta.localScale;
			}


			setovane_osnovne_pozicije_i_skale = true;
		}

		for(int i=0;i<novi_tekstovi.Length; i++)
		{
			
			novi_tekstovi [i] =  lang.ChildNodes [i].InnerText;
	
			// Attributes are read by position, not name: 0 is scale, 1 offset x, 2 offset y, 3
			// line spacing. The invariant culture parses "1.5" the same way on devices whose
			// locale uses a decimal comma.
			velicina_teksta[i] = float.Parse(lang.ChildNodes[i].Attributes[0].Value,System.Globalization.CultureInfo.InvariantCulture); // this is Skala
			offset_x[i] = float.Parse(lang.ChildNodes[i].Attributes[1].Value,System.Globalization.CultureInfo.InvariantCulture);
			offset_y[i] = float.Parse(lang.ChildNodes[i].Attributes[2].Value,System.Globalization.CultureInfo.InvariantCulture);
			line_break[i] = float.Parse(lang.ChildNodes[i].Attributes[3].Value,System.Globalization.CultureInfo.InvariantCulture);
			
		}


	
		for(int i=0;i<tekstovi.Length;i++)
		{
			if(tekstovi[i].Tip_doticnog_teksta == Tekstovi.Tip_teksta.Standardan_3d_Text)
			{
			    

				// Font and material are picked by language name and swapped together, so the
				// renderer's material matches the font in use.
				if(ime_jezika == "Tajlandski")
				{
				tekstovi[i].transform_teksta.GetComponent<TextMesh>().font = thaiFont;
                tekstovi[i].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material =  ThaiMat;
				}
				else if(ime_jezika == "Ruski" || ime_jezika == "Grcki" )
				{
					tekstovi[i].transform_teksta.GetComponent<TextMesh>().font = Ruski;
					tekstovi[i].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material =  RuskiMat;
				}
				else
				{
					tekstovi[i].transform_teksta.GetComponent<TextMesh>().font = Normalan;
					tekstovi[i].transform_teksta.GetComponent<TextMesh>().GetComponent<Renderer>().material =  NormalanMat;
				}
				
				tekstovi[i].transform_teksta.GetComponent<TextMesh>().text = novi_tekstovi[tekstovi[i].redni_broj_u_xml_u];

				tekstovi[i].velicina_teksta_tj_skala = velicina_teksta[tekstovi[i].redni_broj_u_xml_u];
				tekstovi[i].offset_x = offset_x[tekstovi[i].redni_broj_u_xml_u];
				tekstovi[i].offset_y = offset_y[tekstovi[i].redni_broj_u_xml_u];
				tekstovi[i].line_break = line_break[tekstovi[i].redni_broj_u_xml_u];
				

				tekstovi[i].transform_teksta.localScale = new Vector3(tekstovi[i].osnovna_skala_.x *  tekstovi[i].velicina_teksta_tj_skala,tekstovi[i].osnovna_skala_.y *  tekstovi[i].velicina_teksta_tj_skala,tekstovi[i].osnovna_skala_.z * tekstovi[i].velicina_teksta_tj_skala);
				
				tekstovi[i].transform_teksta.localPosition = new Vector3( tekstovi[i].osnovna_pozicija.x + tekstovi[i].offset_x ,tekstovi[i].osnovna_pozicija.y + tekstovi[i].offset_y ,tekstovi[i].osnovna_pozicija.z );
				
				tekstovi[i].transform_teksta.GetComponent<TextMesh>().lineSpacing = tekstovi[i].line_break;
				
				
				if(ime_jezika == "Arapski")
				{	
					
					// Runs after text and layout are set and reshapes the text already stored on
					// the mesh.
					tekstovi[i].transform_teksta.GetComponent<TextMesh>().text = ArabicFixer.Fix(tekstovi[i].transform_teksta.GetComponent<TextMesh>().text);
				}

			}
			else if(tekstovi[i].Tip_doticnog_teksta == Tekstovi.Tip_teksta.Easy_Font)
			{


			}

		}
		// These extra labels get their font swapped only in the scene at build index 1; their text
		// is left unchanged.
		if (Application.loadedLevel == 1)
		{
			if(ime_jezika == "Tajlandski")
			{			
				for(int i=0;i<textovi_koji_se_citaju_iz_statickih_stringova.Length;i++)
				{
					textovi_koji_se_citaju_iz_statickih_stringova[i].font = thaiFont;
					textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = ThaiMat;
							}
			}
			else if(ime_jezika == "Ruski"  || ime_jezika == "Grcki")
			{

				for(int i=0;i<textovi_koji_se_citaju_iz_statickih_stringova.Length;i++)
				{
					textovi_koji_se_citaju_iz_statickih_stringova[i].font = Ruski;
					textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = RuskiMat;
				}
			}
			else
			{
				for(int i=0;i<textovi_koji_se_citaju_iz_statickih_stringova.Length;i++)
				{
					textovi_koji_se_citaju_iz_statickih_stringova[i].font = Normalan;
					textovi_koji_se_citaju_iz_statickih_stringova[i].GetComponent<Renderer>().material = NormalanMat;
				}
			}
		}
		// Entries 15 to 19 become the notification texts, so every language file needs at least 20
		// entries.
		int[] ids = {15,16,17,18,19};
		for(int i =0; i< ids.Length;i++)
        {
            niz_tekstova_za_notifikacije[i] = novi_tekstovi[ids[i]];
        }
    }
	
}
