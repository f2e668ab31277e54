/*
 * Base component that runs the overridable Init at most once per instance, on the first
 * InitIfNeeded call; later calls return at once.
 */
using UnityEngine;

public class MonoBehaviourWithInit : MonoBehaviour
{
    bool _isInitialized = false;

    public void InitIfNeeded()
    {
        if (_isInitialized)
        {
            return;
        }

        Init();
        _isInitialized = true;
    }

    #region virtual method

    protected virtual void Init()
    {
    }

    protected virtual void Awake()
    {
    }

    #endregion
}
