/*
 * Runs the title scene's startup. Awake wires up the UI, alert and exit panels, and each server
 * request's completion handler starts the next step. The chain begins when the title sprite's
 * tween finishes (state 1001) and runs in this order: an optional client-time call, LoadConData
 * for the CRC and version check, LoadGameBalanceData, then LoadUserData or creation of new user
 * data, each step moving the progress bar forward. When the bar reaches 1.0 it raises state 2001,
 * which shows the touch prompt, starts the title movie and allows the exit panel. A touch (state
 * 10001) loads server time, saves user data when needed and loads MapSelectScene.
 */
using SimpleJSON;
using UnityEngine;

public class TitleManager : MonoBehaviour
{
    /// <summary>
    /// Android activity object obtained in Awake; Start and GetClientTime call its Java methods
    /// addShortcut and clientTime by name.
    /// </summary>
    private AndroidJavaObject curActivity;

    public TitleSceneUIManager _UIManager;
    private TitleMovieManager _titleMovieManager;
    public AlertUIPanel _alertUIPanel;
    public ExitUIPanel _exitUIPanel;

    /// <summary>
    /// Becomes true only in the state 2001 branch, after loading completes; until then Update
    /// ignores the back key.
    /// </summary>
    private bool _isAbleExit;
    /// <summary>
    /// Taken from the server's DownloadURL during the version check and opened when the alert panel
    /// reports state 1001.
    /// </summary>
    private string _appDownloadURL;
    //--------------------------------- TITLE SCENE UI PART --------------------------------------

    private void TitleSceneUIManagerEvent(TitleSceneUIManager titleSceneUIManager, int state)
    {
        // State 1001 is raised when the title sprite's drop-in tween finishes, so server loading
        // starts only after the title animation has played.
        if (state == 1001) {
            ConnectModuleWorking();
        }
        else if (state == 2001) {
            // State 2001 is raised once the progress bar has animated to 1.0 after
            // ConnectModuleWorkingDone; the loading widgets give way to the touch prompt and the
            // title movie.
            _UIManager.DisappearPrograssBar();
            _UIManager.DisappearIndicatorIcon();
            _UIManager.AppearTouchScreenTextSprite();
            _titleMovieManager.StartTitleMovie();
            _isAbleExit = true;
        }
        else if (state == 10001) {
            // State 10001 comes from the screen-touch handler and starts the second server phase.
            StartConnectTimeData();
        }
    }

    private void AlertUIPanelEvent(AlertUIPanel alertUIPanel, int state)
    {
        if (state == 1001) {
            // Opens the download URL received during the version check before quitting the app.
            Application.OpenURL(_appDownloadURL);
            Application.Quit();
        }
        else if (state == 1002) {
            Application.Quit();
        }
        else if (state == 1003) {
            Application.Quit();
        }
        else if (state == 1004) {
            Application.Quit();
        }
        else if (state == 2011) {
            Application.Quit();
        }
        else if (state == 2021) {
            // State 2021 is the only alert result that hides the panel and keeps the app running;
            // every other handled state quits.
            alertUIPanel.DisappearAlertUIPanel();
        }
    }

    /// <summary>
    /// Subscribed in Awake but has no body, so exit panel results cause no action here.
    /// </summary>
    private void ExitUIPanelEvent(ExitUIPanel exitUIPanel, int state)
    {
    }

    //================================= TITLE SCENE UI PART ======================================

    private void Awake()
    {
        // Standard Unity route to the running Android activity; the returned object is kept for
        // later Java calls.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");

        // TitleMovieManager is expected on the same GameObject; GetComponent returns null
        // otherwise.
        _titleMovieManager = GetComponent<TitleMovieManager>();
        //--------------------------- TITLE SCENE UI AWAKE PART --------------------------------
        //타이틀 씬 관련 UI 메니저 인스턴스 획득 및 초기화
        _UIManager.TitleSceneUIManagerEvent += TitleSceneUIManagerEvent;
        // The handler is attached before the Init calls run. Because this event keeps only its
        // latest handler, this class must be the last subscriber.
        _UIManager.InitTitleSceneUI();
        _UIManager.InitGameTitleSprite();
        _UIManager.InitTouchScreenTextSprite();
        _UIManager.InitPrograssBar();
        _UIManager.InitIndicatorIcon();

        //알람 패널 인스턴스 획득 및 초기화
        _alertUIPanel.AlertUIPanelEvent += AlertUIPanelEvent;
        _alertUIPanel.InitAlertUIPanel();

        _exitUIPanel.ExitUIPanelEvent += ExitUIPanelEvent;
        _exitUIPanel.InitExitUIPanel();
        //========================== TITLE SCENE UI AWAKE PART ===================================

        _isAbleExit = false;
        //플레이어 BGM 적용
        if (Managers.Audio != null) {
            Managers.Audio.PlayBGMSound(AudioManager.BGM_SOUND.BGM_Title1, true);
        }
    }

