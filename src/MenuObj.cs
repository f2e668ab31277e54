/*
 * Holds menu-bar object references; its OnEnable handler is empty.
 */
using UnityEngine;

public class MenuObj : MonoBehaviour
{
    public GameObject m_BGObj;
    public GameObject m_MenuButtonObj;
    public GameObject m_MusicButtonObj;
    public GameObject m_HintButtonObj;

	private void OnEnable()
    {

	}
}
