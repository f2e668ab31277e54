using UnityEngine;

/// <summary>
/// Start has an empty body, so this component does no work of its own.
/// </summary>
public class TitleObj : MonoBehaviour {


	/// <summary>
	/// 初期化
	/// </summary>
	void Start () {
	
	}
	
}
