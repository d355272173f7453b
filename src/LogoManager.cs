/*
 * Loads build-index scene 1 in the background: startAsynchronousLoad runs a coroutine that holds
 * activation and stores progress in two fields, and Update copies them each frame into the bar
 * fill and both percentage texts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LogoManager : MonoBehaviour
{
    public Text LoadingProgress;
    public Text LoadingProgress_S;
    public Image progressBar;

    private int progressValue = 0;
    private float progressValuef = 0f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        progressBar.fillAmount = progressValuef;
        LoadingProgress_S.text = progressValue.ToString() + "%"; //스크링
        LoadingProgress.text = progressValue.ToString() + "%"; //로딩바
    }

    public void startAsynchronousLoad() 
    {
        StartCoroutine(AsynchronousLoad(1));
    }

    IEnumerator AsynchronousLoad(int _Scene)
    { //씬로딩

        yield return null;
        AsyncOperation ao = SceneManager.LoadSceneAsync(_Scene);
        ao.allowSceneActivation = false;
        while (!ao.isDone)
        {
            // While activation is held, progress stops at 0.9, so dividing by 0.9 rescales it to
            // 0–1; for example 0.45 becomes 0.5 and shows as 50%.
            float progress = Mathf.Clamp01(ao.progress / 0.9f);
            progressValuef = progress;
            progressValue = (int)(progress * 100f);
            // Until activation is allowed here, isDone stays false and the loop keeps running.
            if (ao.progress == 0.9f)
            {
                ao.allowSceneActivation = true;
            }
            yield return null;
        }
    }

}