	//초기 값 설정
	void Start ()
	{
        _UIManager.AppearGameTitleSprite();//게임 타이틀 나타나기
        Managers.DataStream.SetInitDataStream(string.Empty);

        // The Java addShortcut method is called only for Constant.CURRENT_MARKET values "3" and
        // "4", and only while the PlayerPrefs flag IsShortcut is not yet "YES".
        if (Constant.CURRENT_MARKET.Equals("3") || Constant.CURRENT_MARKET.Equals("4")) {
            string firstGame = PlayerPrefs.GetString("IsShortcut");
            // PlayerPrefs.GetString returns an empty string for a missing key, so a first launch
            // takes this branch, as does any stored value other than YES.
            if (firstGame == null || firstGame.Equals(string.Empty) || !firstGame.Equals("YES")) {
                curActivity.Call("addShortcut");
                PlayerPrefs.SetString("IsShortcut", "YES");
            }
        }
	}

    void Update()
    {
        // The exit panel opens when the Android back key is released, but only after loading has
        // finished and _isAbleExit is set.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape) && _isAbleExit == true) {
            _exitUIPanel.AppearExitUIPanel();
        }
    }

    //게임 초기화 모듈 구동
    private void ConnectModuleWorking()
    {
        _UIManager.AppearPrograssBar();
        _UIManager.AppearIndicatorIcon();
        // For market "4" the client-time step is skipped and "0" is passed as the app-side CRC
        // value, so the server's CRCValue must also be "0" for the check to pass.
        if (Constant.CURRENT_MARKET.Equals("4"))
        {
            StartConnectInitData("0");
        }
        else
        {
            GetClientTime();
        }
    }

    //게임 초기화 모듈 종료
    private void ConnectModuleWorkingDone()
    {
        // Filling to exactly 1.0 makes the UI manager raise state 2001 when the animation ends,
        // which completes loading in TitleSceneUIManagerEvent.
        _UIManager.PrograssBarFill(1.0f);
    }

    private void getClientTimeCallBack(string clientTime)
    {
        // The received string becomes the app-side CRC value that StartConnectInitData compares
        // with the server's CRCValue.
        StartConnectInitData(clientTime);
    }

    private void GetClientTime()
    {
        _UIManager.PrograssBarFill(0.05f);//게임 초기화 단계 시작
        // Calls the Java method clientTime on the activity. Outside market "4",
        // StartConnectInitData is reached only through getClientTimeCallBack.
        curActivity.Call("clientTime");
    }

    //서버로부터 각종 인앱 데이터 획득 시작
    private void StartConnectInitData(string clientTime)
    {
        _UIManager.PrograssBarFill(0.3f);//게임 초기화 단계 처리
        // Captured by the handler below and compared with the server's CRCValue.
        string crcValueInApp = clientTime;

        // The handler filters on sendMode so it reacts only to LoadConData replies; state 1001
        // means the data arrived and jsonString holds it.
        Managers.DataStream.DataStreamMessageManagerEvent +=
            (
                string sendMode,
                string jsonString,
                int state
            ) =>
            {
                if (sendMode.Equals("LoadConData")) {
                    if (state == 1001) {//서버 데이터 받기 완료
                        //loadConData 프로시져를 통해 서버로부터 전달된 crc 값
                        JSONNode node_buildVersionData = JSON.Parse(jsonString);
                        string crcValueInServer = (string)node_buildVersionData["CRCValue"];

                        // A CRC match leads to the version check; a mismatch shows CRC_Error and
                        // the chain stops there.
                        if (crcValueInServer.Equals(crcValueInApp)) //CRC 값 일치(게임클라이언트 원본 데이터)
                        {
                            // Both versions are parsed as integers, and int.Parse throws on a
                            // non-numeric value. For example, app code 12 against server 13 shows
                            // the Update alert, while 13 against 13 goes on to load balance data.
                            int currentAppVersion = int.Parse(Constant.AppVersionCode);
                            int currentAppVersionInServer = int.Parse((string)node_buildVersionData["CurrentVersion"]);
                            // Stored before the comparison so that the Update alert's state 1001
                            // has a URL to open.
                            _appDownloadURL = (string)node_buildVersionData["DownloadURL"];

                            if (currentAppVersion < currentAppVersionInServer)//최신 버전 업데이트 필요
                            {
                                _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Update);
                            }
                            else//최신 버전 사용중
                            {
                                //당일 밸런스, 파일 명 서버 데이터에서 획득
                                Managers.DataStream.UrlBalanceData = (string)node_buildVersionData["UrlBalance"];
                                // Both values are set on the data stream before the balance
                                // download is started.
                                Managers.DataStream.BalanceFileName = (string)node_buildVersionData["BalanceFileName"];
                                StartConnectBalanceData();
                            }
                        }
                        else//CRC 값 불일치(클라이언트 조작으로 의심)
                        {
                            _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.CRC_Error);
                        }
                    }
                    else {//서버 데이터 받기 실패
                        // Any LoadConData state other than 1001 is treated as a connection
                        // failure.
                        _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Connect_Fail);
                    }
                }
            };

        StartCoroutine(Managers.DataStream.LoadConData());
    }

    private void StartConnectTimeData()
    {
        // Start of the post-touch phase; the indicator stays visible while server time and any
        // save are in progress.
        _UIManager.DisppearTouchScreenTextSprite();
        _UIManager.AppearIndicatorIcon();

        Managers.DataStream.DataStreamMessageManagerEvent +=
            (
                string sendMode,
                string jsonString,
                int state
            ) =>
            {
                if (sendMode.Equals("LoadTimeData")) {
                    // LoadTimeData signals success with state 2001, unlike the 1001 used for
                    // LoadConData; jsonString is passed to SetServerTime as received.
                    if (state == 2001) {//서버 데이터 받기 완료
                        //서버 타임
                        Managers.UserData.SetServerTime(jsonString);
                        Managers.HealingPotionItemModule.StartCheckHealingPotionItem();

                        // A save is sent when PlayerPrefs holds non-blank data under data3 or when
                        // IsGameCorrectDone is false. For example, an empty data3 with
                        // IsGameCorrectDone true loads MapSelectScene with no save.
                        bool isOverwriteInServerData = false;

                        //역직렬화가 정상 동작하였다면
                        string serializeUserData = PlayerPrefs.GetString("data3");
                        if (serializeUserData != null && !serializeUserData.Trim().Equals(string.Empty)) {
                            isOverwriteInServerData = true;
                        }

                        //하루에 한번 디바이스 정보, 타임 정보, 퍼체이스 정보 서버 전달
                        if (Managers.UserData != null && Managers.UserData.IsGameCorrectDone == false) {
                            isOverwriteInServerData = true;
                        }

                        if (isOverwriteInServerData == true) {
                            Managers.DataStream.DataStreamManagerEvent +=
                                (
                                    string sendMode2,
                                    int dataStreamState
                                ) =>
                                {
                                    if (sendMode2.Equals("SaveUserData")) {
                                        // Only a 301 save result clears data3 and moves on; any
                                        // other result shows Data_Error and the scene stays.
                                        if (dataStreamState == 301) {
                                            // Removing data3 after a confirmed save keeps the next
                                            // run from treating it as pending data.
                                            PlayerPrefs.DeleteKey("data3");

                                            _UIManager.DisappearIndicatorIcon();
                                            Application.LoadLevel("MapSelectScene");
                                        }
                                        else {
                                            _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Data_Error);
                                        }
                                    }
                                };

                            // Set before GetUserDataStruct is called, so these values are in place
                            // when the struct is built.
                            Managers.UserData.IsGameCorrectDone = true;
                            Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

                            UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
                            StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
                        }
                        else {
                            _UIManager.DisappearIndicatorIcon();
                            Application.LoadLevel("MapSelectScene");
                        }
                    }
                    else {//서버 데이터 받기 실패
                        _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Connect_Fail);
                    }
                }
            };

        StartCoroutine(Managers.DataStream.LoadTimeData());
    }

    //밸런스 데이터 획득 시작
    private void StartConnectBalanceData()
    {
        // 0.6 marks the balance step; the bar animates up from its current fill.
        _UIManager.PrograssBarFill(0.6f);//게임 초기화 단계 진행

        Managers.DataStream.DataStreamManagerEvent +=
            (
                string sendMode,
                int state
            ) =>
            {
                if (sendMode.Equals("LoadGameBalanceData")) {
                    // LoadGameBalanceData reports 201 on success; any other state shows
                    // Data_Error.
                    if (state == 201) {//밸런스 데이터 받기 완료
                        //당일 밸런스 서버에서 획득 완료
                        StartConnectUserData();
                    }
                    else {//파일 다운로드 실패(서버 데이터 문제)
                        _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Data_Error);
                    }
                }
            };

        StartCoroutine(Managers.DataStream.LoadGameBalanceData());
    }

    //유저 데이터 획득 시작
    private void StartConnectUserData()
    {
        // 0.9 marks the user data step; only ConnectModuleWorkingDone fills the rest of the bar.
        _UIManager.PrograssBarFill(0.9f);//게임 초기화 단계 진행

        Managers.DataStream.DataStreamManagerEvent +=
            (
                string sendMode,
                int state
            ) =>
            {
                if (sendMode.Equals("LoadUserData")) {
                    if (state == 401)//최초 접속이 아닌경우
                    {
                        //조작 체크
                        if (Managers.UserData != null) {
                            // The stored DeviceUniqueIdentifier must equal this device's
                            // SystemInfo.deviceUniqueIdentifier; user data from another device
                            // shows Data_Error instead of finishing.
                            string deviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
                            if (deviceUniqueIdentifier.Equals(Managers.UserData.DeviceUniqueIdentifier)) {
                                ConnectModuleWorkingDone();
                            }
                            else {
                                _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Data_Error);
                            }
                        }
                    }
                    else if (state == 403)//최초 접속인 경우
                    {
                        StartConnectInitUserData();
                    }
                    else {
                        // Any LoadUserData state other than 401 or 403 shows Data_Error.
                        _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Data_Error);
                    }
                }
            };

        StartCoroutine(Managers.DataStream.LoadUserData());
    }

    //유저 정보 초기화 시작
    private void StartConnectInitUserData()
    {
        // New user data is built, stamped with the sync time and saved. A 301 save result finishes
        // loading; any other result shows Data_Error.
        if (Managers.UserData != null) {
            Managers.DataStream.DataStreamManagerEvent +=
                (
                    string sendMode,
                    int state
                ) =>
                {
                    if (sendMode.Equals("SaveUserData")) {
                        if (state == 301) {
                            ConnectModuleWorkingDone();
                        }
                        else {
                            _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Data_Error);
                        }
                    }
                };

            // MakeUserData runs before GetUserDataStruct so that the struct is built from the
            // newly made data.
            Managers.UserData.MakeUserData();
            Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();
            UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
            StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
        }
    }

    //인앱결제 정보 획득 시작(Callback 시스템)
    private void StartConnectPaymentData()
    {
        // Recovers purchases still present in the store inventory. Each one is consumed, its
        // receipt validated, its item credited and the user data saved, and loading finishes once
        // the save count reaches the purchase count.
        _UIManager.PrograssBarFill(0.8f);//게임 초기화 단계 진행

        Managers.Payment.PaymentManagerQueryInventoryOkEvent +=
            (
                OnePF.Inventory inventoryPurchases
            ) =>
            {
                //인앱 상품 정보가 정상적으로 획득됬고
                //소모되지 않은 상품이 존재하면
                if (inventoryPurchases.GetAllPurchases().Count > 0)
                {
                    // Declared once outside the loop, so every save handler's closure increments
                    // this same counter, which is compared with the inventory's purchase count.
                    int inventoryPurchaseCount = 0;
                    OnePF.Purchase targetPurchase = null;

                    // Each non-null purchase gets its handlers attached and is then passed to
                    // ConsumeProduct; a null entry calls ConnectModuleWorkingDone instead.
                    for (int i = 0; i < inventoryPurchases.GetAllPurchases().Count; i++) {
                        targetPurchase = inventoryPurchases.GetAllPurchases()[i];
                        if (targetPurchase != null) {
                            Managers.Payment.PaymentManagerConsumeOkEvent +=
                                (
                                    OnePF.Purchase consumePurchase
                                ) =>
                                {
                                    Managers.Payment.PaymentManagerOkEvent +=
                                        (
                                            OnePF.Purchase receiptPurchase
                                        ) =>
                                        {
                                            int purchaseGameItemCode = 0;
                                            int purchaseGameItemCount = 0;
                                            // Only these five SKUs map to item code 1 with their
                                            // counts; for example, sku_ruby_120 gives count 120.
                                            // Any other SKU leaves both values at 0, so nothing is
                                            // credited or saved.
                                            if (receiptPurchase.Sku.Equals("sku_ruby_10")) {
                                                purchaseGameItemCode = 1;
                                                purchaseGameItemCount = 10;
                                            }
                                            else if (receiptPurchase.Sku.Equals("sku_ruby_55")) {
                                                purchaseGameItemCode = 1;
                                                purchaseGameItemCount = 55;
                                            }
                                            else if (receiptPurchase.Sku.Equals("sku_ruby_120")) {
                                                purchaseGameItemCode = 1;
                                                purchaseGameItemCount = 120;
                                            }
                                            else if (receiptPurchase.Sku.Equals("sku_ruby_390")) {
                                                purchaseGameItemCode = 1;
                                                purchaseGameItemCount = 390;
                                            }
                                            else if (receiptPurchase.Sku.Equals("sku_ruby_750")) {
                                                purchaseGameItemCode = 1;
                                                purchaseGameItemCount = 750;
                                            }

                                            if (purchaseGameItemCode != 0 && purchaseGameItemCount != 0) {
                                                Managers.UserData.SetPurchaseGameItem(
                                                    purchaseGameItemCode,
                                                    purchaseGameItemCount);

                                                if (Managers.UserData != null) {
                                                    Managers.DataStream.DataStreamManagerEvent +=
                                                        (
                                                            string sendMode,
                                                            int dataStreamState
                                                        ) =>
                                                        {
                                                            if (sendMode.Equals("SaveUserData")) {
                                                                // Both save outcomes increment the counter, so a
                                                                // failed save still counts toward showing
                                                                // Purchase_System_Recover and finishing.
                                                                if (dataStreamState == 301) {
                                                                    inventoryPurchaseCount++;
                                                                    if (inventoryPurchaseCount == inventoryPurchases.GetAllPurchases().Count) {
                                                                        _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_System_Recover);
                                                                        ConnectModuleWorkingDone();
                                                                    }
                                                                }
                                                                else {
                                                                    inventoryPurchaseCount++;
                                                                    if (inventoryPurchaseCount == inventoryPurchases.GetAllPurchases().Count) {
                                                                        _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_System_Recover);
                                                                        ConnectModuleWorkingDone();
                                                                    }
                                                                }
                                                            }
                                                        };

                                                    Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

                                                    UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
                                                    StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
                                                }
                                            }
                                        };

                                    Managers.Payment.PaymentManagerErrorEvent +=
                                        (
                                            string errorMessage,
                                            int errorState
                                        ) =>
                                        {
                                            // Only payment error state 3 finishes loading here;
                                            // other error states are ignored by this handler.
                                            if (errorState == 3) {
                                                ConnectModuleWorkingDone();
                                            }
                                        };

                                    // Validation runs only after a successful consume, and the two
                                    // handlers attached above receive its result.
                                    Managers.Payment.ValidateReceipt(consumePurchase);
                                };

                            Managers.Payment.PaymentManagerConsumeErrorEvent +=
                                () =>
                                {
                                    ConnectModuleWorkingDone();
                                };

                            Managers.Payment.ConsumeProduct(targetPurchase);
                        }
                        else
                        {
                            ConnectModuleWorkingDone();
                        }
                    }
                }
                else
                {
                    // An empty inventory finishes loading at once.
                    ConnectModuleWorkingDone();
                }
            };

        Managers.Payment.PaymentManagerQueryInventoryErrorEvent +=
            () =>
            {
                // A failed inventory query also finishes loading.
                ConnectModuleWorkingDone();
            };

        // Handlers are attached before the query so they are in place for its result.
        Managers.Payment.QueryInventoryProduct();
    }
}
