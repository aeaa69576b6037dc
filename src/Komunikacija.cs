using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;
						
public class Komunikacija : MonoBehaviour {

	public static Komunikacija Sistem;
	
	public Transform kontrola_share_menija;
	
	//AKO SE OTVORI NEKAKVO PODESAVANJE U KAMERI, MORA DA SE VRATI NA EKRAN
	public bool treba_da_bira_sliku;
	
	public bool izabrana_slika;
	
	public GameObject PocetniEkran;
	public GameObject kontrolaPocetniEkran;

	public void Prikazan_Chartboost (string s)
	{
	}
	public void Sklonjen_Chartboost (string s)
	{
	}
	

	
	public void IzIntentaNekeDrugeAplikacije (string putanja_slike)
	{
		kontrola_share_menija.GetComponent<kontrolaGalerije> ().IdiNaHomeEkran ();
		ZapamtiPutanju (putanja_slike);
	}

	void Awake ()
	{
		if (Sistem == null) {
			Sistem = this;
		} else if (Sistem != this) {
			Destroy (gameObject);    
		}
	}
	void OnApplicationPause (bool paused)
	{
		if (!paused) {
			Proveri_Dal_Je_Iz_Kamere_Kliknuta_Galerija_Pa_Onda_Back ();
			Resume ();

			Notifikacije.notif.Otkazi_sve_notifikacije ();

		} else {
			Pause ();

			Notifikacije.notif.Zakazi_notifikacije ();
		}
		
	}
	void OnDestroy ()
	{
		Notifikacije.notif.Zakazi_notifikacije ();
	}
	public void Pause ()
	{
		PlayerPrefs.SetString ("StaroVremeIzlaz", System.DateTime.Now.ToBinary ().ToString ());
		
		PlayerPrefs.Save ();
	}

	public void Resume ()
	{
		System.DateTime AktuelnoVreme = System.DateTime.Now;
	
		System.DateTime StaroVremeIzlaz = System.DateTime.FromBinary (Convert.ToInt64 (PlayerPrefs.GetString ("StaroVremeIzlaz", AktuelnoVreme.ToBinary ().ToString ())));
		TimeSpan VremePauze = AktuelnoVreme.Subtract (StaroVremeIzlaz);
		if (VremePauze.TotalMinutes > 10) {
			Reklame (1);
		}
	}
	
	
	public void Reklame (int tip)
	{
		Android_Funkcija_Int ("Reklame", tip);
	}
	
	public void Flurry_Event (string ime_eventa)
	{
		Android_Funkcija_String ("Flurry_Event", ime_eventa);
	}

	private void Proveri_Dal_Je_Iz_Kamere_Kliknuta_Galerija_Pa_Onda_Back ()
	{
		StopCoroutine ("ProveraBackA");
		StartCoroutine ("ProveraBackA");
	}

	IEnumerator ProveraBackA ()
	{
		yield return new WaitForSeconds (0.3f);
		if (treba_da_bira_sliku && !izabrana_slika) {
			Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_pocetni;
			PocetniEkran.SetActive (true);
		}
		treba_da_bira_sliku = false;
		izabrana_slika = false;
	}
	

	public void ZapamtiPutanju (string putanja)
	{
		izabrana_slika = true;
		Podesavanja.trenutni_prelaz = Podesavanja.Prelazi_Iz_Ekrana_U_Ekran.iz_intenta_u_crop;
		PlayerPrefs.SetString ("putanja_do_slike_iz_galerije_uredjaja", putanja);
		kontrolaPocetniEkran.transform.GetComponent<kontrolaPocetniEkran> ().Izabrana_Slika (string.Empty);
	}
	public void PutanjaZadnjeSlike (string putanja)
	{
		PlayerPrefs.SetString ("putanja_do_zadnje_slike", putanja);
	}

	public void ProveriZadnjuSliku ()
	{
		Android_Simple_Funkcija ("GetZadnjiFajlSrediIPosaljiPoruku");
	}
	
	public void MoreApps ()
	{
		Android_Simple_Funkcija ("MoreApps");
	}
	
	public void Rate ()
	{
		Android_Simple_Funkcija ("Rate");
	}
	
	public void MailTo ()
	{
		Android_Simple_Funkcija ("MailTo");
	}
	
	public void UpaliBlic ()
	{
		Android_Simple_Funkcija ("UpaliBlic");
	}
	
	public void UgasiBlic ()
	{
		Android_Simple_Funkcija ("UgasiBlic");
	}

	public void UpaliLoader ()
	{
		StopCoroutine ("Loader");
		StartCoroutine ("Loader");
	}

	IEnumerator Loader ()
	{
		yield return new WaitForSeconds (0.5f);
		Android_Simple_Funkcija ("UpaliLoader");
	}

	public void UgasiLoader ()
	{
		StopCoroutine ("Loader");
		Android_Simple_Funkcija ("UgasiLoader");
	}

	public void OdaberiSliku ()
	{
		Android_Simple_Funkcija ("OdaberiSliku");
	}

	public void Android_Simple_Funkcija (string funkcija)
	{
#if UNITY_ANDROID
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (funkcija);
		
			}
		}
#endif
	}
	
	public void Android_Funkcija_String (string ime_funkcije, string parametar)
	{
#if UNITY_ANDROID
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (ime_funkcije, parametar);
		
			}
		}
