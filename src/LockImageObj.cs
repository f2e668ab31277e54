/*
 * Shows the lock image in its locked sprite at start; UnlockKey swaps to the unlocked sprite and
 * requests the unlock sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class LockImageObj : MonoBehaviour
{
    public Image m_LockImage;
    public Sprite m_LockSprite;
    public Sprite m_UnLockSprite;

	private void Start()
    {
        m_LockImage.sprite = m_LockSprite;
	}

    private void UnlockKey()
    {
        m_LockImage.sprite = m_UnLockSprite;
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
    }
}
