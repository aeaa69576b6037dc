/*
 * Holds app-wide state in static fields that other scripts read and write, such as the timer that
 * kontrolaTekstVremeTajmera displays. On Awake it loads the sound, notification and widget
 * switches from PlayerPrefs. It then sorts the screen's height-to-width ratio into an AspecRatio
 * bucket and converts the screen corners to world coordinates. The corner step reads Camera.main,
 * so a camera tagged MainCamera must exist when Awake runs. The statics belong to the type, so
 * their values outlive any one scene.
 */
using UnityEngine;

public class Podesavanja : MonoBehaviour {
	
	public enum StanjeAplikacije
	{
		UlazUAplikaciju,
		Kamera,
		SlikaIzGalerije,
		ShareGalerija,
		Settings

	}
	public enum AspecRatio
	{
		_9_16,
		_9_15,
		_10_16,
		_10_15,
		_3_4
	}

	public enum Prelazi_Iz_Ekrana_U_Ekran
	{
		iz_pocetnog_u_kameru,
		iz_kamere_u_pocetni,
		
		iz_pocetnog_u_intent,
		iz_intenta_u_pocetni,
		
		iz_kamere_u_intent,
		iz_intenta_u_kameru,
		
		iz_intenta_u_crop,
		iz_cropa_u_intent,
		iz_cropa_u_kameru_za_sliku,
		
		iz_kamere_za_sliku_u_crop,
		iz_kamere_za_sliku_u_share,
		iz_share_a_u_kameru_za_sliku,
		
		iz_kamere_u_share,
		iz_share_a_u_kameru,
		
		iz_kamere_za_sliku_u_kameru,
		iz_kamere_za_sliku_u_settings,
		
		iz_settings_a_u_kameru_za_sliku,
		
		iz_kamere_u_settings,

		iz_settingsa_u_kameru,

		iz_share_a_u_pocetni
		
	}
	public static StanjeAplikacije trenutnoStanjeAplikacije;
	public static AspecRatio myAspectRatio;
	public static UlazUGaleriju myUlazUGaleriju;
	public static UlazUGaleriju myUlazUSettings;
	public enum UlazUGaleriju
	{
		ulazIzSlikanjaKamere,
		ulazIzGalerijeUredjaja
		
		
	}
	public static bool telefon = false;
	public static int varijanta_aspect_ratia = 1;
	
	/// <summary>
	/// World-space screen corners, filled in by Awake; they read zero until it has run.
	/// </summary>
	public static Vector3 Donje_Levo_Cose = new Vector3(0,0,0);
	public static Vector3 Gornje_Desno_Cose = new Vector3(0,0,0);
	public static Vector3 Gornje_Levo_Cose = new Vector3(0,0,0);
	public static Vector3 Donje_Desno_Cose = new Vector3(0,0,0);
	public static bool sound_on = true;
    public static bool notifications_on = true;
    public static bool widget_on = false;
	public static bool timerONOFF = false;
	/// <summary>
	/// Timer length; kontrolaTekstVremeTajmera shows it with an "s" suffix.
	/// </summary>
	public static int timer = 3;
	public static bool flashlightONOFF = false;

	public enum Vrsta_Dugmeta_Prvi_Red
	{
		Save, Instagram, Facebook, Twitter, Weibo, Wechat, VK, OK, DefaultShare, none
	}

	public enum Vrsta_Dugmeta_Drugi_red
	{
		ima_facebook_mess,
		ima_viber,
		ima_dropbox,
		ima_skype,
		ima_gtalk,
		ima_whatsapp,
		ima_gappsplus,
		ima_tumblr,
		ima_line,
		ima_tencent,
		ima_gappsmessenger,
		ima_kakaotalk,
		ima_kik,
		ima_snapchat,
		ima_lineconference,
		ima_bbm,
		ima_sgiggle,
		ima_chopchat,
		ima_renren,
		ima_tencentWB,
		ima_tencent_mobileqq,
		default_dugme
	}

	public static int share_varijanta_prvi_red = 3;
	public static int share_varijanta_drugi_red = 5;


	public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_1;
	public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_2;
	public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_3;
	public static Vrsta_Dugmeta_Prvi_Red Dugme_Prvi_Red_4;
	

	
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_1;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_2;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_3;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_4;
	public static Vrsta_Dugmeta_Drugi_red Dugme_Drugi_red_5;

	public static Prelazi_Iz_Ekrana_U_Ekran trenutni_prelaz;



// ostali neophodni integeri
public static int indeks_efekta = 0;
	public static int ukupan_broj_efekata = 14;

	public static bool pocetak_kamere = true;

