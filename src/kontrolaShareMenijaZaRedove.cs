/*
 * Builds and runs one row of tappable share buttons. On enable, Postavi_Dugmice reads static
 * choices from Podesavanja, tints each configured button and instantiates its icon from prefab
 * lists on the kontrolaShareMenija two levels up; row 1 also saves per-slot normal and pressed
 * colors. Update turns mouse input into clicks: a press records and darkens the hit child, and a
 * release restores all tints. When the release lands on the same child, it calls Kliknuto_Dugme,
 * which maps that slot's current Podesavanja choice to an identifier string sent to
 * kontroler_Galerije as Shareuj_Sliku, or calls Komunikacija.Sistem.MoreApps for rows other than 1
 * and 2.
 */
using UnityEngine;

/// <summary>
/// Relies on a fixed hierarchy. Each direct child of this object is a button whose sibling index is
/// its slot number. A button's first child holds the SpriteRenderers that get tinted, and its
/// second child is the holder its icon is placed in. The object two levels up must carry a
/// kontrolaShareMenija with the icon prefab arrays. Each row is a separate instance with its own
/// red value; every enabled instance runs Update on the same mouse events and tests only its own
/// children.
/// </summary>
public class kontrolaShareMenijaZaRedove : MonoBehaviour {
	/// <summary>
	/// Target of the Shareuj_Sliku message sent by Kliknuto_Dugme, with the chosen identifier
	/// string as the single argument. It is assigned outside this code. SendMessage reaches every
	/// component on that GameObject that defines a matching Shareuj_Sliku method.
	/// </summary>
	public GameObject kontroler_Galerije;

	/// <summary>
	/// Child pressed at the last mouse-down, or null when that press hit none of this row's
	/// children. It is cleared at every mouse-down and compared at mouse-up, so a click counts only
	/// when both rays hit the same child of this row.
	/// </summary>
	private Transform temp_transform;

    /// <summary>
    /// Selects the row kind. Values 1 and 2 configure share buttons from Podesavanja and send
    /// identifiers on click. Value 3 only tints the first child on enable and uses the shared
    /// colors for touch feedback. In Kliknuto_Dugme, any value other than 1 or 2 calls
    /// Komunikacija.Sistem.MoreApps. The field is read on enable, on each press, on each release
    /// and on each click, so it should be set before the object is enabled.
    /// </summary>
    public int red = 1;

    Color boja_save_normal = new Color(0.000f, 0.604f, 0.396f);
    Color boja_save_pritisnuto = new Color(0.110f, 0.400f, 0.255f);

    /// <summary>
    /// Normal and pressed tints for each first-row service come in pairs. Postavi_Dugmice copies
    /// the normal one into boje_prvog_reda and the pressed one into boje_prvog_reda_pritisnuto at
    /// the slot the service occupies. The touch handlers read only those arrays, never these fields
    /// directly, so changing a service's colors means changing its pair here.
    /// </summary>
    Color boja_instagram_normal = new Color(0.216f, 0.451f, 0.592f);
    Color boja_instagram_pritisnuto = new Color(0.169f, 0.298f, 0.400f);

    Color boja_facebook_normal = new Color(0.208f, 0.357f, 0.580f);
    Color boja_facebook_pritisnuto = new Color(0.157f, 0.235f, 0.388f);

    Color boja_twitter_normal = new Color(0.275f, 0.678f, 0.906f);
    Color boja_twitter_pritisnuto = new Color(0.275f, 0.533f, 0.722f);

    Color boja_weibo_normal = new Color(0.992f, 0.596f, 0.251f);
    Color boja_weibo_pritisnuto = new Color(0.788f, 0.475f, 0.196f);

    Color boja_wechat_normal = new Color(0.486f, 0.694f, 0.224f);
    Color boja_wechat_pritisnuto = new Color(0.345f, 0.490f, 0.157f);

    Color boja_vk_normal = new Color(0.275f, 0.404f, 0.553f);
    Color boja_vk_pritisnuto = new Color(0.176f, 0.255f, 0.349f);

    Color boja_ok_normal = new Color(0.922f, 0.506f, 0.216f);
    Color boja_ok_pritisnuto = new Color(0.722f, 0.396f, 0.165f);

    /// <summary>
    /// Shared tints for rows 2 and 3. Every button of those rows gets boja_normal on enable and on
    /// each release, and boja_pritisnuto while pressed, whichever service it shows.
    /// </summary>
    Color boja_normal = new Color(0.184f, 0.192f, 0.212f);
    Color boja_pritisnuto = new Color(0.149f, 0.129f, 0.169f);

    /// <summary>
    /// Per-slot first-row tints filled by Postavi_Dugmice and indexed by child index. Each array
    /// holds three entries, so row 1 may have at most three children: PrstDoleNaDugme and
    /// Oboji_Prvi_Red_U_Osnovne_Boje index these arrays by child index, and a fourth child would
    /// throw IndexOutOfRangeException. Slots that Postavi_Dugmice skips keep the default Color
    /// value.
    /// </summary>
    Color[] boje_prvog_reda = new Color[3];
    Color[] boje_prvog_reda_pritisnuto = new Color[3];

	/// <summary>
	/// Rebuilds the row every time the object becomes enabled, so changes to Podesavanja show only
	/// after the next enable. Unity calls OnEnable before the next Update of an enabled object, so
	/// the row 1 color arrays are filled before a press can read them.
	/// </summary>
	void OnEnable()
	{
		Postavi_Dugmice();
	}

