using UnityEngine;
using UnityEngine.EventSystems;

namespace AutoLocalization
{
    /// <summary>
    /// An interface that is required for localized localized text
    /// be updateable. Primarily this involves layout.
    /// </summary>
    public interface LocalizerInterface : IEventSystemHandler
	{
		/// <summary>
		/// Extending IEventSystemHandler lets ExecuteEvents dispatch UpdateUI to any component that
		/// implements this interface.
		/// </summary>
		void UpdateUI();
	}
}
