/*
 * Makes m_ImageObj visible on Start; HideButton and UnHideButton turn it off and on.
 */
using UnityEngine;
using DG.Tweening;

public class Screen500MoveButton : MonoBehaviour
{
    public GameObject m_ImageObj;

    void Start()
    {
        m_ImageObj.SetActive(true);
    }

    void HideButton()
    {
        m_ImageObj.SetActive(false);
    }

    void UnHideButton()
    {
        m_ImageObj.SetActive(true);
    }
}
