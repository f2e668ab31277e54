/*
 * Gives T a lazily found scene instance: the first Instance access searches the scene, runs
 * InitIfNeeded once and caches the result. Awake logs an error for an extra T but does not destroy
 * it.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit where T : MonoBehaviourWithInit
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            // Unity's == treats a destroyed object as null, so a destroyed instance triggers a new
            // search.
            if (_instance == null)
            {
                // シーンから探す
                _instance = (T)FindObjectOfType(typeof(T));

                if (_instance == null)
                {
                    Debug.LogError(typeof(T) + " is nothing");
                }
                else
                {
                    _instance.InitIfNeeded();
                }
            }

            return _instance;
        }
    }

    protected sealed override void Awake()
    {
        if (this != Instance)
        {
            Debug.LogError(typeof(T) + " is duplicated");

            return;
        }
    }
}
