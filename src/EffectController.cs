/*
 * Manages pooled firework effects, a single candle effect object, and a camera that frames the
 * fireworks. Its methods are private and are reached by name through SendMessage, as
 * EventSenkoHanabiBoard does with DispSenkoHanabi and DispHanabi. DispHanabi does nothing until
 * event SHIKAKE15 is on. After that, if DOOR is on, it starts a looping red, blue, yellow, green
 * cycle that Update drives; otherwise it fires a single volley. DeleteHanabi is the shared reset:
 * it moves the camera out, clears the cycle flags, and despawns every object tagged Fireworks.
 */
using UnityEngine;

public class EffectController : MonoBehaviour
{
	/// <summary>
	/// Moved between fixed local positions: x 10 while DispSenkoHanabi's effect plays, x 0 when
	/// framed out, and x 27.4 or x 32.2 for the two alternate views.
	/// </summary>
	public GameObject		m_HanabiCameraObj;

	public GameObject		m_CandleEffectPrefab;

	/// <summary>
	/// A single instance, created only when InitCandleEffect is called. It is shown and hidden by
	/// moving it, not by activating or deactivating it.
	/// </summary>
	GameObject				m_CandleEffectObj;

	/// <summary>
	/// Seconds since the last volley. Each colour stage fires once this reaches 5, then resets it
	/// to 0.
	/// </summary>
	float					m_Timer;
	/// <summary>
	/// At most one of these four flags is true at a time. Each stage clears its own flag and sets
	/// the next one, and green hands back to red, so the cycle loops until DeleteHanabi clears them
	/// all.
	/// </summary>
	bool					m_OnRed;
	bool					m_OnBlue;
	bool					m_OnYellow;
	bool					m_OnGreen;

	void Update ()
	{
		// The timer keeps running even when no stage is active, which is why DispHanabi presets it
		// before starting the cycle.
		m_Timer += Time.deltaTime;

		// The checks run in order within one frame. Because a firing stage resets the timer to 0,
		// the next stage cannot also fire in that same frame.
		if (m_OnRed && m_Timer >= 5.0f) {
			Transform tObj1 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Red"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj1, new Vector3(8.8f, 10.7f, 0.0f), Quaternion.identity);

			Transform tObj2 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Red"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj2, new Vector3(11.2f, 11.0f, 0.0f), Quaternion.identity);

			Transform tObj3 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Red"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj3, new Vector3(30.1f, 10.4f, 0.0f), Quaternion.identity);

			Transform tObj4 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Red"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj4, new Vector3(29.6f, 10.3f, 0.0f), Quaternion.identity);

			// Example: DispHanabi sets the timer to 4, so red fires about 1 second later, and each
			// following colour fires 5 seconds after the previous one.
			m_Timer = 0.0f;
			m_OnRed = false;
			m_OnBlue = true;
		}

		if (m_OnBlue && m_Timer >= 5.0f) {
			Transform tObj1 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Blue"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj1, new Vector3(8.7f, 11.0f, 0.0f), Quaternion.identity);

			Transform tObj2 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Blue"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj2, new Vector3(10.0f, 12.0f, 0.0f), Quaternion.identity);

			Transform tObj3 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Blue"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj3, new Vector3(11.3f, 10.5f, 0.0f), Quaternion.identity);

			Transform tObj4 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Blue"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj4, new Vector3(29.9f, 10.5f, 0.0f), Quaternion.identity);

			Transform tObj5 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Blue"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj5, new Vector3(29.6f, 10.3f, 0.0f), Quaternion.identity);

			Transform tObj6 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Blue"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj6, new Vector3(30.1f, 10.2f, 0.0f), Quaternion.identity);

			m_Timer = 0.0f;
			m_OnBlue = false;
			m_OnYellow = true;
		}

		if (m_OnYellow && m_Timer >= 5.0f) {
			Transform tObj1 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Yellow"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj1, new Vector3(10.0f, 10.5f, 0.0f), Quaternion.identity);

			Transform tObj2 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Yellow"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj2, new Vector3(30.0f, 10.2f, 0.0f), Quaternion.identity);

			m_Timer = 0.0f;
			m_OnYellow = false;
			m_OnGreen = true;
		}

		if (m_OnGreen && m_Timer >= 5.0f) {
			Transform tObj1 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj1, new Vector3(8.7f, 12.0f, 0.0f), Quaternion.identity);

			Transform tObj2 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj2, new Vector3(9.5f, 10.5f, 0.0f), Quaternion.identity);