#endif
	}
	
	public void Android_Funkcija_Int (string ime_funkcije, int parametar)
	{
#if UNITY_ANDROID
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (ime_funkcije, parametar);
		
			}
		}
#endif
	}

	public void Android_Funkcija_Dva_String_Parametra (string ime_funkcije, string prvi_parametar, string drugi_parametar)
	{
#if UNITY_ANDROID
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("currentActivity")) {
				jo.Call (ime_funkcije, prvi_parametar, drugi_parametar);

			}
		}
#endif
	}

	void OnEnable ()
	{
	}

	public void Instalirane_Aplikacije_Za_Prvi_Red (string s)
	{
		string[] ss = s.Split ('#');
    
		Podesavanja.share_varijanta_prvi_red = Convert.ToInt32 (ss [0]);
    
		int i = 0;
    
		for (int m = 1; m < ss.Length; m++) {
   
			if (ss [m] == "com.instagram.android") {
				Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram;
				i++;
			} else if (ss [m] == "com.facebook.katana") {
				if (i == 0) {
					Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook;
				}
				if (i == 1) {
					Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook;
				}
				i++;
			} else if (ss [m] == "com.twitter.android") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter;
				}
				if (i == 1) {
					Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter;
				}
				if (i == 2) {
					Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter;
				}
				i++;
			} else if (ss [m] == "com.sina.weibo") {
                               
				if (i == 0) {
					Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo;
				}
				if (i == 1) {
					Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo;
				}
				if (i == 2) {
					Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo;
				}
   
				i++;
			} else if (ss [m] == "com.tencent.mm") {
                               
				if (i == 0) {
					Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat;
				}
				if (i == 1) {
					Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat;
				}
				if (i == 2) {
					Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat;
				}
                               
				i++;
			} else if (ss [m] == "com.vkontakte.android") {
                               
				if (i == 0) {
					Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK;
				}
				if (i == 1) {
					Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK;
				}
				if (i == 2) {
					Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK;
				}
                               
				i++;
			} else if (ss [m] == "ru.ok.android") {
                               
				if (i == 0) {
					Podesavanja.Dugme_Prvi_Red_1 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK;
				}
				if (i == 1) {
					Podesavanja.Dugme_Prvi_Red_2 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK;
				}
				if (i == 2) {
					Podesavanja.Dugme_Prvi_Red_3 = Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK;
				}
                               
				i++;
			}
      
		}		      
    
	}

	public void Instalirane_Aplikacije_Za_Drugi_Red (string s)
	{
                
		string[] ss = s.Split ('#');
                
		Podesavanja.share_varijanta_drugi_red = Convert.ToInt32 (ss [0]) + 1;
                
		int i = 0;
                
		for (int m = 1; m < ss.Length; m++) {
                        
			if (ss [m] == "com.facebook.orca") {
				Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess;
				i++;
			} else if (ss [m] == "com.viber.voip") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber;
				}
				i++;
			} else if (ss [m] == "com.dropbox.android") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox;
				}
				i++;
			} else if (ss [m] == "com.skype.raider") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype;
				}
				i++;
			} else if (ss [m] == "com.google.android.talk") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk;
				}
				i++;
			} else if (ss [m] == "com.whatsapp") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp;
				}
				i++;
			} else if (ss [m] == "com.google.android.apps.plus") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus;
				}
				i++;
			} else if (ss [m] == "com.tumblr") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr;
				}
				i++;
			} else if (ss [m] == "jp.naver.line.android") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line;
				}
				i++;
			} else if (ss [m] == "com.tencent.mm") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent;
				}
				i++;
			} else if (ss [m] == "com.google.android.apps.messaging") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger;
				}
				i++;
			} else if (ss [m] == "com.kakao.talk") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk;
				}
				i++;
			} else if (ss [m] == "kik.android") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik;
				}
				i++;
			} else if (ss [m] == "com.snapchat.android") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat;
				}
				i++;
			} else if (ss [m] == "com.linecorp.conference") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference;
				}
				i++;
			} else if (ss [m] == "com.bbm") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm;
				}
				i++;
			} else if (ss [m] == "com.sgiggle.production") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle;
				}
				i++;
			} else if (ss [m] == "com.chopchat.mobile") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat;
				}
				i++;
			} else if (ss [m] == "com.renren.xiaonei.android") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren;
				}
				i++;
			} else if (ss [m] == "com.tencent.WBlog") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB;
				}
				i++;
			} else if (ss [m] == "com.tencent.mobileqq") {
                                
				if (i == 0) {
					Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;
				}
				if (i == 1) {
					Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;
				}
				if (i == 2) {
					Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;
				}
                                
				if (i == 3) {
					Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq;
				}
				i++;
			}
                      
		}
                
		if (i == 0) {
			Podesavanja.Dugme_Drugi_red_1 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;
		}
		if (i == 1) {
			Podesavanja.Dugme_Drugi_red_2 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;
		}
		if (i == 2) {
			Podesavanja.Dugme_Drugi_red_3 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;
		}
		if (i == 3) {
			Podesavanja.Dugme_Drugi_red_4 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;
		}
		if (i == 4) {
			Podesavanja.Dugme_Drugi_red_5 = Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme;
		}
                
	}
}
