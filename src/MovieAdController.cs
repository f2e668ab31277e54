/*
 * Bridges the game and the Adfurikun reward and interstitial movie ad utilities. On its first
 * Update it registers its own GameObject with both utilities as the receiver of their callbacks.
 * The Show methods take the banners down, record which reward is wanted, and start playback. The
 * utilities then report progress through MovieRewardCallback or MovieInterstitialCallback. Those
 * callbacks show the hint or answer board on a finished reward, and otherwise restore portrait
 * orientation, music and banners. All cross-object work goes through SendMessage to objects found
 * by tag or name.
 */
using UnityEngine;
using System.Collections;

public class MovieAdController : MonoBehaviour
{
    /// <summary>
    /// Set by ShowMovieAds or ShowMovieAdsForAnswer just before playback and read only when the
    /// reward FINISH status arrives; its default 0 equals SHOW_HINT.
    /// </summary>
    int m_PlayMovieType;
    const int SHOW_HINT = 0;
    const int SHOW_ANSWER = 1;

    bool onLoad;
    float refreshTimer;
    bool initialized;

    void Update()
    {
        // Registration runs once, on the first frame. Both utility objects must already exist
        // under those exact names, or GetComponent is called on a null result and throws.
        if (!initialized)
        {
            initialized = true;

            AdfurikunMovieRewardUtility mr = GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<AdfurikunMovieRewardUtility>();
            AdfurikunMovieInterstitialUtility mi = GameObject.Find("AdfurikunMovieInterstitialUtility").GetComponent<AdfurikunMovieInterstitialUtility>();
            mr.setMovieRewardSrcObject(this.gameObject);
            mi.setMovieInterstitialSrcObject(this.gameObject);
        }

        // sceneState starts at MAIN, the first enum member. From QUIT_WAIT it advances one step
        // per frame through QUIT to END, where it stays.
        switch (sceneState)
        {
            case SCENE_STATE.MAIN:

                break;

            case SCENE_STATE.QUIT_WAIT:
                sceneState = SCENE_STATE.QUIT;
                break;

            case SCENE_STATE.QUIT:
                sceneState = SCENE_STATE.END;
                break;

            case SCENE_STATE.END:

                break;

            default:
                break;
        }

        // refreshTimer grows only while onLoad is true and clears onLoad once 60 seconds have
        // accumulated in total.
        if (onLoad)
        {
            refreshTimer += Time.deltaTime;

            if (refreshTimer >= 60.0f)
            {
                onLoad = false;
            }
        }
    }

    void ShowMovieAds()
    {
        // Banners come down here and are put back by DispAdBanner when a callback reports ERROR or
        // CLOSE.
        DeleteAdBanner();

        // Must be set before playMovieReward, because the FINISH callback decides the board from
        // it.
        m_PlayMovieType = SHOW_HINT;

        AdfurikunMovieRewardUtility mr = GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<AdfurikunMovieRewardUtility>();
        mr.playMovieReward();
    }

    void ShowMovieAdsForAnswer()
    {
        DeleteAdBanner();

        m_PlayMovieType = SHOW_ANSWER;

        AdfurikunMovieRewardUtility mr = GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<AdfurikunMovieRewardUtility>();
        mr.playMovieReward();
    }

    /// <summary>
    /// Leaves m_PlayMovieType untouched; the interstitial callback never reads it.
    /// </summary>
    void ShowMovieInterstitialAds()
    {
        DeleteAdBanner();

        AdfurikunMovieInterstitialUtility mi = GameObject.Find("AdfurikunMovieInterstitialUtility").GetComponent<AdfurikunMovieInterstitialUtility>();
        mi.playMovieInterstitial();
    }

    void DeleteAdBanner()
    {
        GameObject.FindWithTag("AdController").SendMessage("DestroyAdmobBanner");
        GameObject.FindWithTag("AdController").SendMessage("HideAdfuriBanner");
    }

