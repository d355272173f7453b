/*
 * Connects a Unity scene to an Android Bluetooth plugin class and keeps one copy of itself alive
 * across scene loads. Messages from the plugin arrive as JSON text in PluginCallback, which
 * branches on "type" and calls the next plugin step: usable, then permission, then enabled, then a
 * device list dialog with scanning, then connecting to the chosen address. Connection results
 * update the status text and image, mStatus, a "FaveConnectText_" label, the InsDonDestroy flag
 * and the "Controller" PlayerPrefs value, and "data" messages store X and Y for the read-only
 * properties. oneClick starts the chain while disconnected or disconnects while connected, and
 * chgeckStatus asks the plugin for a "status" reply.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CameraScript : MonoBehaviour {

    public static AndroidJavaClass myCls;
    public static AndroidJavaObject myObj;
    public static AndroidJavaObject myStaticObj;

    public static AndroidJavaClass pluginCls;

    /// <summary>
    /// These values are compared with the "connectresult" and "devicestatus" integers; FAILED has
    /// no initializer, so it is 0.
    /// </summary>
    public static int CONNECTION_RESULT_DISCONNECTED = 1;
    public static int CONNECTION_RESULT_CONNECTED = 2;
    public static int CONNECTION_RESULT_CONNECTING = 3;
    public static int CONNECTION_RESULT_FAILED;

    public static int DIALOG_RESULT_SELECTED = 1;
    /// <summary>
    /// Has no initializer, so a dialog result of 0 means canceled and 1 means selected; any other
    /// value only stops the scan.
    /// </summary>
    public static int DIALOG_RESULT_CANCELED;

    /// <summary>
    /// Must carry an Image component, because the callbacks read GetComponent&lt;Image&gt;() and
    /// set its sprite without a null check.
    /// </summary>
    public GameObject mStatusImage;


    public Text mCheckStautsText;
    public Text mStatusText;
    public Text mDataText;


    public Button mConnectionButton;

    public Sprite yellowImage;
    public Sprite greenImage;
    public Sprite redImage;

    /// <summary>
    /// Kept at the last received value until the next "data" message, and read through aDataaX and
    /// aDataaY.
    /// </summary>
    private float DataaX;
    private float DataaY;

    public float aDataaX {
        get { return DataaX; }
    }

    public float aDataaY {
        get { return DataaY; }
    }

    /// <summary>
    /// The text "null" marks that no device is selected; failure and disconnect reset it to this.
    /// </summary>
    string mSelectedAddress = "null";
    int isConnting = -1;
    /// <summary>
    /// Starts DISCONNECTED, so the first oneClick starts the permission check.
    /// </summary>
    int mStatus = CONNECTION_RESULT_DISCONNECTED;

    /// <summary>
    /// The copy kept across scene loads; a copy made when its scene is loaded again is removed.
    /// </summary>
    static CameraScript Ins;

    // Use this for initialization
    void Awake () {

        // A copy created by reloading the scene finds the surviving instance and removes itself.
        if (Ins != null && Ins != this)
        {
            Destroy(this.gameObject);
            // Returning here keeps the removed copy from creating the Java handles and calling
            // initResources a second time.
            return;
        }
        Ins = this;
        DontDestroyOnLoad(this.gameObject);

        myCls = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        myStaticObj = myCls.GetStatic<AndroidJavaObject>("currentActivity");
        pluginCls = new AndroidJavaClass("com.qra.bleplugin.BluetoothModuleMain");

        pluginCls.CallStatic("initResources");
        pluginCls.CallStatic("Log","init complete");
        AndroidJavaClass BlueTest = new AndroidJavaClass("com.qra.bleplugin2.MainActivity");
        myObj = myCls.GetStatic<AndroidJavaObject>("currentActivity");

    }

    public void PluginCallback(string msg)
    {
        pluginCls.CallStatic("Log","callback msg : " + msg);

        // The message must be a JSON object with a "type" text and a "data" member; the string
        // form of "data" is what gets compared with "true".
        var result_jsondata = LitJson.JsonMapper.ToObject(msg);

        var resultType = result_jsondata["type"].ToString();

        var data = result_jsondata["data"];
        var rawData = result_jsondata["data"].ToString();


        if (resultType.Equals("useable"))
        {
            // Each true answer moves to the next plugin call: useable calls checkPermission,
            // permission calls checkEnable, and enable shows the list dialog and starts scanning.
            if (rawData.Equals("true"))
            {
                pluginCls.CallStatic("checkPermission");
            }else
            {
                pluginCls.CallStatic("showMessageDialog","블루투수를 사용할 수 없는 기기입니다.");
            }
        }

        else if (resultType.Equals("permission"))
        {
            if (rawData.Equals("true"))
            {
                pluginCls.CallStatic("checkEnable");
            }else
            {
                pluginCls.CallStatic("requestPermission");
            }
        }
        else if (resultType.Equals("requestpermission"))
        {
            // A false answer to requestpermission does nothing, so the chain stops there until
            // oneClick runs again.
            if (rawData.Equals("true"))
            {
                pluginCls.CallStatic("checkEnable");
            }else
            {
            }
        }

        else if (resultType.Equals("enable"))
        {
            if(rawData.Equals("true"))
            {
                // The list dialog is opened before scanning starts, so each "device" message has a
                // dialog to add its address to.
                pluginCls.CallStatic("showListDialog");
                pluginCls.CallStatic("startScanDevice");
            }else
            {
                pluginCls.CallStatic("enableBluetooth");
            }
        }

        else if (resultType.Equals("device"))
        {
            pluginCls.CallStatic("Log","callback device's address : " + data["address"].ToString());
            pluginCls.CallStatic("addListDialogItem", data["address"].ToString());
        }

        else if (resultType.Equals("dialog"))
        {
            // Scanning stops for every dialog result, whether a device was selected or the dialog
            // was canceled.
            pluginCls.CallStatic("stopScanDevice");
            // int.Parse throws if "result" is not an integer, and the rest of the callback is then
            // skipped.
            int dialogResult = int.Parse( data["result"].ToString() );
            if (dialogResult == DIALOG_RESULT_SELECTED)
            {
                msg = "RESULT SELECTED";
                pluginCls.CallStatic("Log", "callback msg : " + msg);

                var address = data["address"].ToString();
                // The address is stored before connectDevice, so it is already set while the
                // connection is in progress.
                mSelectedAddress = address;

                msg = "call connectDeivce";
                pluginCls.CallStatic("Log", "callback msg : " + msg);

                pluginCls.CallStatic("connectDevice", address);
            }else if (dialogResult == DIALOG_RESULT_CANCELED)
            {
                msg = "dialog canceld";
                pluginCls.CallStatic("Log", "callback msg : " + msg);
            }
        }

        else if (resultType.Equals("connection"))
        {
            int connectionResult = int.Parse( data["connectresult"].ToString() );
            if (connectionResult == CONNECTION_RESULT_CONNECTED)
            {
                //successed
                msg = "connect success";
                pluginCls.CallStatic("Log", "callback msg : " + msg);
                // The address reported with the connection result replaces the one chosen in the
                // dialog.
                mSelectedAddress = data["address"].ToString();

                msg = "call dissmiss progress";
                pluginCls.CallStatic("Log", "callback msg : " + msg);

                pluginCls.CallStatic("dissmissProgressView");
                if (mStatusText != null)
                {
                    mStatusText.text = "Connected";
                }
                if (mStatusImage != null)
                {
                    mStatusImage.GetComponent<Image>().sprite = greenImage;
                }
                // mStatus only ever takes DISCONNECTED or CONNECTED, so oneClick has exactly two
                // cases that act.
                mStatus = CONNECTION_RESULT_CONNECTED;
                if (GameObject.Find("FaveConnectText_") != null)
                {
                    // Once connected, the label shows the aDisConnectionWord text, because the
                    // next oneClick disconnects; after a failure or disconnect it shows the
                    // aConnectionWord text. The English key must exist for the fallback lookup to
                    // work.
                    if (LanguageDictionary.Ins.aDisConnectionWord.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                    {
                        GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aDisConnectionWord[(int)InsDonDestroy.Ins.SystemLanguage_];
                    }
                    else
                    {
                        // The English entry is used when the current language has no entry.
                        GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aDisConnectionWord[(int)SystemLanguage.English];
                    }
                }
                // 페이브 연결
                InsDonDestroy.Ins.aIsUseFave = true;
                // 페이브로 컨트롤 변경
                PlayerPrefs.SetInt("Controller", 5);

            }else if (connectionResult == CONNECTION_RESULT_FAILED)
            {
                // A failure resets the same state as a disconnect, and also closes the progress
                // view and shows a message dialog.
                mSelectedAddress = "null";
                pluginCls.CallStatic("dissmissProgressView");
                pluginCls.CallStatic("showMessageDialog", "디바이스와의 연결에 실패하였습니다.");
                if (mDataText != null)
                {
                    mDataText.text="null";
                }
                if (mStatusText != null)
                {
                    mStatusText.text = "DisConnected";
                }
                if (mStatusImage != null)
                {
                    mStatusImage.GetComponent<Image>().sprite = redImage;
                }

                // Setting DISCONNECTED means the next oneClick starts again from checkPermission.
                mStatus = CONNECTION_RESULT_DISCONNECTED;
                if (GameObject.Find("FaveConnectText_") != null)
                {
                    if (LanguageDictionary.Ins.aConnectionWord.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                    {
                        GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aConnectionWord[(int)InsDonDestroy.Ins.SystemLanguage_];
                    }
                    else
                    {
                        GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aConnectionWord[(int)SystemLanguage.English];
                    }
                }
                // 컨트롤러 변경
                PlayerPrefs.SetInt("Controller", 0);

                // 페이브 연결 실패또는 끊겼을경우 
                InsDonDestroy.Ins.aIsUseFave = false;
            }else if (connectionResult == CONNECTION_RESULT_DISCONNECTED)
            {
                // Unlike the failure case, this one neither closes the progress view nor shows a
                // dialog.
                mSelectedAddress = "null";
                if (mStatusText != null)
                {
                    mStatusText.text = "DisConnected";
                }
                if (mDataText != null)
                {
                    mDataText.text = "null";
                }
                if (mStatusImage != null)
                {
                    mStatusImage.GetComponent<Image>().sprite = redImage;
                }

                mStatus = CONNECTION_RESULT_DISCONNECTED;
                if (GameObject.Find("FaveConnectText_") != null)
                {
                    if (LanguageDictionary.Ins.aConnectionWord.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                    {
                        GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aConnectionWord[(int)InsDonDestroy.Ins.SystemLanguage_];
                    }
                    else
                    {
                        GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aConnectionWord[(int)SystemLanguage.English];
                    }
                }

                // 페이브 연결 해제
                InsDonDestroy.Ins.aIsUseFave = false;
                // 컨트롤러를 키보드로 변경
                PlayerPrefs.SetInt("Controller", 0);

            }else if (connectionResult == CONNECTION_RESULT_CONNECTING)
            {
                // mStatus is not changed here, so it keeps its earlier value while connecting.
                if (mStatusText != null)
                {
                    mStatusText.text = "Connecting";
                }
                if (mStatusImage != null)
                {
                    mStatusImage.GetComponent<Image>().sprite = yellowImage;
                }

                // 연결중엔 키보드 컨트롤러
                InsDonDestroy.Ins.aIsUseFave = false;
                // 컨트롤러를 키보드로 변경
                PlayerPrefs.SetInt("Controller", 0);

            }
        }

        else if (resultType.Equals("data"))
        {
            // For data {"datax":0.5,"datay":-1}, the text becomes "X : 0.5 Y : -1" and DataaX and
            // DataaY become 0.5 and -1.
            float dataX = float.Parse(data["datax"].ToString());
            float dataY = float.Parse(data["datay"].ToString());

            if (mDataText != null)
            {
                mDataText.text = "X : " + dataX + " Y : " + dataY;
            }

            DataaX = dataX;
            DataaY = dataY;

        }

        else if (resultType.Equals("status"))
        {
            // Only the game flag and "Controller" change here; status text, image and mStatus stay as
            // they are.
            int deviceStatus = int.Parse(data["devicestatus"].ToString());


            // The status codes reuse the connection constants; a value of 0 matches no branch, so
            // nothing changes.
            if (deviceStatus == CONNECTION_RESULT_DISCONNECTED)
            {
                InsDonDestroy.Ins.aIsUseFave = false;
                PlayerPrefs.SetInt("Controller", 0);
            }
            else if (deviceStatus == CONNECTION_RESULT_CONNECTED)
            {
                InsDonDestroy.Ins.aIsUseFave = true;
                PlayerPrefs.SetInt("Controller", 5);
            }
            else if (deviceStatus == CONNECTION_RESULT_CONNECTING)
            {
                InsDonDestroy.Ins.aIsUseFave = false;
                PlayerPrefs.SetInt("Controller", 0);
            }
        }
    }

    public void oneClick()
    {
        // Any other mStatus value does nothing.
        if (mStatus == CONNECTION_RESULT_DISCONNECTED)
        {
            pluginCls.CallStatic("checkPermission");
        }
        else if (mStatus == CONNECTION_RESULT_CONNECTED)
        {
            // The label, flag and "Controller" value change right away, without waiting for the
            // plugin's reply; mStatus stays CONNECTED until a "connection" message resets it.
            pluginCls.CallStatic("disconnectDevice");
            if (GameObject.Find("FaveConnectText_") != null)
            {
                if (LanguageDictionary.Ins.aConnectionWord.ContainsKey((int)InsDonDestroy.Ins.SystemLanguage_))
                {
                    GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aConnectionWord[(int)InsDonDestroy.Ins.SystemLanguage_];
                }
                else
                {
                    GameObject.Find("FaveConnectText_").GetComponent<Text>().text = LanguageDictionary.Ins.aConnectionWord[(int)SystemLanguage.English];
                }
            }
            // 페이브 연결 해제
            InsDonDestroy.Ins.aIsUseFave = false;
            // 컨트롤러 변경
            PlayerPrefs.SetInt("Controller", 0);

        }
    }

    public void chgeckStatus()
    {
        // The reply comes back through PluginCallback under the "status" type.
        pluginCls.CallStatic("getStatus");
    }

}
