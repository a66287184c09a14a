/*
 * Scene component that, on Awake, runs the base listener setup and then calls
 * NetController.showYourSelf; the retry handler loads LoginScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScene : GameStateListener
{
    [SerializeField]
    private Image m_ImgFill;
    [SerializeField]
    private Text m_TxtPercent;
    [SerializeField]
    private GameObject m_GoRetry;

    private bool onLoading;

    public void onRetryClick()
    {
        LoadScene("LoginScene");
    }
    protected override void Awake()
    {
        base.Awake();
        NetController.showYourSelf();
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
