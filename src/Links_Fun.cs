/*
 * Picks the store, privacy and social page links for one publisher account and keeps them in three
 * public strings. The Inspector's currentAccount choice selects the account, and Start fills the
 * strings from it once. Other scripts then read the fields directly; for example,
 * Pause_Menu_New.facebook finds this component and opens its facebook link.
 */
using UnityEngine;
public class Links_Fun : MonoBehaviour {
    /// <summary>
    /// These fields are public but hidden in the Inspector, because their values are set at runtime
    /// by account_links rather than typed in.
    /// </summary>
    [HideInInspector]
    public string more;
    [HideInInspector]
    public string privacy;
    [HideInInspector]
    public string facebook;
    public enum SelectAccount { Tab_2_Fun, Kiddy_Kitchen_Games, raldatec, NorsaRex, TelvoLio, DravoDex, SyraVio };
    /// <summary>
    /// Read only when account_links runs, so changing it after Start has no effect until
    /// account_links is called again.
    /// </summary>
    public SelectAccount currentAccount;
    void Start () {

        account_links ();
	}
    /// <summary>
    /// The checks are separate ifs on one enum value, so at most one branch assigns the three
    /// fields on a call.
    /// </summary>
    public void account_links(){
        if (currentAccount == SelectAccount.Tab_2_Fun) {
            more = "https://play.google.com/store/apps/dev?id=1000000000000000001&hl=en";
            privacy = "http://studio-one.example/privacy-policy.html";
            facebook = "https://web.facebook.com/studio-one-page/?ref=bookmarks";
        }
        if (currentAccount == SelectAccount.Kiddy_Kitchen_Games) {
            more = "https://play.google.com/store/apps/dev?id=1000000000000000002";
            privacy = "http://studio-two.example/PRIVACY%20POLICY.html";
            facebook = "https://www.facebook.com/studio-two-page/";
        }
        if (currentAccount == SelectAccount.raldatec) {
            more = "https://play.google.com/store/apps/developer?id=Studio+Three";
            privacy = "https://www.facebook.com/pg/StudioThreePage/about/";
            facebook = "https://www.facebook.com/StudioThreePage/";
        }
        // NorsaRex shares its addresses with Kiddy_Kitchen_Games.
        if (currentAccount == SelectAccount.NorsaRex) {
            more = "https://play.google.com/store/apps/dev?id=1000000000000000002";
            privacy = "http://studio-two.example/PRIVACY%20POLICY.html";
            facebook = "https://www.facebook.com/studio-two-page/";
        }
        if (currentAccount == SelectAccount.TelvoLio) {
            more = "https://play.google.com/store/apps/dev?id=1000000000000000004";
            privacy = "http://studio-four.example/privacy-policy.html";
            facebook = "https://www.facebook.com/studio-four-page/";
        }
        if (currentAccount == SelectAccount.DravoDex) {
        }
        if (currentAccount == SelectAccount.SyraVio) {
        }

    }
}