			Transform tObj3 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj3, new Vector3(10.6f, 12.5f, 0.0f), Quaternion.identity);

			Transform tObj4 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj4, new Vector3(11.4f, 11.2f, 0.0f), Quaternion.identity);

			Transform tObj5 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj5, new Vector3(29.9f, 10.7f, 0.0f), Quaternion.identity);

			Transform tObj6 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj6, new Vector3(29.6f, 10.5f, 0.0f), Quaternion.identity);

			Transform tObj7 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj7, new Vector3(29.8f, 10.2f, 0.0f), Quaternion.identity);

			Transform tObj8 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Green"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj8, new Vector3(30.1f, 10.4f, 0.0f), Quaternion.identity);

			m_Timer = 0.0f;
			m_OnGreen = false;
			m_OnRed = true;
		}
	}

	void InitCandleEffect ()
	{
		// This guard stops repeated calls from creating extra copies. The new copy starts parked
		// at (10, -20), the same spot FrameOutCandleEffect moves it back to.
		if (m_CandleEffectObj == null) {
			m_CandleEffectObj = Instantiate (m_CandleEffectPrefab, new Vector3 (10.0f, -20.0f, 0.0f), Quaternion.identity);
		}
	}

	void FrameInCandleEffect ()
	{
		// Does nothing before InitCandleEffect has run.
		if (m_CandleEffectObj != null) {
			m_CandleEffectObj.transform.localPosition = new Vector3 (-5.55f, -6.3f, 0.0f);
		}
	}

	void FrameOutCandleEffect ()
	{
		if (m_CandleEffectObj != null) {
			m_CandleEffectObj.transform.localPosition = new Vector3 (10.0f, -20.0f, 0.0f);
		}
	}

	void DeleteCandleEffect ()
	{
		if (m_CandleEffectObj != null) {
			// The field is not cleared. Once the object is destroyed, Unity's null comparison
			// treats it as null, so a later InitCandleEffect creates a fresh copy.
			Destroy (m_CandleEffectObj);
		}
	}

	void DispHanabi ()
	{
		// Until SHIKAKE15 is on, this returns before DeleteHanabi, so any current effects are left
		// untouched.
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF) {
			return;
		}

		// Clears earlier fireworks and frames the camera out before either show starts.
		DeleteHanabi ();

		// Once DOOR is on, the looping cycle starts with red. Otherwise, three rocket effects are
		// spawned at (10, 11) and three small effects at (30, 10), once.
		if (ApplicationController.eventInfo [Const.Event.DOOR] == Const.EventInfo.ON) {
			m_Timer = 4.0f;
			m_OnRed = true;
			m_OnBlue = false;
			m_OnYellow = false;
			m_OnGreen = false;
		}else{
			Transform tObj1 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Rocket_BlueRain"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj1, new Vector3(10.0f, 11.0f, 0.0f), Quaternion.identity);

			Transform tObj2 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Rocket_Lingering_Flashes"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj2, new Vector3(10.0f, 11.0f, 0.0f), Quaternion.identity);

			Transform tObj3 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_FireWorks_Rocket_PinkSnapCrackle"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj3, new Vector3(10.0f, 11.0f, 0.0f), Quaternion.identity);

			Transform tObj4 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_BlueRain"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj4, new Vector3(30.0f, 10.0f, 0.0f), Quaternion.identity);

			Transform tObj5 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_Lingering_Flashes"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj5, new Vector3(30.0f, 10.0f, 0.0f), Quaternion.identity);

			Transform tObj6 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_Small_FireWorks_PinkSnapCrackle"];
			PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj6, new Vector3(30.0f, 10.0f, 0.0f), Quaternion.identity);
		}
	}

	void DeleteHanabi ()
	{
		FrameOutHanabiCamera ();

		m_OnRed = false;
		m_OnBlue = false;
		m_OnYellow = false;
		m_OnGreen = false;

		// Despawns by tag, so every active object tagged Fireworks goes back to the pool,
		// whichever method spawned it.
		GameObject[] objFireworks = GameObject.FindGameObjectsWithTag ("Fireworks");
		for (int i = 0; i < objFireworks.Length; i++) {
			PathologicalGames.PoolManager.Pools ["Fireworks"].Despawn(objFireworks[i].transform);
		}
	}

	void DispSenkoHanabi ()
	{
		// Resetting first means no colour cycle or earlier effect overlaps. The camera then moves
		// to x 10 to frame the effect spawned at (10, 12.6).
		DeleteHanabi ();

		FrameInHanabiCamera ();

		Transform tObj1 = PathologicalGames.PoolManager.Pools ["Fireworks"].prefabs ["Eff_SenkoHanabi"];
		PathologicalGames.PoolManager.Pools ["Fireworks"].Spawn(tObj1, new Vector3(10.0f, 12.6f, 0.0f), Quaternion.identity);
	}

	void FrameInHanabiCamera ()
	{
		m_HanabiCameraObj.transform.localPosition = new Vector3 (10.0f, 12.0f, -10.0f);
	}

	void FrameOutHanabiCamera ()
	{
		m_HanabiCameraObj.transform.localPosition = new Vector3 (0.0f, 12.0f, -10.0f);
	}

	void FrameInHanabiCamera100 ()
	{
		// Both alternate framings are ignored until SHIKAKE15 is on, using the same guard as
		// DispHanabi.
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF) {
			return;
		}

		m_HanabiCameraObj.transform.localPosition = new Vector3 (27.4f, 10.0f, -10.0f);
	}

	void FrameInHanabiCamera200 ()
	{
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF) {
			return;
		}

		m_HanabiCameraObj.transform.localPosition = new Vector3 (32.2f, 9.4f, -10.0f);
	}
}
