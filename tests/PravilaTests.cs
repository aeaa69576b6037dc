/*
 * Checks rules applied to outside data and to effect order. Installed-app lists received by
 * Komunikacija fill the share-button slots of both rows. kontrolerPoredjajEfekte maps effect
 * indices to their order on the strip and wraps at both ends.
 */
using UnityEngine;
using Xunit;

public class PravilaTests : TestAplikacije
{
	[Fact]
	public void Instalirane_aplikacije_prvog_reda_idu_na_dugmice_po_redu()
	{
		// The message holds a count, then package names separated by '#'. The count goes to
		// share_varijanta_prvi_red, and the first-row slots take the apps in the order listed.
		Izvrsi("send Komunikacija Instalirane_Aplikacije_Za_Prvi_Red 3#com.instagram.android#com.facebook.katana#ru.ok.android");
		Assert.Equal(3, Podesavanja.share_varijanta_prvi_red);
		Assert.Equal(Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram, Podesavanja.Dugme_Prvi_Red_1);
		Assert.Equal(Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook, Podesavanja.Dugme_Prvi_Red_2);
		Assert.Equal(Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK, Podesavanja.Dugme_Prvi_Red_3);
	}

	[Fact]
	public void Instalirane_aplikacije_drugog_reda_zavrsavaju_podrazumevanim_dugmetom()
	{
		// With two apps the second-row variant is 3, and the slot after the listed apps becomes
		// default_dugme. A count of 0 puts the default button in the first slot.
		Izvrsi("send Komunikacija Instalirane_Aplikacije_Za_Drugi_Red 2#com.facebook.orca#com.skype.raider");
		Assert.Equal(3, Podesavanja.share_varijanta_drugi_red);
		Assert.Equal(Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess, Podesavanja.Dugme_Drugi_red_1);
		Assert.Equal(Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype, Podesavanja.Dugme_Drugi_red_2);
		Assert.Equal(Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme, Podesavanja.Dugme_Drugi_red_3);
		Izvrsi("send Komunikacija Instalirane_Aplikacije_Za_Drugi_Red 0");
		Assert.Equal(Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme, Podesavanja.Dugme_Drugi_red_1);
	}

	[Fact]
	public void Redosled_efekata_ide_po_traci_i_okrece_se_na_krajevima()
	{
		Izvrsi("tap Camera");
		var poredak = scena.Efekti.GetComponent<kontrolerPoredjajEfekte>();
		// The expected values are: first index 5; next after 4 is 2; next after 13 wraps to 5;
		// previous of 4 is 14; effect index for 4 is 1. Child 4 sits at x 0 and child 13 at x
		// 15.6, both at z -0.2.
		Assert.Equal(5, poredak.VratiPrviIndeks());
		Assert.Equal(2, poredak.VratiSledeciIndeks(4));
		Assert.Equal(5, poredak.VratiSledeciIndeks(13));
		Assert.Equal(14, poredak.VratiPrethodniIndeks(4));
		Assert.Equal(1, poredak.VratiIndeksEfekta(4));
		Assert.Equal(new Vector3(0, 0, -0.2f), scena.Efekti.transform.GetChild(4).localPosition);
		Assert.Equal(new Vector3(15.6f, 0, -0.2f), scena.Efekti.transform.GetChild(13).localPosition);
	}
}
