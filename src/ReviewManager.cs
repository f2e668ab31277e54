/*
 * Scene singleton reached through ReviewManager.Instance. RequestReview opens a store page with
 * Application.OpenURL, building the URL by appending _androidID to a fixed prefix.
 */
using UnityEngine;

public class ReviewManager : SingletonMonoBehaviour<ReviewManager>
{
    private bool _canReviewInApp;
    [SerializeField, Header("-----各OSのID-----")]
    private int _iosID = 0;
    [SerializeField]
    private string _androidID = "com.example.app";

    public bool CanReviewInApp
    {
        get { return _canReviewInApp; }
    }

    protected override void Init()
    {
        base.Init();
    }

    /// <summary>
    /// レビューをリクエストする
    /// </summary>
	public void RequestReview()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + _androidID);
    }
}
