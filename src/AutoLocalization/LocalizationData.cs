/*
 * Loads a tab-separated table of localized texts once, when the shared instance is first used, and
 * answers text lookups for the chosen language. Each key maps to its whole row, and a lookup
 * indexes that row with the language's integer value. If the row or the cell is missing, the
 * lookup falls back to the key's own name. Changing the language asks every behaviour that
 * FindObjectsOfType returns and that implements LocalizerInterface to refresh itself.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AutoLocalization
{
	/// <summary>
	/// 言語ごとのテキスト (StreamingAssets/Localization.tsv)
	/// </summary>
	public class LocalizationData
	{
		private static LocalizationData m_Entity;

		public static LocalizationData Entity
		{
			get
			{
				if (m_Entity == null)
				{
					m_Entity = new LocalizationData();
				}
				return m_Entity;
			}
		}

		// キー → 行 (0列目はキー名、1列目から AvailableLanguage の順)
		private Dictionary<LocalizedTextKey, string[]> m_Table = new Dictionary<LocalizedTextKey, string[]>();

		public AvailableLanguage CurrentLanguage { get; private set; }

		private LocalizationData()
		{
			CurrentLanguage = AvailableLanguage.English;

			string path = System.IO.Path.Combine(Application.streamingAssetsPath, "Localization.tsv");
			// Without the file the table stays empty, so every GetText returns the key's name.
			if (!System.IO.File.Exists(path))
			{
				Debug.LogError("Localization file not found: " + path);
				return;
			}

			string[] lines = System.IO.File.ReadAllLines(path);
			// Starts at 1 to skip the header line. A row whose first cell names no key is dropped,
			// and a later row with the same key replaces the earlier one.
			for (int i = 1; i < lines.Length; i++)
			{
				string[] cells = lines[i].Split('\t');
				LocalizedTextKey key;
				if (System.Enum.TryParse(cells[0], out key))
				{
					m_Table[key] = cells;
				}
			}
		}

		public void ChangeLanguage(AvailableLanguage _language)
		{
			CurrentLanguage = _language;

			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
			{
				if (behaviour is LocalizerInterface)
				{
					((LocalizerInterface)behaviour).UpdateUI();
				}
			}
		}

		public string GetText(LocalizedTextKey _key)
		{
			string[] cells;
			// The enum's integer value is used directly as the cell index, so a row with fewer
			// cells than that falls back to the key name.
			int column = (int)CurrentLanguage;
			if (m_Table.TryGetValue(_key, out cells) && column < cells.Length)
			{
				return cells[column];
			}
			return _key.ToString();
		}
	}
}
