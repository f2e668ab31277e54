/*
 * Runs the language picker board. It marks the active language with a checked sprite on one of
 * twelve buttons. Each button saves a new ApplicationController.language, refreshes this board and
 * tells every object tagged TitleLocalize to relocalize. All buttons except Arabic also switch the
 * AutoLocalization data to the matching language. The close button plays a punch animation and
 * then destroys the board, and m_OnButton blocks repeat taps.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LanguageBoard : MonoBehaviour
{
    public Image m_EnglishButtonImage;
    public Image m_JapaneseButtonImage;
    public Image m_CSButtonImage;
    public Image m_CTButtonImage;
    public Image m_SpanishButtonImage;
    public Image m_FrenchButtonImage;
    public Image m_GermanButtonImage;
    public Image m_RussianButtonImage;
    public Image m_PortugueseButtonImage;
    public Image m_ItalianButtonImage;
    public Image m_KoreanButtonImage;
    public Image m_ArabicButtonImage;

    public Sprite m_CheckedSprite;
    public Sprite m_UnCheckedSprite;
    
    public GameObject m_CloseImageObj;
    public GameObject m_TitleTextObj;
    public GameObject m_TitleARImageObj;
    public GameObject m_BGObj;

    /// <summary>
    /// Set by the first close tap and never cleared, since the board is destroyed when the
    /// animation ends.
    /// </summary>
    bool m_OnButton;
    
    private void Awake()
    {
        DispTitle();
    }

    /// <summary>
    /// Arabic swaps the text title for an image version; every other language shows the text.
    /// </summary>
    private void DispTitle()
    {
        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_TitleTextObj.SetActive(false);
            m_TitleARImageObj.SetActive(true);
        }
        else
        {
            m_TitleTextObj.SetActive(true);
            m_TitleARImageObj.SetActive(false);
        }
    }

    private void Start()
    {
        DispCheck();
    }

    /// <summary>
    /// Resets all twelve buttons, then checks exactly one. Any language value not matched below,
    /// including ENGLISH, falls through to the English button.
    /// </summary>
    private void DispCheck()
    {
        SetAllUnCheckedSprite();

        if (ApplicationController.language == Const.Language.JAPANESE)
        {
            m_JapaneseButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED)
        {
            m_CSButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.CHINESE_TRADITIONAL)
        {
            m_CTButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.SPANISH)
        {
            m_SpanishButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.FRENCH)
        {
            m_FrenchButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.GERMAN)
        {
            m_GermanButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.RUSSIAN)
        {
            m_RussianButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.PORTUGUESE)
        {
            m_PortugueseButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.ITALIAN)
        {
            m_ItalianButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.KOREAN)
        {
            m_KoreanButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_ArabicButtonImage.sprite = m_CheckedSprite;
        }
        else
        {
            m_EnglishButtonImage.sprite = m_CheckedSprite;
        }
    }

    /// <summary>
    /// Needed before one button is checked, so the previous choice does not stay checked.
    /// </summary>
    private void SetAllUnCheckedSprite()
    {
        m_EnglishButtonImage.sprite = m_UnCheckedSprite;
        m_JapaneseButtonImage.sprite = m_UnCheckedSprite;
        m_CSButtonImage.sprite = m_UnCheckedSprite;
        m_CTButtonImage.sprite = m_UnCheckedSprite;
        m_SpanishButtonImage.sprite = m_UnCheckedSprite;
        m_FrenchButtonImage.sprite = m_UnCheckedSprite;
        m_GermanButtonImage.sprite = m_UnCheckedSprite;
        m_RussianButtonImage.sprite = m_UnCheckedSprite;
        m_PortugueseButtonImage.sprite = m_UnCheckedSprite;
        m_ItalianButtonImage.sprite = m_UnCheckedSprite;
        m_KoreanButtonImage.sprite = m_UnCheckedSprite;
        m_ArabicButtonImage.sprite = m_UnCheckedSprite;
    }

    /// <summary>
    /// Each language button sets the game's own setting first, then the AutoLocalization language.
    /// </summary>
    public void OnEnglishButton()
    {
        ChangeLanguage(Const.Language.ENGLISH);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.English);
    }
    /// <summary>
    /// The language is stored and saved before SetLocalize is sent, so tagged objects read the new
    /// value. The board is refreshed in place rather than reopened.
    /// </summary>
    private void ChangeLanguage(int _language)
    {
        PlayTapSound();

        ApplicationController.language = _language;
        SaveLanguage();
        DispTitle();
        DispCheck();

        // Looked up again on every change, so only objects active in the scene at that moment are
        // updated.
        GameObject[] titleLocalizeObj = GameObject.FindGameObjectsWithTag("TitleLocalize");

        for (int i = 0; i < titleLocalizeObj.Length; i ++)
        {
            titleLocalizeObj[i].SendMessage("SetLocalize");
        }
    }

    /// <summary>
    /// Looks up the audio controller by tag on every tap and asks it for the system tap sound.
    /// </summary>
    private void PlayTapSound()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
    }

    public void OnJapaneseButton()
    {
        ChangeLanguage(Const.Language.JAPANESE);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.Japanese);
    }

    public void OnCSButton()
    {
        ChangeLanguage(Const.Language.CHINESE_SIMPLIFIED);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.ChineseSimplified);
    }

    public void OnCTButton()
    {
        ChangeLanguage(Const.Language.CHINESE_TRADITIONAL);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.ChineseTraditional);
    }

    public void OnSpanishButton()
    {
        ChangeLanguage(Const.Language.SPANISH);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.Spanish);
    }

    public void OnFrenchButton()
    {
        ChangeLanguage(Const.Language.FRENCH);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.French);
    }

    public void OnGermanButton()
    {
        ChangeLanguage(Const.Language.GERMAN);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.German);
    }

    public void OnRussianButton()
    {
        ChangeLanguage(Const.Language.RUSSIAN);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.Russian);
    }

    public void OnPortugueseButton()
    {
        ChangeLanguage(Const.Language.PORTUGUESE);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.Portuguese);
    }

    public void OnItalianButton()
    {
        ChangeLanguage(Const.Language.ITALIAN);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.Italian);
    }

    public void OnKoreanButton()
    {
        ChangeLanguage(Const.Language.KOREAN);
        AutoLocalization.LocalizationData.Entity.ChangeLanguage(
            AutoLocalization.AvailableLanguage.Korean);
    }

    /// <summary>
    /// Changes only ApplicationController.language; no AutoLocalization call is made here.
    /// </summary>
    public void OnArabicButton()
    {
        ChangeLanguage(Const.Language.ARABIC);
    }

    /// <summary>
    /// Persists the numeric language under the Language key and flushes with PlayerPrefs.Save, so
    /// the choice survives a restart.
    /// </summary>
    private void SaveLanguage()
    {
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, ApplicationController.language);
        PlayerPrefs.Save();
    }

	public void OnCloseButton()
    {
        // Ignores taps while the close animation plays, so the sound and Destroy happen only once.
        if (m_OnButton == true)
        {
            return;
        }

        PlayTapSound();

        m_OnButton = true;
        // Punches the close icon by 0.5 on each axis for 0.2 s, with one vibration and no
        // elasticity. The board is destroyed only when that tween completes.
        m_CloseImageObj.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete (() =>
            {
                Destroy(this.gameObject);
            }
        );
    }
}
