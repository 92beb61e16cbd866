/*
 * Sets the main-menu and quit-confirmation labels every frame from the "Lang" string stored in
 * PlayerPrefs. Each language block is a separate if that tests the same key, so at most one block
 * runs per frame. A code that matches none of them leaves the labels with whatever text they
 * already had.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonTranslation : MonoBehaviour {

    /// <summary>
    /// These nine labels are set in the Inspector. Every branch writes all of them, so an
    /// unassigned one throws once any language matches.
    /// </summary>
    public Text playText;
    public Text rateText;
    public Text moreText;
    public Text shareText;
    public Text removeAdText;
    public Text quitText;
    public Text really;
    public Text yes;
    public Text no;

	void Start () 
	{
	
	}
	
	
	/// <summary>
	/// Reading the preference again on every frame means a language change saved elsewhere shows up
	/// on the next frame, with no reload needed.
	/// </summary>
	void Update () 
	{
        #region English

        // GetString returns an empty string for a missing key, so English is also the default
        // before any language has been chosen.
        if (PlayerPrefs.GetString("Lang") == "Eng" || PlayerPrefs.GetString("Lang") == string.Empty)
        {
            playText.text = "PLAY";
            rateText.text = "RATE US";
            moreText.text = "MORE GAMES";
            shareText.text = "SHARE GAME";
            removeAdText.text = "REMOVE ADS";
            quitText.text = "QUIT";

            really.text = "DO YOU REALLY WANT TO QUIT?";

            yes.text = "YES";
            no.text = "NO";
        }
        #endregion

        #region Português
        
        // The codes are compared with ==, which is case-sensitive, so "bra" would not match here.
        if (PlayerPrefs.GetString("Lang") == "Bra")
        {
            playText.text = "TOQUE";
            rateText.text = "NOS AVALIE";
            moreText.text = "MAIS JOGOS";
            shareText.text = "COMPARTILHE O JOGO";
            removeAdText.text = "REMOVER PROPAGANDAS";
            quitText.text = "SAIR";

            really.text = "VOCÊ REALMENTE QUER SAIR?";

            yes.text = "SIM";
            no.text = "NÃO";
        }

        #endregion


        #region Français

        if (PlayerPrefs.GetString("Lang") == "Fre")
        {
            playText.text = "JOUER";
            rateText.text = "ÉVALUEZ NOUS";
            moreText.text = "PLUS DE JEUX";
            shareText.text = "PARTAGE DU JEU";
            removeAdText.text = "SUPPRIMEZ LA PUB";
            quitText.text = "QUITTER";

            really.text = "VOULEZ-VOUS VRAIMENT QUITTER?";

            yes.text = "OUI";
            no.text = "NON";
        }
        #endregion


        #region Deutsch

        if (PlayerPrefs.GetString("Lang") == "Ger")
        {
            playText.text = "ABSPIELEN";
            rateText.text = "BEWERTEN SIE UNS";
            moreText.text = "MEHR SPIELE";
            shareText.text = "TEIL SPIELEN";
            removeAdText.text = "ANZEIGEN ENTFERNEN";
            quitText.text = "VERLASSEN";

            really.text = "MÖCHTEST DU WIRKLICH AUFHÖREN?";

            yes.text = "JA";
            no.text = "NEIN";
        }
        #endregion

        #region Chinese

        // This is the last check and there is no else, so an unknown code such as "Spa" changes
        // nothing.
        if (PlayerPrefs.GetString("Lang") == "Chi")
        {
            playText.text = "玩";
            rateText.text = "評價我們";
            moreText.text = "更多遊戲";
            shareText.text = "分享遊戲";
            removeAdText.text = "移除廣告";
            quitText.text = "放棄";

            really.text = "你真的想要退出嗎？";

            yes.text = "是";
            no.text = "沒有";
        }

        #endregion

	}
}