    void DispAdBanner()
    {
        GameObject.FindWithTag("AdController").SendMessage("RequestBanner");
        GameObject.FindWithTag("AdController").SendMessage("ShowAdfuriBanner");
    }

    /// <summary>
    /// In development builds this returns at once, so neither utility's resources are disposed.
    /// </summary>
    void DisposeResourceAds()
    {
        if(Debug.isDebugBuild)
        {
            return;
        }

        AdfurikunMovieRewardUtility mr = GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<AdfurikunMovieRewardUtility>();
        AdfurikunMovieInterstitialUtility mi = GameObject.Find("AdfurikunMovieInterstitialUtility").GetComponent<AdfurikunMovieInterstitialUtility>();
        mr.disposeResource();
        mi.disposeResource();
    }

    /// <summary>
    /// Called from both callbacks so the screen is back in portrait after a movie closes or fails.
    /// </summary>
    void CheckScreenOrientation()
    {
        Screen.orientation = ScreenOrientation.Portrait;
    }

    // ADF 動画リワード再生完了コールバック
    void MovieRewardCallback(ArrayList vars)
    {
        // vars[0] must hold a boxed int, or the unboxing cast throws. Values outside the enum fall
        // to default and are ignored.
        int statusInt = (int)vars[0];
        AdfurikunMovieRewardUtility.ADF_MovieStatus status = (AdfurikunMovieRewardUtility.ADF_MovieStatus)statusInt;

        switch (status)
        {
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.PREPARE_SUCCESS:
                Debug.Log("*** 準備完了 ***");
                break;

            // START stops the game music; only ERROR and CLOSE start it again.
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.START:
                Debug.Log("*** 再生開始 ***");
                GameObject.FindWithTag("GameController").SendMessage("StopMusic");
                break;

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.FINISH:
                Debug.Log("*** 再生完了 ***");

                // FINISH only grants the reward, for example DispAnswerBoard after
                // ShowMovieAdsForAnswer set type 1. Orientation, music and banners wait for CLOSE.
                if (m_PlayMovieType == SHOW_HINT)
                {
                    GameObject.FindWithTag("UIController").SendMessage("DispHintBoard");
                }
                else if (m_PlayMovieType == SHOW_ANSWER)
                {
                    GameObject.FindWithTag("UIController").SendMessage("DispAnswerBoard");
                }
                break;

            // ERROR shows the error board, then runs the same restore steps as CLOSE.
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.ERROR:
                Debug.Log("*** 再生失敗 ***");
                GameObject.FindWithTag("UIController").SendMessage("DispErrorAdsBoard");
                CheckScreenOrientation();
                GameObject.FindWithTag("GameController").SendMessage("PlayMusic");
                DispAdBanner();
                break;

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.CLOSE:
                Debug.Log("*** 動画を閉じた ***");
                CheckScreenOrientation();
                GameObject.FindWithTag("GameController").SendMessage("PlayMusic");
                DispAdBanner();
                break;
            default:
                break;
        }
    }

    // ADF 動画インタースティシャル再生完了コールバック
    void MovieInterstitialCallback(ArrayList vars)
    {
        int statusInt = (int)vars[0];
        AdfurikunMovieInterstitialUtility.ADF_MovieStatus status = (AdfurikunMovieInterstitialUtility.ADF_MovieStatus)statusInt;

        // Only ERROR and CLOSE act here, restoring orientation and banners. Music is not touched
        // because this path never stopped it.
        switch (status)
        {
            case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.PREPARE_SUCCESS:
                break;

            case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.START:
                break;

            case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.FINISH:
                break;

            case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.ERROR:
                CheckScreenOrientation();
                DispAdBanner();
                break;

            case AdfurikunMovieInterstitialUtility.ADF_MovieStatus.CLOSE:
                CheckScreenOrientation();
                DispAdBanner();
                break;

            default:
                break;
        }
    }

    enum SCENE_STATE
    {
        MAIN,
        QUIT_WAIT,
        QUIT,
        END
    }

    SCENE_STATE sceneState;
}
