/*
 * Shows a copy of the answer prefab chosen by ApplicationController.hintNo (0 to 28) under this
 * board; closing plays the tap sound, punches the close image, then destroys the board.
 */
using UnityEngine;
using DG.Tweening;

public class AnswerBoard : MonoBehaviour
{
	public	GameObject[] m_AnswerPrefab = new GameObject[29];
	public	GameObject m_BGObj;
	public	GameObject m_CloseImageObj;

	void Start()
	{
		// 開いていたヒントの答えを表示する
		GameObject answerObj = Instantiate(m_AnswerPrefab[ApplicationController.hintNo]);
		answerObj.transform.SetParent(gameObject.transform, false);
		answerObj.transform.localPosition = new Vector3(0.0f, 50.0f, 0.0f);
	}

	public void OnCloseButton()
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(() =>
		{
			Destroy(gameObject);
		});
	}
}