	//osnovna imena efekata
	public static string[] imena_efekata = {"Pastel Sketch","Pencil Sketch","Neon Sketch","Drawing Toon","Cartoon","Shading","Comic Book",
		"Vivid Cartoon","Cool Pen","Drawing Manga","Retro Sketch","Mono Cartoon","Insta Cartoon","Peach Cartoon", "ime 15", "ime 16", "ime 17", "ime 18", "ime 19", "ime 20", "ime 21", "ime 22", "ime 23", "ime 24", "ime 25", "ime 26", "ime 27", "ime 28", "ime 29", "ime 30", "ime 31", "ime 32", "ime 33", "ime 34", "ime 35", "ime 36", "ime 37", "ime 38", "ime 39", "ime 40"};

//ime efekata za header
public static string[] imena_efekata_upper = {"PASTEL SKETCH","PENCIL SKETCH","NEON SKETCH","DRAWING TOON","CARTOON","SHADING","COMIC BOOK",
"VIVID CARTOON","COOL PEN","DRAWING MANGA","RETRO SKETCH","MONO CARTOON","INSTA CARTOON","PEACH CARTOON", "IME 15", "IME 16", "IME 17", "IME 18", "IME 19", "IME 20", "IME 21", "IME 22", "IME 23", "IME 24", "IME 25", "IME 26", "IME 27", "IME 28", "IME 29", "IME 30", "IME 31", "IME 32", "IME 33", "IME 34", "IME 35", "IME 36", "IME 37", "IME 38", "IME 39", "IME 30"};



void Awake ()
	{ 
	// Asks for up to 300 frames per second instead of the platform default.
	Application.targetFrameRate = 300;


		// A missing key is written with the default 1, so later launches take the else branch; a
		// stored 1 means on and any other stored value means off.
		if(!PlayerPrefs.HasKey("sound_on"))
		{
			PlayerPrefs.SetInt("sound_on",1);
			sound_on = true;
		}
		else
		{
			if(PlayerPrefs.GetInt("sound_on",1) == 1)
			{
				sound_on = true;
			}
			else
			{
				sound_on= false;
			}
		}

        if (!PlayerPrefs.HasKey("notifications_on"))
		{
            PlayerPrefs.SetInt("notifications_on", 1);
            notifications_on = true;
        }
		else
		{
            if (PlayerPrefs.GetInt("notifications_on", 1) == 1)
			{
                notifications_on = true;
            }
			else
			{
                notifications_on = false;
            }
        }

        // Unlike the two switches above, the first-run default written here is 0, so the widget
        // starts off.
        if (!PlayerPrefs.HasKey("widget_on"))
        {
            PlayerPrefs.SetInt("widget_on", 0);
            widget_on = false;
        }
        else
        {
            if (PlayerPrefs.GetInt("widget_on", 1) == 1)
            {
                widget_on = true;
            }
            else
            {
                widget_on = false;
            }
        }

        // ovde se racuna ratio android
        telefon = true;
		int sirina = Screen.width;
		int visina = Screen.height;
		
		// Both values are integers, so one is cast to float first to stop the division from
		// truncating: 1920 high by 1080 wide gives 1.78.
		float ratio = (float)visina / sirina;


	
				// Buckets are tested from tallest down and the first match wins. At 1.78 the
				// result is _9_16. A 1280 by 800 screen gives 1.6, misses 1.61 and lands on
				// _10_16. A 1024 by 768 screen gives 1.33 and falls to _3_4, as does any landscape
				// screen with a ratio below 1.
				if(ratio >1.71F)
				{
					myAspectRatio = AspecRatio._9_16;
				}
				else if(ratio > 1.61f)
				{
					myAspectRatio = AspecRatio._9_15;
				}
		else if(ratio > 1.51f)
				{
					myAspectRatio = AspecRatio._10_16;
				}
		else if(ratio > 1.41f)
				{
					myAspectRatio = AspecRatio._10_15;
				}
				else
				{
					myAspectRatio = AspecRatio._3_4;
				}
		
		


		// Unity screen coordinates start at (0,0) bottom left and reach (width,height) top right,
		// so these two points are opposite corners.
		Vector3 minScreen = new Vector3(0f,0f,0f);
		Vector3 maxScreen = new Vector3(Screen.width,Screen.height,0f);

		// The input's z is the distance from the camera. With 0, an orthographic camera still
		// gives distinct corners, while a perspective camera would map both points to its own
		// position.
		Donje_Levo_Cose = Camera.main.ScreenToWorldPoint(minScreen);

		Gornje_Desno_Cose = Camera.main.ScreenToWorldPoint(maxScreen);


		// The remaining two corners reuse x and y from the computed ones; their z keeps the zero
		// from the field initializer.
		Gornje_Levo_Cose.x = Donje_Levo_Cose.x;
		Gornje_Levo_Cose.y = Gornje_Desno_Cose.y;

		
		Donje_Desno_Cose.x = Gornje_Desno_Cose.x;
		Donje_Desno_Cose.y = Donje_Levo_Cose.y;

	}

}