	/// <summary>
	/// Visits the slots of the current row in order. For each slot whose enum value matches a
	/// branch, it tints the button's background and swaps in the matching icon. The number of slots
	/// comes from share_varijanta_prvi_red or share_varijanta_drugi_red, tested as nested
	/// thresholds, so slot n is set up only when the count exceeds n, except that row 2's slot 0 is
	/// always set up. Buttons beyond the count, and slots whose value matches no branch, keep their
	/// current tint and icon.
	/// </summary>
	void Postavi_Dugmice()
	{
        // Row 1 services each have their own color pair, so this branch also records those colors
        // for touch feedback.
        if (red == 1)
        {
            // Count gate for row 1. A count of 0 or below configures nothing. A count of 1
            // configures child 0, 2 adds child 1, and 3 or more adds child 2. A count of 5 still
            // stops at child 2, because no deeper gate exists for this row.
            if (Podesavanja.share_varijanta_prvi_red > 0)
            { 
                // Each branch does three things for slot 0: tint child 0, place the icon, and
                // remember both colors for touch feedback. Example: Dugme_Prvi_Red_1 = Twitter
                // tints child 0 with boja_twitter_normal, places sprajtovi_prvi_red[3], and stores
                // the Twitter normal and pressed colors at index 0.
                if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram)
                {
                    // Child 0 is slot 0. ObojiDugme tints the sprites under that button's first
                    // child, not the button root.
                    ObojiDugme(transform.GetChild(0), boja_instagram_normal);
                    // The arguments are row, slot and icon index. First-row icon indices run from
                    // 1 to 7 in the branch order Instagram, Facebook, Twitter, Weibo, Wechat, VK,
                    // OK. Each is one above the matching index into shareString_prvi_red in
                    // Kliknuto_Dugme, so sprajtovi_prvi_red needs at least eight entries.
                    Stavi_Ikonicu(1, 0, 1);
                    // PrstDoleNaDugme and Oboji_Prvi_Red_U_Osnovne_Boje later read these two
                    // stored values. Without them, the slot would be tinted with the default Color
                    // value on press and on release.
                    boje_prvog_reda[0] = boja_instagram_normal;
                    boje_prvog_reda_pritisnuto[0] = boja_instagram_pritisnuto;
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook)
                {
                    // Same three steps with the Facebook pair. The icon index is 2, while the
                    // identifier index in Kliknuto_Dugme is 1.
                    ObojiDugme(transform.GetChild(0), boja_facebook_normal);
                    Stavi_Ikonicu(1, 0, 2);
                    boje_prvog_reda[0] = boja_facebook_normal;
                    boje_prvog_reda_pritisnuto[0] = boja_facebook_pritisnuto;
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter)
                {
                    ObojiDugme(transform.GetChild(0), boja_twitter_normal);
                    Stavi_Ikonicu(1, 0, 3);
                    boje_prvog_reda[0] = boja_twitter_normal;
                    boje_prvog_reda_pritisnuto[0] = boja_twitter_pritisnuto;
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo)
                {
                    ObojiDugme(transform.GetChild(0), boja_weibo_normal);
                    Stavi_Ikonicu(1, 0, 4);
                    boje_prvog_reda[0] = boja_weibo_normal;
                    boje_prvog_reda_pritisnuto[0] = boja_weibo_pritisnuto;
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat)
                {
                    ObojiDugme(transform.GetChild(0), boja_wechat_normal);
                    Stavi_Ikonicu(1, 0, 5);
                    boje_prvog_reda[0] = boja_wechat_normal;
                    boje_prvog_reda_pritisnuto[0] = boja_wechat_pritisnuto;
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK)
                {
                    ObojiDugme(transform.GetChild(0), boja_vk_normal);
                    Stavi_Ikonicu(1, 0, 6);
                    boje_prvog_reda[0] = boja_vk_normal;
                    boje_prvog_reda_pritisnuto[0] = boja_vk_pritisnuto;
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK)
                {
                    ObojiDugme(transform.GetChild(0), boja_ok_normal);
                    Stavi_Ikonicu(1, 0, 7);
                    boje_prvog_reda[0] = boja_ok_normal;
                    boje_prvog_reda_pritisnuto[0] = boja_ok_pritisnuto;
                }

                // Slot 1 reads Dugme_Prvi_Red_2 and uses child 1. It is reached only when the
                // count is at least 2. The mapping from service to tint, icon index and stored
                // colors is identical to slot 0.
                if (Podesavanja.share_varijanta_prvi_red > 1)
                { 
                    if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram)
                    {
                        // Writes index 1 of both color arrays, matching child 1, which
                        // PrstDoleNaDugme(1) will darken on press.
                        ObojiDugme(transform.GetChild(1), boja_instagram_normal);
                        Stavi_Ikonicu(1, 1, 1);
                        boje_prvog_reda[1] = boja_instagram_normal;
                        boje_prvog_reda_pritisnuto[1] = boja_instagram_pritisnuto;
                    }
                    else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook)
                    {
                        ObojiDugme(transform.GetChild(1), boja_facebook_normal);
                        Stavi_Ikonicu(1, 1, 2);
                        boje_prvog_reda[1] = boja_facebook_normal;
                        boje_prvog_reda_pritisnuto[1] = boja_facebook_pritisnuto;
                    }
                    else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter)
                    {
                        ObojiDugme(transform.GetChild(1), boja_twitter_normal);
                        Stavi_Ikonicu(1, 1, 3);
                        boje_prvog_reda[1] = boja_twitter_normal;
                        boje_prvog_reda_pritisnuto[1] = boja_twitter_pritisnuto;
                    }
                    else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo)
                    {
                        ObojiDugme(transform.GetChild(1), boja_weibo_normal);
                        Stavi_Ikonicu(1, 1, 4);
                        boje_prvog_reda[1] = boja_weibo_normal;
                        boje_prvog_reda_pritisnuto[1] = boja_weibo_pritisnuto;
                    }
                    else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat)
                    {
                        ObojiDugme(transform.GetChild(1), boja_wechat_normal);
                        Stavi_Ikonicu(1, 1, 5);
                        boje_prvog_reda[1] = boja_wechat_normal;
                        boje_prvog_reda_pritisnuto[1] = boja_wechat_pritisnuto;
                    }
                    else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK)
                    {
                        ObojiDugme(transform.GetChild(1), boja_vk_normal);
                        Stavi_Ikonicu(1, 1, 6);
                        boje_prvog_reda[1] = boja_vk_normal;
                        boje_prvog_reda_pritisnuto[1] = boja_vk_pritisnuto;
                    }
                    else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK)
                    {
                        ObojiDugme(transform.GetChild(1), boja_ok_normal);
                        Stavi_Ikonicu(1, 1, 7);
                        boje_prvog_reda[1] = boja_ok_normal;
                        boje_prvog_reda_pritisnuto[1] = boja_ok_pritisnuto;
                    }

                    // Slot 2 tests the services in a different order, with Instagram last. One
                    // enum value matches at most one branch, so the result is the same mapping as
                    // in the other slots.
                    if (Podesavanja.share_varijanta_prvi_red > 2)
                    { 
                        if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook)
                        {
                            // Facebook in slot 2 uses icon index 2 and stores its pair at index 2
                            // of both arrays, the last index those arrays have.
                            ObojiDugme(transform.GetChild(2), boja_facebook_normal);
                            Stavi_Ikonicu(1, 2, 2);
                            boje_prvog_reda[2] = boja_facebook_normal;
                            boje_prvog_reda_pritisnuto[2] = boja_facebook_pritisnuto;
                        }
                        else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter)
                        {
                            ObojiDugme(transform.GetChild(2), boja_twitter_normal);
                            Stavi_Ikonicu(1, 2, 3);
                            boje_prvog_reda[2] = boja_twitter_normal;
                            boje_prvog_reda_pritisnuto[2] = boja_twitter_pritisnuto;
                        }
                        else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo)
                        {
                            ObojiDugme(transform.GetChild(2), boja_weibo_normal);
                            Stavi_Ikonicu(1, 2, 4);
                            boje_prvog_reda[2] = boja_weibo_normal;
                            boje_prvog_reda_pritisnuto[2] = boja_weibo_pritisnuto;
                        }
                        else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat)
                        {
                            ObojiDugme(transform.GetChild(2), boja_wechat_normal);
                            Stavi_Ikonicu(1, 2, 5);
                            boje_prvog_reda[2] = boja_wechat_normal;
                            boje_prvog_reda_pritisnuto[2] = boja_wechat_pritisnuto;
                        }
                        else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK)
                        {
                            ObojiDugme(transform.GetChild(2), boja_vk_normal);
                            Stavi_Ikonicu(1, 2, 6);
                            boje_prvog_reda[2] = boja_vk_normal;
                            boje_prvog_reda_pritisnuto[2] = boja_vk_pritisnuto;
                        }
                        else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK)
                        {
                            ObojiDugme(transform.GetChild(2), boja_ok_normal);
                            Stavi_Ikonicu(1, 2, 7);
                            boje_prvog_reda[2] = boja_ok_normal;
                            boje_prvog_reda_pritisnuto[2] = boja_ok_pritisnuto;
                        }
                        else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram)
                        {
                            ObojiDugme(transform.GetChild(2), boja_instagram_normal);
                            Stavi_Ikonicu(1, 2, 1);
                            boje_prvog_reda[2] = boja_instagram_normal;
                            boje_prvog_reda_pritisnuto[2] = boja_instagram_pritisnuto;
                        }
                    }
                }

            }
        }
        // Row 2 tints every configured button with the shared boja_normal, so unlike row 1 it
        // stores no per-slot colors. It draws icons from sprajtovi_drugi_red instead of the
        // first-row list.
        if (red == 2)
        {
            // Slot 0 of row 2 is configured without checking share_varijanta_drugi_red, so a count
            // of 0 or 1 still sets up child 0. The row must therefore always have at least one
            // child when enabled.
            if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
            {
                // Every branch of row 2 uses the same tint; only the icon index differs between
                // services.
                ObojiDugme(transform.GetChild(0), boja_normal);
                // Second-row icon indices follow the branch order used here, from 0 for
                // ima_facebook_mess to 21 for default_dugme. Each equals the index into
                // shareString_drugi_red in Kliknuto_Dugme. Example: ima_skype places
                // sprajtovi_drugi_red[3], and a click on that button sends
                // shareString_drugi_red[3].
                Stavi_Ikonicu(2, 0, 0);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 1);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 2);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 3);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 4);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 5);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 6);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 7);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 8);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 9);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 10);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 11);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 12);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 13);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 14);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 15);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 16);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 17);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 18);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 19);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                Stavi_Ikonicu(2, 0, 20);
            }
            else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
            {
                ObojiDugme(transform.GetChild(0), boja_normal);
                // default_dugme takes the last icon, index 21, so sprajtovi_drugi_red needs at
                // least 22 entries for every branch to work.
                Stavi_Ikonicu(2, 0, 21);
            }
         

            // Nested thresholds for row 2. A count of 3 configures children 0, 1 and 2, and a
            // count of 5 or more configures all five. Each deeper block is reached only through
            // the enclosing one, so a count of 4 never skips slot 2.
            if (Podesavanja.share_varijanta_drugi_red > 1)
            {

                if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                {
                    // Slot 1 repeats slot 0's mapping on child 1. Example: Dugme_Drugi_red_2 =
                    // ima_whatsapp places sprajtovi_drugi_red[5] under child 1's icon holder.
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 0);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 1);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 2);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 3);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 4);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 5);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 6);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 7);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 8);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 9);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 10);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 11);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 12);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 13);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 14);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 15);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 16);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 17);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 18);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 19);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 20);
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                {
                    ObojiDugme(transform.GetChild(1), boja_normal);
                    Stavi_Ikonicu(2, 1, 21);
                }

                // Slot 2 needs a count above 2 and at least three children. Its branches map
                // services to icon indices exactly as in slots 0 and 1.
                if (Podesavanja.share_varijanta_drugi_red > 2)
                {
                    if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                    {
                        // Child 2's icon holder receives the new prefab instance; any icons it
                        // already had are hidden first by Stavi_Ikonicu.
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 0);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 1);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 2);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 3);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 4);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 5);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 6);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 7);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 8);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 9);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 10);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 11);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 12); 
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 13);                        
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 14);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 15);                       
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 16);                        
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 17);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 18); 
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 19);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 20);
                    }
                    else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                    {
                        ObojiDugme(transform.GetChild(2), boja_normal);
                        Stavi_Ikonicu(2, 2, 21);
                    }

                    // Slot 3 reads Dugme_Drugi_red_4 and uses child 3 once the count exceeds 3.
                    if (Podesavanja.share_varijanta_drugi_red > 3)
                    {
                        if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                        {
                            // With a count of 4, this is the last slot configured; child 4, if
                            // present, keeps its earlier look.
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 0);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 1);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 2);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 3);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 4);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 5);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 6);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 7);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 8);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 9);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 10);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 11);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 12);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 13);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 14);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 15);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 16);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 17);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 18);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 19);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 20);
                        }
                        else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                        {
                            ObojiDugme(transform.GetChild(3), boja_normal);
                            Stavi_Ikonicu(2, 3, 21);
                        }

                        // Slot 4 is the deepest row 2 slot. Counts above 5 configure nothing more,
                        // so a sixth child would not be set up here. PrstGore would still recolor
                        // it on every release, and it would then need a first child of its own.
                        if (Podesavanja.share_varijanta_drugi_red > 4)
                        {
                            if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                            {
                                // Example: a count of 5 with Dugme_Drugi_red_5 = ima_facebook_mess
                                // tints child 4 and places sprajtovi_drugi_red[0].
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 0);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 1);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 2);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 3);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 4);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 5);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 6);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 7);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 8);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 9);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 10);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 11);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 12);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 13);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 14);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 15);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 16);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 17);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 18);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 19);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 20);
                            }
                            else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                            {
                                ObojiDugme(transform.GetChild(4), boja_normal);
                                Stavi_Ikonicu(2, 4, 21);
                            }
                        }
                    }
                }
            }
            
        }

        // Row 3 has no settings. Only child 0 gets boja_normal and no icon is placed, while
        // PrstGore later recolors every child of the row.
        if (red == 3)
        {
            ObojiDugme(transform.GetChild(0), boja_normal);
        }
	}

    /// <summary>
    /// Tints a whole button by setting the color of each direct child under the button's first
    /// child. The button root and its icon holder, the second child, are left unchanged.
    /// </summary>
    void ObojiDugme(Transform dugme, Color boja)
    {
        // Iterates over direct children only, so SpriteRenderers nested deeper are not reached. A
        // first child with no children leaves the button unchanged.
        for (int i = 0; i < dugme.GetChild(0).transform.childCount; i++)
        {
            // Each direct child here must carry a SpriteRenderer. GetComponent returns null when
            // the component is missing, and setting color on that result throws.
            dugme.GetChild(0).GetChild(i).GetComponent<SpriteRenderer>().color = boja;
        }
    }

    /// <summary>
    /// Replaces a button's icon. It hides every current child of the button's second child, then
    /// instantiates a fresh icon prefab there. The parameter red shadows the field, so the caller
    /// chooses which prefab list is used; values other than 1 and 2 do nothing. Earlier icons are
    /// deactivated, not destroyed, so they remain under the holder as inactive children, and each
    /// enable adds one more instance per configured slot.
    /// </summary>
    void Stavi_Ikonicu(int red, int indeks_dugmeta, int indeks_ikonice)
    { 
        if (red == 1)
        {
            // Hiding runs before the new icon is added, so this loop never hides the instance
            // created below. After the call, the newest icon is the only active child of the
            // holder.
            for (int i = 0; i < transform.GetChild(indeks_dugmeta).GetChild(1).childCount; i++)
            {
                transform.GetChild(indeks_dugmeta).GetChild(1).GetChild(i).gameObject.SetActive(false);
            }

            // The prefab lists live on the kontrolaShareMenija two levels up, and that component
            // must be present there. The lookup is repeated on every call. Instantiate creates a
            // new scene object, and the prefab asset itself is not changed.
            GameObject tmp = Instantiate(transform.parent.parent.GetComponent<kontrolaShareMenija>().sprajtovi_prvi_red[indeks_ikonice]);
            
            // Assigning parent directly keeps the object's world position, rotation and scale. The
            // three local values are therefore forced right after, so the icon lines up with its
            // holder.
            tmp.transform.parent = transform.GetChild(indeks_dugmeta).GetChild(1);
            // Centers the icon on its holder's origin.
            tmp.transform.localPosition = new Vector3(0, 0, 0);
            // Applies a fixed scale of 0.5192 on x and y relative to the holder, with z at 1. Both
            // rows use the same factor, so icon prefabs should share one base size.
            tmp.transform.localScale = new Vector3(0.5192f, 0.5192f, 1);
            // Clears any rotation carried over from the prefab or from the world-space reparenting
            // above.
            tmp.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
        // Same steps as row 1, but the prefab comes from sprajtovi_drugi_red, which
        // Postavi_Dugmice indexes from 0 to 21.
        if (red == 2)
        {
            for (int i = 0; i < transform.GetChild(indeks_dugmeta).GetChild(1).childCount; i++)
            {
                transform.GetChild(indeks_dugmeta).GetChild(1).GetChild(i).gameObject.SetActive(false);
            }

            GameObject tmp = Instantiate(transform.parent.parent.GetComponent<kontrolaShareMenija>().sprajtovi_drugi_red[indeks_ikonice]);
             
            tmp.transform.parent = transform.GetChild(indeks_dugmeta).GetChild(1);
            tmp.transform.localPosition = new Vector3(0, 0, 0);
            tmp.transform.localScale = new Vector3(0.5192f, 0.5192f, 1);
            tmp.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }

    /// <summary>
    /// Gives press feedback for the child at index indeks; Update calls it when the mouse-down ray
    /// hits that child. Row 1 uses the stored pressed tint of that slot, and rows 2 and 3 use the
    /// shared boja_pritisnuto. Any other red value leaves the button as it is.
    /// </summary>
    void PrstDoleNaDugme(int indeks)
    {
        if (red == 1)
        {
           // indeks must be below 3, the length of boje_prvog_reda_pritisnuto. A slot that
           // Postavi_Dugmice skipped darkens to the default Color value.
           ObojiDugme(transform.GetChild(indeks), boje_prvog_reda_pritisnuto[indeks]);
        }
        else if (red == 2)
        {
            // Row 2 buttons all darken to the same color, whichever service they show.
            ObojiDugme(transform.GetChild(indeks), boja_pritisnuto);
        }
        else if (red == 3)
        {
            // Row 3 buttons darken like row 2, including children that Postavi_Dugmice never
            // tinted.
            ObojiDugme(transform.GetChild(indeks), boja_pritisnuto);
        }

    }

    /// <summary>
    /// Gives release feedback by returning every button of the row to its resting tint, not only
    /// the pressed one. Update calls it on each mouse-up in every enabled instance, whether or not
    /// this row was touched.
    /// </summary>
    void PrstGore()
    {
        if (red == 1)
        {
            // Row 1 resting tints are the per-slot colors saved by Postavi_Dugmice, so each button
            // gets its own service color back.
            Oboji_Prvi_Red_U_Osnovne_Boje();
        }
        else if (red == 2)
        {
            // Every child of the row must have a first child for ObojiDugme, since GetChild throws
            // when the index is out of range.
            for (int i = 0; i < transform.childCount; i++)
            {
                ObojiDugme(transform.GetChild(i), boja_normal);
            }
        }
        else if (red == 3)
        {
            // Row 3 also resets all children, although Postavi_Dugmice tinted only child 0. Any
            // other child therefore takes boja_normal after the first release.
            for (int i = 0; i < transform.childCount; i++)
            {
                ObojiDugme(transform.GetChild(i), boja_normal);
            }
        }
    }

    /// <summary>
    /// Restores each row 1 button to the normal tint stored for its slot. It loops over all
    /// children, so the child count must not exceed the three stored slots. Slots that were never
    /// configured get the default Color value.
    /// </summary>
    void Oboji_Prvi_Red_U_Osnovne_Boje()
    { 
        for(int i = 0; i < transform.childCount; i++)
        {
            // Child i and slot i are the same index, the same pairing Postavi_Dugmice used when it
            // filled boje_prvog_reda.
            ObojiDugme(transform.GetChild(i), boje_prvog_reda[i]);
        }
    }

	// Use this for initialization
	void Start () {
	}

    /// <summary>
    /// Finds which service a clicked button stands for and forwards its identifier. The service is
    /// read again from Podesavanja at click time, not taken from what Postavi_Dugmice drew. A
    /// settings change after enable therefore makes a click send the new choice while the old icon
    /// is still shown. For rows 1 and 2, slot indices with no block send nothing.
    /// </summary>
    void Kliknuto_Dugme(int indeks_dugmeta)
    {
        // First-row identifiers, indexed from 0 to 6 in the order Instagram, Facebook, Twitter,
        // Weibo, Wechat, VK, OK, as matched below. Both arrays are rebuilt on every click.
        string[] shareString_prvi_red = { "com.instagram.android", "com.facebook.katana", "com.twitter.android", "com.sina.weibo", "com.tencent.mm", "com.vkontakte.android", "ru.ok.android"};
        // Second-row identifiers, indexed from 0 to 21 in the same order as the icon indices in
        // Postavi_Dugmice, with default_dugme last. Index 9 holds the same string as
        // shareString_prvi_red[4], so ima_tencent and the first-row Wechat choice send the same
        // identifier.
        string[] shareString_drugi_red = { "com.facebook.orca", "com.viber.voip", "com.dropbox.android", "com.skype.raider", "com.google.android.talk", "com.whatsapp", "com.google.android.apps.plus", "com.tumblr", "jp.naver.line.android", "com.tencent.mm", "com.google.android.apps.messaging", "com.kakao.talk", "kik.android", "com.snapchat.android", "com.linecorp.conference", "com.bbm", "com.sgiggle.production", "com.chopchat.mobile", "com.renren.xiaonei.android", "com.tencent.WBlog", "com.tencent.mobileqq", "default_share"};
        // Stays empty when the slot's enum value matches no branch. The empty string is still sent
        // in that case.
        string shareString = string.Empty;
        if (red == 1)
        {
            // Row 1 handles slots 0 to 3 here, and each slot reads its own Podesavanja field.
            if (indeks_dugmeta == 0)
            {
                // Example: Dugme_Prvi_Red_1 = VK selects index 5 and sends that identifier, while
                // the icon drawn for VK was sprajtovi_prvi_red[6], one index higher.
                if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram)
                {
                    shareString = shareString_prvi_red[0];
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook)
                {
                    shareString = shareString_prvi_red[1];
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter)
                {
                    shareString = shareString_prvi_red[2];
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo)
                {
                    shareString = shareString_prvi_red[3];
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat)
                {
                    shareString = shareString_prvi_red[4];
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK)
                {
                    shareString = shareString_prvi_red[5];
                }
                else if (Podesavanja.Dugme_Prvi_Red_1 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK)
                {
                    shareString = shareString_prvi_red[6];
                }

                // SendMessage calls Shareuj_Sliku with the string on each component of
                // kontroler_Galerije's GameObject that defines that method.
                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }
            else if (indeks_dugmeta == 1)
            {
                if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram)
                {
                    shareString = shareString_prvi_red[0];
                }
                else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook)
                {
                    shareString = shareString_prvi_red[1];
                }
                else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter)
                {
                    shareString = shareString_prvi_red[2];
                }
                else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo)
                {
                    shareString = shareString_prvi_red[3];
                }
                else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat)
                {
                    shareString = shareString_prvi_red[4];
                }
                else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK)
                {
                    shareString = shareString_prvi_red[5];
                }
                else if (Podesavanja.Dugme_Prvi_Red_2 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK)
                {
                    shareString = shareString_prvi_red[6];
                }

                // Slot 1 sends exactly once, after its match, using the same identifier table as
                // slot 0.
                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }
            else if (indeks_dugmeta == 2)
            {
                if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram)
                {
                    shareString = shareString_prvi_red[0];
                }
                else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook)
                {
                    shareString = shareString_prvi_red[1];
                }
                else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter)
                {
                    shareString = shareString_prvi_red[2];
                }
                else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo)
                {
                    shareString = shareString_prvi_red[3];
                }
                else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat)
                {
                    shareString = shareString_prvi_red[4];
                }
                else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK)
                {
                    shareString = shareString_prvi_red[5];
                }
                else if (Podesavanja.Dugme_Prvi_Red_3 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK)
                {
                    shareString = shareString_prvi_red[6];
                }

                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }
            else if (indeks_dugmeta == 3)
            {
                if (Podesavanja.Dugme_Prvi_Red_4 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Instagram)
                {
                    shareString = shareString_prvi_red[0];
                }
                else if (Podesavanja.Dugme_Prvi_Red_4 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Facebook)
                {
                    shareString = shareString_prvi_red[1];
                }
                else if (Podesavanja.Dugme_Prvi_Red_4 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Twitter)
                {
                    shareString = shareString_prvi_red[2];
                }
                else if (Podesavanja.Dugme_Prvi_Red_4 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Weibo)
                {
                    shareString = shareString_prvi_red[3];
                }
                else if (Podesavanja.Dugme_Prvi_Red_4 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.Wechat)
                {
                    shareString = shareString_prvi_red[4];
                }
                else if (Podesavanja.Dugme_Prvi_Red_4 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.VK)
                {
                    shareString = shareString_prvi_red[5];
                }
                else if (Podesavanja.Dugme_Prvi_Red_4 == Podesavanja.Vrsta_Dugmeta_Prvi_Red.OK)
                {
                    shareString = shareString_prvi_red[6];
                }

                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }
        }
        else if (red == 2)
        {
            // Row 2 tests each slot index with a separate if. indeks_dugmeta has a single value,
            // so at most one block runs and the message is sent once.
            if (indeks_dugmeta == 0)
            {
                // For slot 0, ima_facebook_mess selects index 0. The following chain then tests
                // the remaining services, none of which can also match.
                if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                {
                    shareString = shareString_drugi_red[0];
                }
                if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                {
                    shareString = shareString_drugi_red[1];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                {
                    shareString = shareString_drugi_red[2];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                {
                    shareString = shareString_drugi_red[3];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                {
                    shareString = shareString_drugi_red[4];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                {
                    shareString = shareString_drugi_red[5];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                {
                    shareString = shareString_drugi_red[6];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                {
                    shareString = shareString_drugi_red[7];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                {
                    shareString = shareString_drugi_red[8];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                {
                    shareString = shareString_drugi_red[9];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                {
                    shareString = shareString_drugi_red[10];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                {
                    shareString = shareString_drugi_red[11];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                {
                    shareString = shareString_drugi_red[12];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                {
                    shareString = shareString_drugi_red[13];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                {
                    shareString = shareString_drugi_red[14];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                {
                    shareString = shareString_drugi_red[15];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                {
                    shareString = shareString_drugi_red[16];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                {
                    shareString = shareString_drugi_red[17];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                {
                    shareString = shareString_drugi_red[18];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                {
                    shareString = shareString_drugi_red[19];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                {
                    shareString = shareString_drugi_red[20];
                }
                else if (Podesavanja.Dugme_Drugi_red_1 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                {
                    shareString = shareString_drugi_red[21];
                }

                // Slot 0 of row 2 sends even when no branch matched, in which case the argument is
                // string.Empty.
                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }

            if (indeks_dugmeta == 1)
            {
                // Example: Dugme_Drugi_red_2 = ima_kik selects index 12, the same index used for
                // its icon on child 1.
                if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                {
                    shareString = shareString_drugi_red[0];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                {
                    shareString = shareString_drugi_red[1];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                {
                    shareString = shareString_drugi_red[2];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                {
                    shareString = shareString_drugi_red[3];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                {
                    shareString = shareString_drugi_red[4];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                {
                    shareString = shareString_drugi_red[5];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                {
                    shareString = shareString_drugi_red[6];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                {
                    shareString = shareString_drugi_red[7];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                {
                    shareString = shareString_drugi_red[8];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                {
                    shareString = shareString_drugi_red[9];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                {
                    shareString = shareString_drugi_red[10];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                {
                    shareString = shareString_drugi_red[11];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                {
                    shareString = shareString_drugi_red[12];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                {
                    shareString = shareString_drugi_red[13];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                {
                    shareString = shareString_drugi_red[14];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                {
                    shareString = shareString_drugi_red[15];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                {
                    shareString = shareString_drugi_red[16];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                {
                    shareString = shareString_drugi_red[17];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                {
                    shareString = shareString_drugi_red[18];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                {
                    shareString = shareString_drugi_red[19];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                {
                    shareString = shareString_drugi_red[20];
                }
                else if (Podesavanja.Dugme_Drugi_red_2 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                {
                    shareString = shareString_drugi_red[21];
                }

                // This is the only send for slot 1; the later index checks fail because
                // indeks_dugmeta is 1.
                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }

            if (indeks_dugmeta == 2)
            {
                // Slot 2 repeats the full mapping against Dugme_Drugi_red_3.
                if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                {
                    shareString = shareString_drugi_red[0];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                {
                    shareString = shareString_drugi_red[1];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                {
                    shareString = shareString_drugi_red[2];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                {
                    shareString = shareString_drugi_red[3];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                {
                    shareString = shareString_drugi_red[4];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                {
                    shareString = shareString_drugi_red[5];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                {
                    shareString = shareString_drugi_red[6];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                {
                    shareString = shareString_drugi_red[7];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                {
                    shareString = shareString_drugi_red[8];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                {
                    shareString = shareString_drugi_red[9];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                {
                    shareString = shareString_drugi_red[10];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                {
                    shareString = shareString_drugi_red[11];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                {
                    shareString = shareString_drugi_red[12];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                {
                    shareString = shareString_drugi_red[13];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                {
                    shareString = shareString_drugi_red[14];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                {
                    shareString = shareString_drugi_red[15];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                {
                    shareString = shareString_drugi_red[16];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                {
                    shareString = shareString_drugi_red[17];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                {
                    shareString = shareString_drugi_red[18];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                {
                    shareString = shareString_drugi_red[19];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                {
                    shareString = shareString_drugi_red[20];
                }
                else if (Podesavanja.Dugme_Drugi_red_3 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                {
                    shareString = shareString_drugi_red[21];
                }

                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }

            if (indeks_dugmeta == 3)
            {
                // Slot 3 reads Dugme_Drugi_red_4, the same field Postavi_Dugmice used for child 3.
                if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                {
                    shareString = shareString_drugi_red[0];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                {
                    shareString = shareString_drugi_red[1];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                {
                    shareString = shareString_drugi_red[2];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                {
                    shareString = shareString_drugi_red[3];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                {
                    shareString = shareString_drugi_red[4];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                {
                    shareString = shareString_drugi_red[5];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                {
                    shareString = shareString_drugi_red[6];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                {
                    shareString = shareString_drugi_red[7];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                {
                    shareString = shareString_drugi_red[8];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                {
                    shareString = shareString_drugi_red[9];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                {
                    shareString = shareString_drugi_red[10];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                {
                    shareString = shareString_drugi_red[11];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                {
                    shareString = shareString_drugi_red[12];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                {
                    shareString = shareString_drugi_red[13];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                {
                    shareString = shareString_drugi_red[14];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                {
                    shareString = shareString_drugi_red[15];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                {
                    shareString = shareString_drugi_red[16];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                {
                    shareString = shareString_drugi_red[17];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                {
                    shareString = shareString_drugi_red[18];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                {
                    shareString = shareString_drugi_red[19];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                {
                    shareString = shareString_drugi_red[20];
                }
                else if (Podesavanja.Dugme_Drugi_red_4 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                {
                    shareString = shareString_drugi_red[21];
                }

                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }

            // Slot 4 is the last index handled. A row 2 click on a sixth child reaches no block
            // and sends nothing.
            if (indeks_dugmeta == 4)
            {
                // Example: Dugme_Drugi_red_5 = default_dugme selects index 21, the last entry of
                // shareString_drugi_red.
                if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_facebook_mess)
                {
                    shareString = shareString_drugi_red[0];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_viber)
                {
                    shareString = shareString_drugi_red[1];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_dropbox)
                {
                    shareString = shareString_drugi_red[2];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_skype)
                {
                    shareString = shareString_drugi_red[3];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gtalk)
                {
                    shareString = shareString_drugi_red[4];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_whatsapp)
                {
                    shareString = shareString_drugi_red[5];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsplus)
                {
                    shareString = shareString_drugi_red[6];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tumblr)
                {
                    shareString = shareString_drugi_red[7];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_line)
                {
                    shareString = shareString_drugi_red[8];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent)
                {
                    shareString = shareString_drugi_red[9];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_gappsmessenger)
                {
                    shareString = shareString_drugi_red[10];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kakaotalk)
                {
                    shareString = shareString_drugi_red[11];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_kik)
                {
                    shareString = shareString_drugi_red[12];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_snapchat)
                {
                    shareString = shareString_drugi_red[13];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_lineconference)
                {
                    shareString = shareString_drugi_red[14];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_bbm)
                {
                    shareString = shareString_drugi_red[15];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_sgiggle)
                {
                    shareString = shareString_drugi_red[16];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_chopchat)
                {
                    shareString = shareString_drugi_red[17];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_renren)
                {
                    shareString = shareString_drugi_red[18];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencentWB)
                {
                    shareString = shareString_drugi_red[19];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.ima_tencent_mobileqq)
                {
                    shareString = shareString_drugi_red[20];
                }
                else if (Podesavanja.Dugme_Drugi_red_5 == Podesavanja.Vrsta_Dugmeta_Drugi_red.default_dugme)
                {
                    shareString = shareString_drugi_red[21];
                }

                kontroler_Galerije.SendMessage("Shareuj_Sliku", shareString);
            }
        }
        else
        {
            // Every red value other than 1 and 2, including row 3, ends here whichever child was
            // clicked; indeks_dugmeta is not used on this path.
            Komunikacija.Sistem.MoreApps();
        }
    }
	
	// Update is called once per frame
	void Update () {
		// Press phase. It runs in every enabled instance, so each row tests the same pointer ray
		// against its own children.
		if (Input.GetMouseButtonDown(0))
		{
			// Camera.main must exist, meaning a camera tagged MainCamera. The ray starts from the
			// pointer position in screen space.
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Cleared before the hit test, so a press that misses this row cannot leave an older
			// button armed for the release.
			temp_transform = null;
			// Physics.Raycast sees only 3D colliders and reports the nearest one, so a button is
			// pressed only when its own collider is the first thing under the pointer.
			if (Physics.Raycast(ray, out hit))
			{
				for (int i = 0; i < transform.childCount; i++)
				{
					// Matches direct children by identity. A hit whose transform is a deeper
					// object, such as an icon with its own collider, does not count as a press
					// here.
					if (hit.transform == transform.GetChild(i))
					{
						temp_transform = transform.GetChild(i);
						// The press tint is applied at once; whether the gesture is a click is
						// decided at release.
						PrstDoleNaDugme(i);
					}
				}				
			}
		}
		// Release phase. Colors are restored before the click test, so the row returns to resting
		// tints even when the release is not a click.
		if (Input.GetMouseButtonUp(0))
		{
            // Runs for every release, including ones that started on another row or outside any
            // button.
            PrstGore();

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;

			// A release over empty space, or over any object other than the pressed child, ends
			// here without a click.
			if (Physics.Raycast(ray, out hit))
            {
				// temp_transform is null when the press missed this row, and a successful raycast
				// always reports a collider's transform, so a release alone cannot trigger a
				// click.
				if (hit.transform == temp_transform)
				{
					// The loop only recovers the slot index of the pressed child, which
					// Kliknuto_Dugme needs.
					for (int i = 0; i < transform.childCount; i++)
					{
                        if (temp_transform == transform.GetChild(i))
						{
                            // Zvuci.mZvuci.Pusti_Zvuk_0 is called before the dispatch, so it also
                            // runs for row 3 clicks and for row 2 slots that send nothing.
                            Zvuci.mZvuci.Pusti_Zvuk_0();
							// Passes the slot index; Kliknuto_Dugme reads the row kind from the
							// field red.
							Kliknuto_Dugme(i);
						}
					}
				}
			}
		}
	}
}
