// Stand-in for PoolManager (PathologicalGames): named pools of prefabs; Spawn reuses a despawned
// instance or instantiates one, places and activates it and sends it OnSpawned; Despawn puts it back.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool
	{
		public readonly Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
		readonly List<KeyValuePair<Transform, Transform>> m_Despawned = new List<KeyValuePair<Transform, Transform>>();
		readonly Dictionary<Transform, Transform> m_Spawned = new Dictionary<Transform, Transform>();
		internal readonly List<KeyValuePair<Transform, float>> m_Timers = new List<KeyValuePair<Transform, float>>();

		/// <summary>
		/// rot is ignored and pos is set as the local position, while PoolManager's Spawn sets the
		/// instance's world position and rotation.
		/// </summary>
		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			int i = m_Despawned.FindIndex(p => p.Key == prefab && p.Value != null);
			Transform inst;
			if (i >= 0)
			{
				inst = m_Despawned[i].Value;
				m_Despawned.RemoveAt(i);
			}
			else
			{
				inst = Object.Instantiate(prefab);
				inst.gameObject.SetActive(false);
			}
			m_Spawned[inst] = prefab;
			inst.localPosition = pos;
			inst.gameObject.SetActive(true);
			inst.gameObject.SendMessage("OnSpawned");
			return inst;
		}

		public void Despawn(Transform instance)
		{
			m_Timers.RemoveAll(p => p.Key == instance);
			if (!m_Spawned.TryGetValue(instance, out Transform prefab)) return;
			m_Spawned.Remove(instance);
			instance.gameObject.SetActive(false);
			m_Despawned.Add(new KeyValuePair<Transform, Transform>(prefab, instance));
		}

		public void Despawn(Transform instance, float seconds)
		{
			m_Timers.RemoveAll(p => p.Key == instance);
			m_Timers.Add(new KeyValuePair<Transform, float>(instance, seconds));
		}
	}

	public class SpawnPoolsDict : Dictionary<string, SpawnPool>
	{
		public SpawnPool Create(string poolName)
		{
			var pool = new SpawnPool();
			this[poolName] = pool;
			return pool;
		}
	}

	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();

		/// Called by the frame loop: delayed despawns fall due.
		internal static void Tick(float dt)
		{
			foreach (SpawnPool pool in Pools.Values)
			{
				foreach (KeyValuePair<Transform, float> timer in pool.m_Timers.ToList())
				{
					pool.m_Timers.Remove(timer);
					if (timer.Value - dt > 0.0001f) pool.m_Timers.Add(new KeyValuePair<Transform, float>(timer.Key, timer.Value - dt));
					else if (timer.Key != null) pool.Despawn(timer.Key);
				}
			}
		}
	}
}
