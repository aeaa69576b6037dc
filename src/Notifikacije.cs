/*
 * Keeps one instance alive across scene loads and sends notification requests to Android.
 * Cancelling passes a method name to Komunikacija.Sistem. Scheduling picks a random localized text
 * and calls the current activity's Zakazi_notifikaciju method through JNI.
 */
using UnityEngine;
using System;

public class Notifikacije : MonoBehaviour {

    public static Notifikacije notif;
	// Use this for initialization
	void Awake () {
        // A duplicate created by reloading a scene destroys itself, so only the first instance
        // survives.
        if(notif == null){
            DontDestroyOnLoad(gameObject);
            notif = this;
        }else if(notif != this){
            Destroy(gameObject);
        }
    }

    public void Otkazi_sve_notifikacije()
    {
        Komunikacija.Sistem.Android_Simple_Funkcija("Otkazi_sve_notifikacije");

    }
    public void Zakazi_notifikacije()
    {

        Zakazi_Nedeljnu_Notifikaciju();
    }


    void Zakazi_Nedeljnu_Notifikaciju()
    {
        // Integer Random.Range excludes the upper bound, so any entry can be picked;
        // Spisak_Tekstova refills this array on each language change.
        string poruka = Spisak_Tekstova.niz_tekstova_za_notifikacije[UnityEngine.Random.Range(0, Spisak_Tekstova.niz_tekstova_za_notifikacije.Length)];
        // 7 * 86400 = 604800, the seconds in seven days, passed unchanged to the Java method.
        int vremeZaOkinutiNotifikaciju = 7 * 86400;

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("Zakazi_notifikaciju", poruka, vremeZaOkinutiNotifikaciju);

            }
        }

    }

}
