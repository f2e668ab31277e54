// Stand-in for Unity's AudioMixer (UnityEngine.Audio): it holds the exposed parameters that are set.
using System.Collections.Generic;

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		readonly Dictionary<string, float> m_Values = new Dictionary<string, float>();

		public AudioMixer(string name) { this.name = name; }

		public bool SetFloat(string name, float value)
		{
			m_Values[name] = value;
			return true;
		}

		public bool ClearFloat(string name) { return m_Values.Remove(name); }

		public bool GetFloat(string name, out float value) { return m_Values.TryGetValue(name, out value); }
	}
}
