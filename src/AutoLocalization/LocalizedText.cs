/*
 * Puts its key's text, in the current language, into its Text component each time it is enabled
 * and each time ChangeLanguage reaches it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AutoLocalization
{
	/// <summary>
	/// Text を今の言語で表示する
	/// </summary>
	public class LocalizedText : MonoBehaviour, LocalizerInterface
	{
		public LocalizedTextKey m_Key;
		public Text m_Text;

		// 表示されるたびに今の言語にする (非表示の間の言語変更も反映)
		void OnEnable()
		{
			UpdateUI();
		}

		public void UpdateUI()
		{
			m_Text.text = LocalizationData.Entity.GetText(m_Key);
		}
	}
}
