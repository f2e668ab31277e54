/*
 * Returns each spawned instance to the Fireworks pool after m_LifeTime seconds.
 */
using UnityEngine;
using PathologicalGames;

public class Fireworks : MonoBehaviour
{
    public float m_LifeTime;

    protected virtual void OnSpawned()
    {
        PoolManager.Pools["Fireworks"].Despawn(transform, m_LifeTime);
    }
}
