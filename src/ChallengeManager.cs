/*
 * Drives the challenge-mode lobby: on start it clears the challenge flag, shows the best score and
 * zeroes the saved progress keys, and its button handlers open or close info panels.
 * startChallenge runs a chain of gates (hearts, character ownership, cleared stages, installed
 * asset bundles) and starts corStartChallenge only when all of them pass. corStartChallenge checks
 * connectivity, compares bundle versions from the server, spends hearts and loads the first scene.
 * The InternetConnection field carries the result of checkInternetConnectionCo back to
 * corStartChallenge, so that check must be awaited before the field is read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.IO;

public class ChallengeManager : MonoBehaviour
  {
    public GameObject NoSansoView, LoadingScreen;
    public Text BestScore;
    public GameObject Stage1NotClear, SorryLeaderBoardView,CantPlayTempChar;

    private bool InternetConnection = false;
    // Use this for initialization
    void Start ()
    {
        // Cleared here so returning to the lobby ends challenge mode; corStartChallenge sets it
        // true again just before the scene load.
        InsNonGameData.Ins.aIsChallengeMode = false;
        BestScore.text = InsNonGameData.Ins.aChallengePoint.ToString();
        
        PlayerPrefs.SetInt("AllProgress", 0);
        PlayerPrefs.SetInt("AllCoin", 0);
        PlayerPrefs.SetInt("AllCrown", 0);
        PlayerPrefs.SetInt("AllStagePoint", 0);

        // The loop starts at 1, so for a StageInformList of 5 entries it zeroes the keys suffixed
        // 1 to 4.
        for (int i = 1; i < InsDonDestroy.Ins.StageInformList.Count; i++)
        {
            PlayerPrefs.SetInt("ClearPoint" + (i).ToString(), 0);
            PlayerPrefs.SetInt("StageProgress" + (i).ToString(), 0);
            PlayerPrefs.SetInt("StageCoin" + (i).ToString(), 0);
            PlayerPrefs.SetInt("StageCrown" + (i).ToString(), 0);
        }
    }

    public void ShowLeaderBoard()
    {
        // Without an authenticated local user the call returns without showing anything or opening
        // any panel.
        if (!Social.localUser.authenticated)
        {
          
            return;
        }
        Social.ShowLeaderboardUI();
    }

    public void stage1NotClearViewClose()
    {
        Stage1NotClear.SetActive(false);
    }
    public void sorryLeaderBoardViewClose()
    {
        SorryLeaderBoardView.SetActive(false);
    }
    public void startChallenge()
    {
         // The -3 is the same amount corStartChallenge later passes to changeHeart; infinite
         // hearts skip this check.
         if (!InsCommon.Ins.checkHeartEA(-3) && !InsNonGameData.Ins.aIsInfiniteHeart)
         {
             NoSansoView.SetActive(true);
         }
         else
         {
            if (!InsCommon.Ins.checkPurchasedCharacter(InsCommon.Ins.aSelectedCharacterIndex))
            {
                CantPlayTempChar.SetActive(true);
            }
            else
            {
                // Stages 0, 1 and 6 must each be cleared on either the easy or the normal check;
                // the first that isn't opens the same Stage1NotClear panel.
                if (!InsNonGameData.Ins.getEasyStageClear(0) && !InsCommon.Ins.getEachStageIsClear(0))
                {
                    Stage1NotClear.SetActive(true);
                }
                else if (!InsNonGameData.Ins.getEasyStageClear(1) && !InsCommon.Ins.getEachStageIsClear(1))
                {
                    Stage1NotClear.SetActive(true);
                }
                else if (!InsNonGameData.Ins.getEasyStageClear(6) && !InsCommon.Ins.getEachStageIsClear(6))
                {
                    Stage1NotClear.SetActive(true);
                }
                else if (!InsDonDestroy.Ins.isExistAllChallengeAssetbundle())
                {
                    InsDonDestroy.Ins.openNeedUpdateset();
                }
                else
                {
                    // Started by name, so renaming corStartChallenge would leave this call with
                    // nothing to run.
                    StartCoroutine("corStartChallenge");
                }
            }
        }
    }

    IEnumerator corStartChallenge()
    {
        yield return StartCoroutine(checkInternetConnectionCo());

        // Online, a server bundle mismatch stops the start, and a match records MadrunnerVersion
        // as the highest seen. Offline, play is allowed only if that stored value already reaches
        // the current MadrunnerVersion: stored 3 with current 4 shows the no-connection panel
        // instead.
        if (InternetConnection)
        {
            yield return StartCoroutine(loadAssetbundleVersionFromWeb());

            if (!InsDonDestroy.Ins.IsSameVersionAllChallengeAssetbundle())
            {
                    InsDonDestroy.Ins.openNeedUpdateset();
                    yield break;
            }
            else
            {
                if (PlayerPrefs.GetInt("MadRunnerVersion_", 0) < InsDonDestroy.Ins.MadrunnerVersion)
                    PlayerPrefs.SetInt("MadRunnerVersion_", InsDonDestroy.Ins.MadrunnerVersion);

            }

        }
        else
        {
            if (PlayerPrefs.GetInt("MadRunnerVersion_", 0) < InsDonDestroy.Ins.MadrunnerVersion)
            {

                if (GameObject.Find("NoInternetConnection") != null)
                {
                    GameObject.Find("NoInternetConnection").transform.GetChild(0).gameObject.SetActive(true);
                }

                yield break;
            }
        }



        // Set only after every check passes; the challenge scene reads it in Start to pick its
        // layout.
        InsNonGameData.Ins.aIsChallengeMode = true;

        if (GameObject.Find("Main_BUTTON") != null)
            GameObject.Find("Main_BUTTON").SetActive(false);
        // Hearts are spent only here, after the version gates, so a blocked start costs nothing.
        InsCommon.Ins.changeHeart(-3);
        
       
        if (InsCommon.Ins.isBeepSoundFunc)
            AudioController.Play("ButtonMain");
        AudioController.StopMusic();

        InsCommon.Ins.changeSelectedStageIndex(0);
        InsDonDestroy.Ins.aStageLevel = 2;
        InsDonDestroy.Ins.aSelectedStepIndex = 1;

        LoadingScreen.SetActive(true);

        GameObject.Find("TipManager").GetComponent<TipManager>().setRandomTip();
        string temptip = GameObject.Find("TipManager").GetComponent<TipManager>().getTip();

        // Children 4 and 5 of the loading screen's first child both receive the same tip and the
        // same font.
        LoadingScreen.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.transform.GetComponent<Text>().text= temptip;
        LoadingScreen.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.transform.GetComponent<Text>().text = temptip;

        if (InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.Korean && InsDonDestroy.Ins.SystemLanguage_ != SystemLanguage.English)
        {
            LoadingScreen.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.transform.GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
            LoadingScreen.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.transform.GetComponent<Text>().font = InsDonDestroy.Ins.NormalFont;
        }
        else
        {
            LoadingScreen.transform.GetChild(0).gameObject.transform.GetChild(4).gameObject.transform.GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
            LoadingScreen.transform.GetChild(0).gameObject.transform.GetChild(5).gameObject.transform.GetComponent<Text>().font = InsDonDestroy.Ins.KoreanFont;
        }

        // The one-second wait leaves the loading screen and tip on screen before LoadScene
        // replaces the scene.
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(InsDonDestroy.Ins.SceneNames_OrderbyIndex[0]);
    }
    IEnumerator checkInternetConnectionCo()
    {
        WWW www = new WWW("http://google.com");

        yield return www;

        // Any request error, including an unreachable host, counts as offline; otherwise the
        // connection is taken as available.
        if (www.error != null)
        {
            InternetConnection = false;
        }
        else
        {
            InternetConnection = true;
        }
    }

    /// <summary>
    /// The server file is parsed as comma-separated name/version pairs: "a/3,b/5" gives
    /// ServerBundleDictionary {a: 3, b: 5} and BundleNameList [a, b].
    /// </summary>
    IEnumerator loadAssetbundleVersionFromWeb()
    {
        WWW request = new WWW(Path.Combine(InsDonDestroy.Ins.TargetServerURI, "AssetbundleVersionsText.txt"));
        yield return request;
        // On a failed request both collections keep their earlier contents.
        if (request.error != null)
        {
            Debug.Log("!!!!!!!!!!Error URL invalid!!!!!!!!!!");
        }
        else
        {
            string[] s1 = request.text.Split(',');
            InsDonDestroy.Ins.BundleNameList.Clear();
            InsDonDestroy.Ins.ServerBundleDictionary.Clear();

            foreach (var a in s1)
            {
                var s2 = a.Split('/');

                // Dictionary.Add throws on a repeated name, int.Parse on a non-integer version,
                // and s2[1] on an entry without a slash.
                InsDonDestroy.Ins.ServerBundleDictionary.Add(s2[0], int.Parse(s2[1]));
                InsDonDestroy.Ins.BundleNameList.Add(s2[0]);
            }

            Debug.Log(InsDonDestroy.Ins.ServerBundleDictionary.Count + "ServerBundleDictionaryCount");
        }
    }
    }
