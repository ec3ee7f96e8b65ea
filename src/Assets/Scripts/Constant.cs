/*
 * Stores fixed app identifiers, integer codes for game and UI states, and the game's player-facing
 * text in English and Korean, and returns that text for a language code. A caller passes one of
 * six codes, "En", "Ko", "Hant", "Hans", "Ja" or "Fr", to a static lookup. The lookup tests the
 * code with case-sensitive ordinal equality in a fixed else-if chain and returns the matching
 * private field. Only the language-name lookup has separate text for all six codes; the others
 * give Korean for "Ko" and English for the other five. Any other code yields string.Empty.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so callers read values and call lookups as Constant.Member without
/// finding or creating a component, and the class keeps no per-instance state that a lookup could
/// depend on.
/// </summary>
public class Constant : MonoBehaviour {
    // Version Information =============================================================================================================================================================================
    public static readonly string AppVersionInfo = "1.00.08";
    /// <summary>
    /// The version code is a string, so if it is ever compared as text instead of being parsed,
    /// ordinal order puts "8" after "10"; parse it to an int before any numeric comparison.
    /// </summary>
    public static readonly string AppVersionCode = "8";
    /// <summary>
    /// These two names and the icon name below are fixed identifiers, not display text; no lookup
    /// method returns them, so they stay the same whatever language code is in use.
    /// </summary>
    public static readonly string DefalutAppName = "defalut_app_name";
    public static readonly string MCSAppName = "mcs_app_name";
    /// <summary>
    /// The icon identifier is one literal; nothing in this class splits, formats or localizes it.
    /// </summary>
    public static readonly string DefalutIconName = "defalut_Icon_mcs1_defalut_Icon_1";
    /// <summary>
    /// CURRENT_MARKET holds a digit but is a string, so it must be matched with string equality;
    /// writing a comparison against the int 2 does not compile in C#, rather than quietly failing
    /// to match.
    /// </summary>
    public static readonly string CURRENT_MARKET = "2";
    // End of Version Information =============================================================================================================================================================================
    // Game Information =============================================================================================================================================================================
    public static readonly int NoData = 0;

    // Mission Compensation Type / Gain Game Item
    public static readonly int SOFTCURRENCY = 1;
    /// <summary>
    /// HARDCURRENCY is 2, the same value as HARDGAIN and MapSelectPage, so the integer alone does
    /// not say which group it belongs to; pass it along with the meaning it has where it is read.
    /// </summary>
    public static readonly int HARDCURRENCY = 2;
    /// <summary>
    /// The gain pair repeats the currency pair's values, 1 for soft and 2 for hard, so code that
    /// mixes SOFTCURRENCY and SOFTGAIN keeps working only while both stay equal; changing one side
    /// alone separates them.
    /// </summary>
    public static readonly int SOFTGAIN = 1;
    public static readonly int HARDGAIN = 2;

    // Mission Attain State
    public static readonly int GOODJOB = 1;
    /// <summary>
    /// The attain states run from 1 to 3 and leave 0 to NoData, so an int field still at its
    /// default 0 reads as no state rather than as GOODJOB.
    /// </summary>
    public static readonly int CUMULATIVE = 2;
    public static readonly int FAILURE = 3;

    // PopUp State
    public static readonly int NOANIMATION = 0;
    /// <summary>
    /// NOANIMATION shares 0 with NoData, and OPEN_POPUP shares 1 with SOFTCURRENCY and GOODJOB;
    /// these popup codes are distinct only from each other.
    /// </summary>
    public static readonly int OPEN_POPUP = 1;

    // UI Event State
    public static readonly int COMPPAUSEGAMERESULTMISSIONRESULTCONATINEROKBUTTONSPRITE = 101;

    // Scene Build Index
    public static readonly int TitlePage = 1;
    /// <summary>
    /// Build indices are positions in Unity's build settings scene list, so TitlePage at 1 and
    /// MapSelectPage at 2 stay correct only while those scenes keep those positions; reordering the
    /// list means changing these values too.
    /// </summary>
    public static readonly int MapSelectPage = 2;
    // End of Game Information =============================================================================================================================================================================
    
    #region UI Strings
    // SettingPopupView
    private static readonly string settingPopupView_SelectLanguage_en = "English";
    /// <summary>
    /// Display names for the language selector, returned directly by
    /// SettingPopupViewSelectLanguageString; unlike every other text in this class, each of the six
    /// codes has its own field here.
    /// </summary>
    private static readonly string settingPopupView_SelectLanguage_ko = "한국어";
    private static readonly string settingPopupView_SelectLanguage_hans = "简体中文版";
    /// <summary>
    /// The hant field is served for the code "Hant" and the hans field for "Hans"; keep that
    /// pairing if either name is edited, since the lookup refers to the fields by name, not by
    /// position.
    /// </summary>
    private static readonly string settingPopupView_SelectLanguage_hant = "中國語";
    private static readonly string settingPopupView_SelectLanguage_ja = "日本語";
    private static readonly string settingPopupView_SelectLanguage_fr = "français";

    // StageInfoUIPanel
    private static readonly string _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_en = "Please repair character as a repair item.";
    /// <summary>
    /// The item explanation texts exist in English and Korean only; their lookups return the
    /// English field for Hant, Hans, Ja and Fr, so a new translation needs a new field plus a
    /// change to one branch.
    /// </summary>
    private static readonly string _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_ko = "정비아이템으로 캐릭터를 정비하세요.";
    private static readonly string _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_en = "Please equipped with a buff items.";
    private static readonly string _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_ko = "버프아이템을 장착하세요.";

    // Exit UI Panel
    private static readonly string ExitUIPanel_ExitMessageLabel_en = "Do you want to exit?";
    /// <summary>
    /// Single-line prompt with no format item; ExitUIPanelExitMessageLabelString returns it exactly
    /// as written.
    /// </summary>
    private static readonly string ExitUIPanel_ExitMessageLabel_ko = "종료하시겠습니까?";

    // Alert UI Panel
    private static readonly string AlertUIPanel_UpdateMessageLabel_en = "There is an update.\nPlease execute after the update.";
    /// <summary>
    /// The \n escape puts a newline character into the string, so most alert texts here show as two
    /// lines in both languages; the cancel message below has no \n and stays on one line.
    /// </summary>
    private static readonly string AlertUIPanel_UpdateMessageLabel_ko = "업데이트가 있습니다.\n업데이트 후 실행해주세요.";

    /// <summary>
    /// The CRC text differs from the data error text below only by the "(2)" marker, in both
    /// languages, so the two failures can be told apart from the message shown.
    /// </summary>
    private static readonly string AlertUIPanel_CRCErrorMessageLabel_en = "There is a problem with the data(2).\nPlease re-run.";
    private static readonly string AlertUIPanel_CRCErrorMessageLabel_ko = "데이터(2)에 문제가 있습니다.\n다시 실행해주세요.";

    /// <summary>
    /// The connect-fail alert asks for a re-run, while the toast for the same failure further down
    /// asks for a retry; they are separate fields, so editing one leaves the other unchanged.
    /// </summary>
    private static readonly string AlertUIPanel_ConnectFailMessageLabel_en = "There is a problem communicating with the server.\nPlease re-run.";
    private static readonly string AlertUIPanel_ConnectFailMessageLabel_ko = "통신에 문제가 있습니다.\n다시 실행해주세요.";

    /// <summary>
    /// This alert text matches _toastMessageGameMoneyPurchaseFail word for word in both languages,
    /// yet the fields are independent; a wording change has to be made in both places to keep them
    /// alike.
    /// </summary>
    private static readonly string AlertUIPanel_PurchaseErrorMessageLabel_en = "Failed to purchase the ruby.\nPlease try again.";
    private static readonly string AlertUIPanel_PurchaseErrorMessageLabel_ko = "루비 구매를 실패하였습니다.\n다시 시도해주세요.";

    /// <summary>
    /// The cancel message is a single line in both languages.
    /// </summary>
    private static readonly string AlertUIPanel_PurchaseCancelMessageLabel_en = "The payment has been canceled.";
    private static readonly string AlertUIPanel_PurchaseCancelMessageLabel_ko = "결제가 취소되었습니다.";

    /// <summary>
    /// The system error and recover messages form a pair: the first asks for a restart, the second
    /// reports that an earlier payment was processed; each has its own lookup method.
    /// </summary>
    private static readonly string AlertUIPanel_PurchaseSystemErrorMessageLabel_en = "Error of purchasing system.\nIt will be recovered if re-run the game.";
    private static readonly string AlertUIPanel_PurchaseSystemErrorMessageLabel_ko = "결제시스템 오류입니다.\n게임을 다시 실행하시면 복구됩니다.";

    private static readonly string AlertUIPanel_PurchaseSystemRecoverMessageLabel_en = "Repaired the error of purchasing system.\nPrevious payment has been successfully processed.";
    private static readonly string AlertUIPanel_PurchaseSystemRecoverMessageLabel_ko = "결제오류를 복구하였습니다.\n이전 결제가 정상적으로 처리되었습니다.";

    private static readonly string AlertUIPanel_DataErrorMessageLabel_en = "There is a problem with the data.\nPlease re-run.";
    private static readonly string AlertUIPanel_DataErrorMessageLabel_ko = "데이터에 문제가 있습니다.\n다시 실행해주세요.";

    // GameResultFailureUIPanel
    private static readonly string GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_en = "Revive";
    /// <summary>
    /// The revive button label has no {0}, so string.Format in its lookup returns the label
    /// unchanged and the itemCount passed in does not appear in the result.
    /// </summary>
    private static readonly string GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_ko = "부활하기";

    /// <summary>
    /// {0} is the only format item; the bracketed hex codes and [-] markers stay as typed because
    /// composite formatting treats only braces as special. A literal brace added here must be
    /// written {{ or }}, or string.Format throws FormatException.
    /// </summary>
    private static readonly string GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_en = "[14416e]Do you want to\nrevive the character\nusing the [ff7d3c][revival Item] {0}[-]?[-]";
    /// <summary>
    /// The Korean text puts {0} before the counter word on its middle line, while the English puts
    /// it near the end; both have three lines. A template may place {0} anywhere but must not use
    /// {1} or higher, because only one argument is passed.
    /// </summary>
    private static readonly string GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_ko = "[14416e][부활하기 아이템]\n[ff7d3c]{0}[-]개를 사용하여\n부활하시겠습니까?[-]";
        
    // Toast Message UI Panel
    private static readonly string _toastMessagePurchaseSuccess_en = "Purchase succeeded.";
    /// <summary>
    /// Toast texts follow; each has one lookup method that returns Korean for "Ko" and English for
    /// the other five known codes.
    /// </summary>
    private static readonly string _toastMessagePurchaseSuccess_ko = "구매하였습니다.";

    private static readonly string _toastMessageRangedWeaponFull_en = "Weapon inventory is full.";
    private static readonly string _toastMessageRangedWeaponFull_ko = "무기 인벤토리가 가득찼습니다.";

    private static readonly string _toastMessageNoPurchase_en = "You will not be able to purchase any more.";
    private static readonly string _toastMessageNoPurchase_ko = "더 이상 구매 하실 수 없습니다.";

    private static readonly string _toastMessageHealthGaugeFull_en = "Health of character has been completely restored.";
    private static readonly string _toastMessageHealthGaugeFull_ko = "캐릭터의 체력이 완전히 회복되었습니다.";

    /// <summary>
    /// {0} is followed by a literal % sign, which needs no escaping in composite formatting; a
    /// recoveryAmount of 30 gives "...restored 30%.".
    /// </summary>
    private static readonly string _toastMessageHealthGaugeRecoverySuccess_en = "Character of health has been restored {0}%.";
    private static readonly string _toastMessageHealthGaugeRecoverySuccess_ko = "캐릭터의 체력이 {0}% 회복되었습니다.";

    private static readonly string _toastMessageGameMoneyPurchaseSuccess_en = "Purchased the rubies.";
    private static readonly string _toastMessageGameMoneyPurchaseSuccess_ko = "루비를 구매하였습니다.";

    /// <summary>
    /// Same words as the purchase error alert in both languages, kept as a separate field.
    /// </summary>
    private static readonly string _toastMessageGameMoneyPurchaseFail_en = "Failed to purchase the ruby.\nPlease try again.";
    private static readonly string _toastMessageGameMoneyPurchaseFail_ko = "루비 구매를 실패하였습니다.\n다시 시도해주세요.";

    private static readonly string _toastMessageGameCoinPurchaseSuccess_en = "Purchased the coins.";
    private static readonly string _toastMessageGameCoinPurchaseSuccess_ko = "코인을 구매하였습니다.";

    private static readonly string _toastMessageGameCoinPurchaseFail_en = "Failed to purchase the coin.\nPlease try again.";
    private static readonly string _toastMessageGameCoinPurchaseFail_ko = "코인 구매를 실패하였습니다.\n다시 시도해주세요.";

    /// <summary>
    /// The not-enough messages for ruby and coin each span two lines in both languages.
    /// </summary>
    private static readonly string _toastMessageNotEnoughRuby_en = "Ruby is insufficient.\nPlease purchase a ruby.";
    private static readonly string _toastMessageNotEnoughRuby_ko = "루비가 부족합니다.\n루비를 구매하여주세요.";

    private static readonly string _toastMessageNotEnoughCoin_en = "Coin is insufficient.\nPlease purchase a coin.";
    private static readonly string _toastMessageNotEnoughCoin_ko = "코인이 부족합니다.\n코인을 구매하여주세요.";

    /// <summary>
    /// Toast counterpart of the connect-fail alert, with a retry wording instead of a re-run.
    /// </summary>
    private static readonly string _toastMessageConnectFail_en = "There is a problem communicating with the server.\nPlease try again.";
    private static readonly string _toastMessageConnectFail_ko = "통신상태가 원활하지 않습니다.\n다시 시도해주세요.";

    /// <summary>
    /// Both versions of the not-enough-revive message are two lines.
    /// </summary>
    private static readonly string _toastMessageNotEnoughRevive_en = "Revival Item is insufficient.\nPlease purchase a revival Item.";
    private static readonly string _toastMessageNotEnoughRevive_ko = "부활하기 아이템이 부족합니다.\n구매해주세요.";

    /// <summary>
    /// The 500 is only wording; nothing in this class reads or grants an amount, so a different
    /// reward needs both language strings edited by hand. The English text has a line break and a
    /// trailing space; the Korean has neither.
    /// </summary>
    private static readonly string _toastMessageThanksReward_en = "Thank you.\nWe give you 500 coins. ";
    private static readonly string _toastMessageThanksReward_ko = "감사의 의미로 500코인을 드립니다.";

    /// <summary>
    /// One toast per key color, each with its own lookup method; there is no lookup that takes a
    /// color as a parameter.
    /// </summary>
    private static readonly string _toastMessageNeedYellowKey_en = "You need a yellow key.";
    private static readonly string _toastMessageNeedYellowKey_ko = "노란색 열쇠가 필요합니다.";

    private static readonly string _toastMessageNeedBlueKey_en = "You need a blue key.";
    private static readonly string _toastMessageNeedBlueKey_ko = "파란색 열쇠가 필요합니다.";

    private static readonly string _toastMessageNeedRedKey_en = "You need a red key.";
    private static readonly string _toastMessageNeedRedKey_ko = "빨간색 열쇠가 필요합니다.";

    private static readonly string _toastMessageNeedGreenKey_en = "You need a green key.";
    private static readonly string _toastMessageNeedGreenKey_ko = "초록색 열쇠가 필요합니다.";

    // Buttons
    private static readonly string _buttonTitleOk_en = "OK";
    /// <summary>
    /// Button captions are single words or short phrases with no format items and no line breaks.
    /// </summary>
    private static readonly string _buttonTitleOk_ko = "확인";

    private static readonly string _buttonTitleExit_en = "Exit";
    private static readonly string _buttonTitleExit_ko = "종료";

    private static readonly string _buttonTitleCancel_en = "Cancel";
    private static readonly string _buttonTitleCancel_ko = "취소";

    private static readonly string _buttonTitleYes_en = "YES";
    private static readonly string _buttonTitleYes_ko = "예";

    private static readonly string _buttonTitleNo_en = "NO";
    private static readonly string _buttonTitleNo_ko = "아니오";

    private static readonly string _buttonTitleReward_en = "Reward";
    private static readonly string _buttonTitleReward_ko = "보상받기";

    private static readonly string _buttonTitleMorePurchase_en = "More";
    private static readonly string _buttonTitleMorePurchase_ko = "추가구매";

    private static readonly string _buttonTitleSelectMap_en = "Select Map";
    private static readonly string _buttonTitleSelectMap_ko = "맵선택";

    private static readonly string _buttonTitleRestart_en = "Restart";
    private static readonly string _buttonTitleRestart_ko = "다시하기";

    private static readonly string _buttonTitlePlayStage_en = "Play";
    private static readonly string _buttonTitlePlayStage_ko = "계속하기";

    // Information
    private static readonly string _information_1_en = "Press the left and right buttons below\nto move the character.";
    private static readonly string _information_1_ko = "하단 좌우 버튼을 누르시면 캐릭터가 이동합니다.";

    private static readonly string _information_2_en = "Health will automatically decrease\nat regular time intervals.\nIf health is 0 character will die.";
    private static readonly string _information_2_ko = "상단 체력은 일정시간마다 자동으로 감소합니다.\n0이되면 캐릭터는 사망합니다.";

    private static readonly string _information_3_en = "Press the JUMP button to go jump over obstacles.";
    private static readonly string _information_3_ko = "JUMP 버튼을 눌러 앞 장애물을 넘어가세요.";

    private static readonly string _information_4_en = "Health stamina will rise to eat the fruit.";
    private static readonly string _information_4_ko = "과일을 먹으면 체력이 상승합니다.\n(획득 과일에 따라 체력 상승량이 다릅니다.)";

    private static readonly string _information_5_en = "Press the ATTACK button to attack enemies.";
    private static readonly string _information_5_ko = "ATTACK 버튼을 눌러 적을 물리치세요.";

    private static readonly string _information_6_en = "Use when needed to collect the bone.\nBones can be purchased in the Item Shop.";
    private static readonly string _information_6_ko = "뼈다귀를 모아 필요시에 사용하세요.\n뼈다귀는 상점에서도 구매할 수 있습니다.";

    private static readonly string _information_7_en = "Press the bone button on the left\nto attack the enemy at a distance.";
    private static readonly string _information_7_ko = "왼쪽 뼈다귀 버튼을 누르면\n뼈를 던져 멀리있는 적을 공격할 수 있습니다.";

    private static readonly string _information_8_en = "This is the SPRING flower.\nStepping on flower to jump higher.";
    private static readonly string _information_8_ko = "앞의 꽃은 SPRING꽃입니다.\n높이 뛰어오를 수 있습니다.";

    private static readonly string _information_9_en = "Complete the stage to collect the three stars.";
    private static readonly string _information_9_ko = "별 3개를 모아 스테이지를 완료하세요.";

    private static readonly string _information_10_en = "You can get the items\nwhen you attack a shining place.";
    private static readonly string _information_10_ko = "반짝이는 곳을 때리면 아이템을 얻을 수 있습니다.";

    private static readonly string _information_11_en = "Press the IN button to enter the cave\nat the entrance to the cave.\n(IN button appears at the entrance to the cave.)";
    private static readonly string _information_11_ko = "동굴 입구에서 IN버튼을 누르면\n동굴로 들어갑니다.\n(IN버튼은 동굴의 입구에서 생깁니다.)";

    private static readonly string _information_12_en = "You can get a variety of items in a cave.";
    private static readonly string _information_12_ko = "동굴에는 각종 아이템 및 별 또는 열쇠를\n얻을 수 있습니다.";

    private static readonly string _information_13_en = "Key item is required to open the gargoyle.\nFind the keys that are hidden all over the stage.";
    private static readonly string _information_13_ko = "열쇠 아이템은 석상을 열기 위해 필요합니다.\n스테이지 곳곳에 숨겨져 있는 열쇠를 찾으세요.";

    private static readonly string _information_14_en = "Gargoyle can be opened with a key.\nFind the key in each gargoyle.";
    private static readonly string _information_14_ko = "석상은 열쇠로 열 수 있습니다.\n석상에 맞는 열쇠를 찾으세요.";

    private static readonly string _information_15_en = "Please be careful.\nIf you fell in the water, the game ends.";
    private static readonly string _information_15_ko = "물에 빠지면 게임은 끝납니다.";

    private static readonly string _information_16_en = "Banana will restore many health stamina.";
    private static readonly string _information_16_ko = "바나나는 상당량의 체력을 회복합니다.";

    private static readonly string _information_21_en = "The terrain is located in the front are not blocked.\nPass through in straight.";
    private static readonly string _information_21_ko = "앞의 지형은 막혀있지 않습니다.\n직진하여 통과해보세요.";

    private static readonly string _information_22_en = "There are hidden terrain around the stage.";
    private static readonly string _information_22_ko = "스테이지 곳곳에는 숨겨진 지형들이 존재 합니다.";

    private static readonly string _information_23_en = "Enter the cave.\nYou can come out across through the cave.";
    private static readonly string _information_23_ko = "동굴로 들어가세요.\n동굴을 통해 맞은편으로 나올 수 있습니다.";

    private static readonly string _information_24_en = "In the cave are interconnected,\nit is possible to make the move to the other exit.";
    private static readonly string _information_24_ko = "서로 연결된 동굴에서는\n다른 출구로 이동 할 수 있습니다.";

    private static readonly string _information_25_en = "This is the SAVE flower.\nOnce revived, and then restart at this point.";
    private static readonly string _information_25_ko = "앞의 꽃은 SAVE꽃입니다.\n부활하면 해당 지점에서 다시 시작합니다.";

    private static readonly string _information_26_en = "Please be careful.\nIf you fell in the pit, the game ends.";
    private static readonly string _information_26_ko = "구덩이에 빠지면 게임은 끝납니다.";

    private static readonly string _information_27_en = "Please be careful.\nJump over the fire.";
    private static readonly string _information_27_ko = "장애물 불을 넘어가세요.";

    private static readonly string _information_28_en = "By using the terrain,\ncome out to other exit at the top.";
    private static readonly string _information_28_ko = "지형을 이용하여 상단있는 다른 출구로 나가세요.";

    private static readonly string _information_31_en = "By using the terrain to move up and down,\nyou will be able to go up to the top.";
    private static readonly string _information_31_ko = "상하로 움직이는 지형을 이용하면\n위로 올라 갈 수 있습니다.";

    private static readonly string _information_32_en = "By using the terrain to move left and right,\nyou will be able to move away to the left and right.";
    private static readonly string _information_32_ko = "좌우로 움직이는 지형을 이용하면\n좌우로 멀리 이동 할 수 있습니다.";

    private static readonly string _information_33_en = "Please be careful.\nAvoid bouncing piranhas in the water.";
    private static readonly string _information_33_ko = "물 속에서 튀어오르는 피라냐를 피하세요.";

    private static readonly string _information_34_en = "Please be careful.\nSpider to attack while moving up and down.";
    private static readonly string _information_34_ko = "거미는 위 아래로 움직이면서 공격합니다.\n타이밍에 맞춰 피하세요.";

    private static readonly string _information_41_en = "If the character is stepping on the moving terrain,\nterrain will be moved.";
    private static readonly string _information_41_ko = "캐릭터가 밟으면 움직입니다.";

    private static readonly string _information_51_en = "Please be careful.\nThere is also a monkey throwing attack.";
    private static readonly string _information_51_ko = "조심하세요.\n던지기 공격하는 원숭이도 있습니다.";

    private static readonly string _information_52_en = "Please be careful.\nWhite monkey is stronger than the other monkeys.";
    private static readonly string _information_52_ko = "조심하세요.\n흰털 원숭이는 다른 원숭이보다 강합니다.";

    private static readonly string _information_53_en = "The cave can enter should break.\n(Attack in the ATTACK button.)";
    private static readonly string _information_53_ko = "부셔서 들어갈 수 있는 동굴입니다.\n(ATTACK 버튼으로 공격하세요.)";

    private static readonly string _information_54_en = "Please be careful.\nGhost monkey can not be hunting.\nAlways be avoided.";
    private static readonly string _information_54_ko = "조심하세요.\n유령 원숭이는 사냥할 수 없습니다.\n무조건 피하세요.";

    private static readonly string _information_55_en = "Please be careful.\nAvoid bouncing stones in the lava.";
    private static readonly string _information_55_ko = "용암 속에서 튀어오르는 돌을 피하세요.";

    private static readonly string _information_56_en = "This is the flower to escape the cave.\nStepping on the flower to escape the cave.";
    private static readonly string _information_56_ko = "동굴을 탈출 하는 꽃입니다.\n밟아서 탈출 하세요.";

    private static readonly string _information_61_en = "This is the BALLOON flower.\nYou can fly by using a balloon.";
    private static readonly string _information_61_ko = "앞에 보이는 꽃은 풍선꽃입니다.\n풍선을 이용하여 하늘을 날 수 있습니다.";

    private static readonly string _information_62_en = "The balloon will rise by pressing the JUMP button.";
    private static readonly string _information_62_ko = "풍선은 JUMP버튼을 누르면 상승합니다.";

    private static readonly string _information_63_en = "If you collide with terrain balloon pops.\nIn some places, you can not go using a balloon.";
    private static readonly string _information_63_ko = "지형에 부딪히면 타고 있는 풍선이 터집니다.\n또한 풍선으로 갈 수 없는 곳도 있습니다.";

    private static readonly string _information_101_en = "There is a boss.";
    private static readonly string _information_101_ko = "이곳에는 보스가 있습니다.";

    private static readonly string _information_102_en = "By using the spring, please jump over the boss.";
    private static readonly string _information_102_ko = "보스는 JMUP로 넘을 수 없습니다. 스프링을 이용해서 뛰어 넘으세요.";

    private static readonly string _information_103_en = "The weakness of the boss is the back of the boss.\nAttacking the back of the boss.";
    private static readonly string _information_103_ko = "보스의 약점은 등입니다.\n보스의 등을 공격하세요.";

    private static readonly string _information_104_en = "If defeat the boss you will be able to get the key.";
    private static readonly string _information_104_ko = "보스를 처치하면 열쇠를 얻을 수 있습니다.";

    private static readonly string _information_111_en = "If the character is stepping on the dropping terrain,\nterrain will be dropped.";
    private static readonly string _information_111_ko = "지형중에는 밟으면 떨어지는 지형도 있습니다.";
    #endregion
    #region UI Strings Functions

    /// <summary>
    /// Returns the selector name for one code, with each of the six codes mapped to its own field
    /// rather than to English. "Hant" is tested before "Hans" even though the fields are declared
    /// the other way round; the codes are distinct, so the order of the tests does not change any
    /// result.
    /// </summary>
    public static string SettingPopupViewSelectLanguageString(string languageCode)
    {
        // Starting from string.Empty gives the result for any code outside the six, so a caller
        // that displays the value gets an empty label instead of an exception.
        string value = string.Empty;

        // String.Equals(string) is ordinal and case-sensitive, so "EN" or "en" match nothing;
        // languageCode must also be non-null, because Equals is called on it.
        if (languageCode.Equals("En")) value = settingPopupView_SelectLanguage_en;
        else if (languageCode.Equals("Ko")) value = settingPopupView_SelectLanguage_ko;
        else if (languageCode.Equals("Hant")) value = settingPopupView_SelectLanguage_hant;
        else if (languageCode.Equals("Hans")) value = settingPopupView_SelectLanguage_hans;
        else if (languageCode.Equals("Ja")) value = settingPopupView_SelectLanguage_ja;
        else if (languageCode.Equals("Fr")) value = settingPopupView_SelectLanguage_fr;

        // The chain is else-if, so at most one branch assigns; the single return hands back that
        // value or the empty default.
        return value;
    }

    /// <summary>
    /// Returns the first item explanation text. Trace: "Ko" selects the Korean field, while "Hant",
    /// "Hans", "Ja" and "Fr" each fall to the English field, so all five non-Korean codes return
    /// the same sentence.
    /// </summary>
    public static string MapSelectSceneUIStageInfoUIPanelItemInfoPopUpContainerItemExplanation1TitleLabelString(string languageCode)
    {
        string value = string.Empty;

        // Giving one of the four fallback codes its own text needs a new field and a change to
        // that branch only; the rest of the chain can stay as is.
        if (languageCode.Equals("En")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_en;
        else if (languageCode.Equals("Ko")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_ko;
        else if (languageCode.Equals("Hant")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_en;
        else if (languageCode.Equals("Hans")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_en;
        else if (languageCode.Equals("Ja")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_en;
        else if (languageCode.Equals("Fr")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation1TitleLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the second item explanation text through the same chain; for example "Ja" fails the
    /// En, Ko, Hant and Hans tests, then takes the English field on its own test.
    /// </summary>
    public static string MapSelectSceneUIStageInfoUIPanelItemInfoPopUpContainerItemExplanation2TitleLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_en;
        else if (languageCode.Equals("Ko")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_ko;
        else if (languageCode.Equals("Hant")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_en;
        else if (languageCode.Equals("Hans")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_en;
        else if (languageCode.Equals("Ja")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_en;
        else if (languageCode.Equals("Fr")) value = _mapSelectSceneUI_StageInfoUIPanel_ItemInfoPopUpContainer_ItemExplanation2TitleLabel_en;

        // Returns string.Empty when no branch matched, for instance for "ko" in lower case.
        return value;
    }

    /// <summary>
    /// Returns the exit prompt: "Ko" gives the Korean question and "Fr" the English "Do you want to
    /// exit?".
    /// </summary>
    public static string ExitUIPanelExitMessageLabelString(string languageCode)
    {
        // The empty default is all an unrecognized code gets; the caller receives no other signal
        // that the code was unknown.
        string value = string.Empty;

        if (languageCode.Equals("En")) value = ExitUIPanel_ExitMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = ExitUIPanel_ExitMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = ExitUIPanel_ExitMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = ExitUIPanel_ExitMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = ExitUIPanel_ExitMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = ExitUIPanel_ExitMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the update-required alert, which spans two lines in both languages because of the
    /// embedded newline.
    /// </summary>
    public static string AlertUIPanelUpdateMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        // As in the other lookups, the En test comes first; because the six codes are distinct,
        // moving a branch changes only how many comparisons run, not the result.
        if (languageCode.Equals("En")) value = AlertUIPanel_UpdateMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_UpdateMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_UpdateMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_UpdateMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_UpdateMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_UpdateMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the CRC error alert; its "(2)" marker is what sets it apart from the text of
    /// AlertUIPanelDataErrorMessageLabelString.
    /// </summary>
    public static string AlertUIPanelCRCErrorMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = AlertUIPanel_CRCErrorMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_CRCErrorMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_CRCErrorMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_CRCErrorMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_CRCErrorMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_CRCErrorMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the alert form of the connection failure; ToastMessageConnectFailString returns
    /// different wording for the same kind of failure.
    /// </summary>
    public static string AlertUIPanelConnectFailMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = AlertUIPanel_ConnectFailMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_ConnectFailMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_ConnectFailMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_ConnectFailMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_ConnectFailMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_ConnectFailMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the ruby purchase failure alert; "Hans" passes the En, Ko and Hant tests without a
    /// match, reaches its own branch and gets the English text.
    /// </summary>
    public static string AlertUIPanelPurchaseErrorMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = AlertUIPanel_PurchaseErrorMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_PurchaseErrorMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_PurchaseErrorMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_PurchaseErrorMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_PurchaseErrorMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_PurchaseErrorMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the one-line cancellation alert; "Ko" gives the Korean sentence, and the other known
    /// codes give "The payment has been canceled.".
    /// </summary>
    public static string AlertUIPanelPurchaseCancelMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = AlertUIPanel_PurchaseCancelMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_PurchaseCancelMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_PurchaseCancelMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_PurchaseCancelMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_PurchaseCancelMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_PurchaseCancelMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the purchasing-system error alert, the first half of the pair whose second half
    /// comes from AlertUIPanelPurchaseSystemRecoverMessageLabelString.
    /// </summary>
    public static string AlertUIPanelPurchaseSystemErrorMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = AlertUIPanel_PurchaseSystemErrorMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_PurchaseSystemErrorMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_PurchaseSystemErrorMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_PurchaseSystemErrorMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_PurchaseSystemErrorMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_PurchaseSystemErrorMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the message for a recovered payment: the two-line Korean text for "Ko", and the
    /// two-line English text for the other five known codes.
    /// </summary>
    public static string AlertUIPanelPurchaseSystemRecoverMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = AlertUIPanel_PurchaseSystemRecoverMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_PurchaseSystemRecoverMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_PurchaseSystemRecoverMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_PurchaseSystemRecoverMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_PurchaseSystemRecoverMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_PurchaseSystemRecoverMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Returns the data error alert, which is the CRC text without the "(2)" marker.
    /// </summary>
    public static string AlertUIPanelDataErrorMessageLabelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = AlertUIPanel_DataErrorMessageLabel_en;
        else if (languageCode.Equals("Ko")) value = AlertUIPanel_DataErrorMessageLabel_ko;
        else if (languageCode.Equals("Hant")) value = AlertUIPanel_DataErrorMessageLabel_en;
        else if (languageCode.Equals("Hans")) value = AlertUIPanel_DataErrorMessageLabel_en;
        else if (languageCode.Equals("Ja")) value = AlertUIPanel_DataErrorMessageLabel_en;
        else if (languageCode.Equals("Fr")) value = AlertUIPanel_DataErrorMessageLabel_en;

        return value;
    }

    /// <summary>
    /// Formats the revive button caption with itemCount, but the caption has no format item, so
    /// ("En", 3) and ("En", 0) both return "Revive", and ("Ko", 3) returns the Korean caption
    /// unchanged.
    /// </summary>
    public static string GameResultFailureUIPanelReviveContainerOkButtonLabelString(string languageCode, int itemCount)
    {
        string value = string.Empty;

        // itemCount is converted to text here before the call, but with no {0} in the caption the
        // converted value does not appear in the result.
        if (languageCode.Equals("En")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Ko")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_ko, itemCount.ToString());
        else if (languageCode.Equals("Hant")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Hans")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Ja")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Fr")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_OkButtonLabel_en, itemCount.ToString());

        return value;
    }

    /// <summary>
    /// Builds the revive prompt by putting itemCount into {0}. Trace: ("En", 2) gives "[14416e]Do
    /// you want to\nrevive the character\nusing the [ff7d3c][revival Item] 2[-]?[-]"; ("Ko", 2)
    /// puts 2 before the counter word on the middle line.
    /// </summary>
    public static string GameResultFailureUIPanelReviveContainerReviveExplanationLabelString(string languageCode, int itemCount)
    {
        string value = string.Empty;

        // string.Format runs only inside the matched branch, so an unknown code skips formatting
        // and returns plain string.Empty without the count.
        if (languageCode.Equals("En")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Ko")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_ko, itemCount.ToString());
        else if (languageCode.Equals("Hant")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Hans")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Ja")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_en, itemCount.ToString());
        else if (languageCode.Equals("Fr")) value = string.Format(GameResultFailureUIPanel_ReviveContainer_ReviveExplanationLabel_en, itemCount.ToString());

        return value;
    }

    /// <summary>
    /// Returns the general purchase success toast, "Purchase succeeded." for each non-Korean known
    /// code.
    /// </summary>
    public static string ToastMessagePurchaseSuccessString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessagePurchaseSuccess_en;
        else if (languageCode.Equals("Ko")) value = _toastMessagePurchaseSuccess_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessagePurchaseSuccess_en;
        else if (languageCode.Equals("Hans")) value = _toastMessagePurchaseSuccess_en;
        else if (languageCode.Equals("Ja")) value = _toastMessagePurchaseSuccess_en;
        else if (languageCode.Equals("Fr")) value = _toastMessagePurchaseSuccess_en;

        return value;
    }

    /// <summary>
    /// Returns the weapon-inventory-full toast, which is a single line in both languages.
    /// </summary>
    public static string ToastMessageRangedWeaponFullString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageRangedWeaponFull_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageRangedWeaponFull_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageRangedWeaponFull_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageRangedWeaponFull_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageRangedWeaponFull_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageRangedWeaponFull_en;

        return value;
    }

    /// <summary>
    /// Returns the no-more-purchase toast; "Ja" traces to the English field and gives "You will not
    /// be able to purchase any more.".
    /// </summary>
    public static string ToastMessageNoPurchaseString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNoPurchase_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNoPurchase_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNoPurchase_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNoPurchase_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNoPurchase_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNoPurchase_en;

        return value;
    }

    /// <summary>
    /// Returns the full-health toast; unlike the partial recovery toast that follows, it has no
    /// format item and needs no extra argument.
    /// </summary>
    public static string ToastMessageHealthGaugeFullString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageHealthGaugeFull_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageHealthGaugeFull_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageHealthGaugeFull_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageHealthGaugeFull_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageHealthGaugeFull_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageHealthGaugeFull_en;

        return value;
    }

    /// <summary>
    /// Inserts recoveryAmount before the literal % sign. Trace: ("En", 25) gives "Character of
    /// health has been restored 25%."; ("Ko", 25) gives the Korean sentence with "25%" in the
    /// middle. The number is shown as passed, with no clamping to a 0 to 100 range here.
    /// </summary>
    public static string ToastMessageHealthGaugeRecoverySuccessString(string languageCode, int recoveryAmount)
    {
        string value = string.Empty;

        // recoveryAmount is converted and formatted only inside the matched branch; an unknown
        // code leaves the result at string.Empty.
        if (languageCode.Equals("En")) value = string.Format(_toastMessageHealthGaugeRecoverySuccess_en, recoveryAmount.ToString());
        else if (languageCode.Equals("Ko")) value = string.Format(_toastMessageHealthGaugeRecoverySuccess_ko, recoveryAmount.ToString());
        else if (languageCode.Equals("Hant")) value = string.Format(_toastMessageHealthGaugeRecoverySuccess_en, recoveryAmount.ToString());
        else if (languageCode.Equals("Hans")) value = string.Format(_toastMessageHealthGaugeRecoverySuccess_en, recoveryAmount.ToString());
        else if (languageCode.Equals("Ja")) value = string.Format(_toastMessageHealthGaugeRecoverySuccess_en, recoveryAmount.ToString());
        else if (languageCode.Equals("Fr")) value = string.Format(_toastMessageHealthGaugeRecoverySuccess_en, recoveryAmount.ToString());

        return value;
    }

    /// <summary>
    /// Returns the ruby purchase success toast, "Purchased the rubies." for the five non-Korean
    /// known codes.
    /// </summary>
    public static string ToastMessageGameMoneyPurchaseSuccessString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageGameMoneyPurchaseSuccess_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageGameMoneyPurchaseSuccess_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageGameMoneyPurchaseSuccess_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageGameMoneyPurchaseSuccess_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageGameMoneyPurchaseSuccess_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageGameMoneyPurchaseSuccess_en;

        return value;
    }

    /// <summary>
    /// Returns the ruby purchase failure toast; it has the same words as the purchase error alert
    /// but is read from its own field.
    /// </summary>
    public static string ToastMessageGameMoneyPurchaseFailString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageGameMoneyPurchaseFail_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageGameMoneyPurchaseFail_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageGameMoneyPurchaseFail_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageGameMoneyPurchaseFail_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageGameMoneyPurchaseFail_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageGameMoneyPurchaseFail_en;

        return value;
    }

    /// <summary>
    /// Returns the coin purchase success toast, the coin counterpart of
    /// ToastMessageGameMoneyPurchaseSuccessString.
    /// </summary>
    public static string ToastMessageGameCoinPurchaseSuccessString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageGameCoinPurchaseSuccess_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageGameCoinPurchaseSuccess_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageGameCoinPurchaseSuccess_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageGameCoinPurchaseSuccess_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageGameCoinPurchaseSuccess_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageGameCoinPurchaseSuccess_en;

        return value;
    }

    /// <summary>
    /// Returns the coin purchase failure toast, two lines in both languages, with the second line
    /// asking for another try.
    /// </summary>
    public static string ToastMessageGameCoinPurchaseFailString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageGameCoinPurchaseFail_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageGameCoinPurchaseFail_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageGameCoinPurchaseFail_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageGameCoinPurchaseFail_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageGameCoinPurchaseFail_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageGameCoinPurchaseFail_en;

        return value;
    }

    /// <summary>
    /// Returns the not-enough-ruby toast; "Hant" takes the English two-line text.
    /// </summary>
    public static string ToastMessageNotEnoughRubyString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNotEnoughRuby_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNotEnoughRuby_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNotEnoughRuby_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNotEnoughRuby_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNotEnoughRuby_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNotEnoughRuby_en;

        return value;
    }

    /// <summary>
    /// Returns the not-enough-coin toast, built the same way as the ruby one but from separate
    /// fields.
    /// </summary>
    public static string ToastMessageNotEnoughCoinString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNotEnoughCoin_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNotEnoughCoin_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNotEnoughCoin_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNotEnoughCoin_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNotEnoughCoin_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNotEnoughCoin_en;

        return value;
    }

    /// <summary>
    /// Returns the toast form of the connection failure; its Korean wording differs from the alert
    /// form's Korean, so the two are not interchangeable.
    /// </summary>
    public static string ToastMessageConnectFailString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageConnectFail_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageConnectFail_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageConnectFail_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageConnectFail_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageConnectFail_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageConnectFail_en;

        return value;
    }

    /// <summary>
    /// Returns the not-enough-revive toast; both versions are two lines, with the English second
    /// line naming the item to purchase.
    /// </summary>
    public static string ToastMessageNotEnoughReviveString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNotEnoughRevive_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNotEnoughRevive_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNotEnoughRevive_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNotEnoughRevive_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNotEnoughRevive_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNotEnoughRevive_en;

        return value;
    }

    /// <summary>
    /// Returns the thank-you reward toast; the 500 inside is fixed text, so the result does not
    /// follow any reward value kept elsewhere.
    /// </summary>
    public static string ToastMessageThanksRewardString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageThanksReward_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageThanksReward_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageThanksReward_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageThanksReward_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageThanksReward_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageThanksReward_en;

        return value;
    }

    /// <summary>
    /// Returns the yellow key toast; "Fr" gives "You need a yellow key.".
    /// </summary>
    public static string ToastMessageNeedYellowKeyString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNeedYellowKey_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNeedYellowKey_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNeedYellowKey_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNeedYellowKey_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNeedYellowKey_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNeedYellowKey_en;

        return value;
    }

    /// <summary>
    /// Returns the blue key toast, one of four parallel key lookups that differ only in the fields
    /// they read.
    /// </summary>
    public static string ToastMessageNeedBlueKeyString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNeedBlueKey_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNeedBlueKey_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNeedBlueKey_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNeedBlueKey_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNeedBlueKey_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNeedBlueKey_en;

        return value;
    }

    /// <summary>
    /// Returns the red key toast; a lower-case code such as "ko" matches no branch and returns
    /// string.Empty.
    /// </summary>
    public static string ToastMessageNeedRedKeyString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNeedRedKey_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNeedRedKey_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNeedRedKey_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNeedRedKey_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNeedRedKey_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNeedRedKey_en;

        return value;
    }

    /// <summary>
    /// Returns the green key toast, the last of the four key lookups.
    /// </summary>
    public static string ToastMessageNeedGreenKeyString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _toastMessageNeedGreenKey_en;
        else if (languageCode.Equals("Ko")) value = _toastMessageNeedGreenKey_ko;
        else if (languageCode.Equals("Hant")) value = _toastMessageNeedGreenKey_en;
        else if (languageCode.Equals("Hans")) value = _toastMessageNeedGreenKey_en;
        else if (languageCode.Equals("Ja")) value = _toastMessageNeedGreenKey_en;
        else if (languageCode.Equals("Fr")) value = _toastMessageNeedGreenKey_en;

        return value;
    }

    /// <summary>
    /// Returns the OK caption: "OK" for the five non-Korean known codes and the Korean caption for
    /// "Ko".
    /// </summary>
    public static string ButtonTitleOkString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleOk_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleOk_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleOk_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleOk_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleOk_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleOk_en;

        return value;
    }

    /// <summary>
    /// Returns the Exit caption, a separate field from the exit prompt text returned by
    /// ExitUIPanelExitMessageLabelString.
    /// </summary>
    public static string ButtonTitleExitString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleExit_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleExit_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleExit_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleExit_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleExit_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleExit_en;

        return value;
    }

    /// <summary>
    /// Returns the Cancel caption; an unknown code gives an empty caption.
    /// </summary>
    public static string ButtonTitleCancelString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleCancel_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleCancel_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleCancel_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleCancel_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleCancel_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleCancel_en;

        return value;
    }

    /// <summary>
    /// Returns the YES caption, written in capitals in the English field.
    /// </summary>
    public static string ButtonTitleYesString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleYes_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleYes_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleYes_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleYes_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleYes_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleYes_en;

        return value;
    }

    /// <summary>
    /// Returns the NO caption, the pair of ButtonTitleYesString, also in capitals in English.
    /// </summary>
    public static string ButtonTitleNoString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleNo_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleNo_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleNo_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleNo_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleNo_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleNo_en;

        return value;
    }

    /// <summary>
    /// Returns the Reward caption; the English is one word, while the Korean is a short phrase.
    /// </summary>
    public static string ButtonTitleRewardString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleReward_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleReward_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleReward_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleReward_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleReward_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleReward_en;

        return value;
    }

    /// <summary>
    /// Returns the more-purchase caption, "More" in English, which is shorter than the Korean
    /// caption.
    /// </summary>
    public static string ButtonTitleMorePurchaseString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleMorePurchase_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleMorePurchase_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleMorePurchase_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleMorePurchase_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleMorePurchase_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleMorePurchase_en;

        return value;
    }

    /// <summary>
    /// Returns the map selection caption; the English "Select Map" is the only two-word caption in
    /// English here.
    /// </summary>
    public static string ButtonTitleSelectMapString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleSelectMap_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleSelectMap_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleSelectMap_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleSelectMap_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleSelectMap_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleSelectMap_en;

        return value;
    }

    /// <summary>
    /// Returns the Restart caption, a field separate from the one that ButtonTitlePlayStageString
    /// returns.
    /// </summary>
    public static string ButtonTitleRestartString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitleRestart_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitleRestart_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitleRestart_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitleRestart_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitleRestart_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitleRestart_en;

        return value;
    }

    /// <summary>
    /// Returns the play-stage caption, "Play" for the non-Korean known codes.
    /// </summary>
    public static string ButtonTitlePlayStageString(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _buttonTitlePlayStage_en;
        else if (languageCode.Equals("Ko")) value = _buttonTitlePlayStage_ko;
        else if (languageCode.Equals("Hant")) value = _buttonTitlePlayStage_en;
        else if (languageCode.Equals("Hans")) value = _buttonTitlePlayStage_en;
        else if (languageCode.Equals("Ja")) value = _buttonTitlePlayStage_en;
        else if (languageCode.Equals("Fr")) value = _buttonTitlePlayStage_en;

        return value;
    }

    /// <summary>
    /// Returns tip 1; the English text has two lines and the Korean one, so the displayed height
    /// differs by language.
    /// </summary>
    public static string Information1String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_1_en;
        else if (languageCode.Equals("Ko")) value = _information_1_ko;
        else if (languageCode.Equals("Hant")) value = _information_1_en;
        else if (languageCode.Equals("Hans")) value = _information_1_en;
        else if (languageCode.Equals("Ja")) value = _information_1_en;
        else if (languageCode.Equals("Fr")) value = _information_1_en;

        return value;
    }
    /// <summary>
    /// Returns tip 2; the English text has three lines and the Korean two.
    /// </summary>
    public static string Information2String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_2_en;
        else if (languageCode.Equals("Ko")) value = _information_2_ko;
        else if (languageCode.Equals("Hant")) value = _information_2_en;
        else if (languageCode.Equals("Hans")) value = _information_2_en;
        else if (languageCode.Equals("Ja")) value = _information_2_en;
        else if (languageCode.Equals("Fr")) value = _information_2_en;

        return value;
    }
    /// <summary>
    /// Returns tip 3, one line in both languages, naming the JUMP button in capitals in each.
    /// </summary>
    public static string Information3String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_3_en;
        else if (languageCode.Equals("Ko")) value = _information_3_ko;
        else if (languageCode.Equals("Hant")) value = _information_3_en;
        else if (languageCode.Equals("Hans")) value = _information_3_en;
        else if (languageCode.Equals("Ja")) value = _information_3_en;
        else if (languageCode.Equals("Fr")) value = _information_3_en;

        return value;
    }
    /// <summary>
    /// Returns tip 4; the English is one line, while the Korean adds a second, parenthetical line
    /// that has no English counterpart.
    /// </summary>
    public static string Information4String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_4_en;
        else if (languageCode.Equals("Ko")) value = _information_4_ko;
        else if (languageCode.Equals("Hant")) value = _information_4_en;
        else if (languageCode.Equals("Hans")) value = _information_4_en;
        else if (languageCode.Equals("Ja")) value = _information_4_en;
        else if (languageCode.Equals("Fr")) value = _information_4_en;

        return value;
    }
    /// <summary>
    /// Returns tip 5, one line in both languages, naming the ATTACK button.
    /// </summary>
    public static string Information5String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_5_en;
        else if (languageCode.Equals("Ko")) value = _information_5_ko;
        else if (languageCode.Equals("Hant")) value = _information_5_en;
        else if (languageCode.Equals("Hans")) value = _information_5_en;
        else if (languageCode.Equals("Ja")) value = _information_5_en;
        else if (languageCode.Equals("Fr")) value = _information_5_en;

        return value;
    }
    /// <summary>
    /// Returns tip 6; both versions are two lines.
    /// </summary>
    public static string Information6String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_6_en;
        else if (languageCode.Equals("Ko")) value = _information_6_ko;
        else if (languageCode.Equals("Hant")) value = _information_6_en;
        else if (languageCode.Equals("Hans")) value = _information_6_en;
        else if (languageCode.Equals("Ja")) value = _information_6_en;
        else if (languageCode.Equals("Fr")) value = _information_6_en;

        return value;
    }
    /// <summary>
    /// Returns tip 7; both versions are two lines.
    /// </summary>
    public static string Information7String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_7_en;
        else if (languageCode.Equals("Ko")) value = _information_7_ko;
        else if (languageCode.Equals("Hant")) value = _information_7_en;
        else if (languageCode.Equals("Hans")) value = _information_7_en;
        else if (languageCode.Equals("Ja")) value = _information_7_en;
        else if (languageCode.Equals("Fr")) value = _information_7_en;

        return value;
    }
    /// <summary>
    /// Returns tip 8, two lines in both languages, naming the SPRING flower in capitals.
    /// </summary>
    public static string Information8String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_8_en;
        else if (languageCode.Equals("Ko")) value = _information_8_ko;
        else if (languageCode.Equals("Hant")) value = _information_8_en;
        else if (languageCode.Equals("Hans")) value = _information_8_en;
        else if (languageCode.Equals("Ja")) value = _information_8_en;
        else if (languageCode.Equals("Fr")) value = _information_8_en;

        return value;
    }
    /// <summary>
    /// Returns tip 9, a single line in both languages.
    /// </summary>
    public static string Information9String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_9_en;
        else if (languageCode.Equals("Ko")) value = _information_9_ko;
        else if (languageCode.Equals("Hant")) value = _information_9_en;
        else if (languageCode.Equals("Hans")) value = _information_9_en;
        else if (languageCode.Equals("Ja")) value = _information_9_en;
        else if (languageCode.Equals("Fr")) value = _information_9_en;

        return value;
    }
    /// <summary>
    /// Returns tip 10; the English has two lines and the Korean one.
    /// </summary>
    public static string Information10String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_10_en;
        else if (languageCode.Equals("Ko")) value = _information_10_ko;
        else if (languageCode.Equals("Hant")) value = _information_10_en;
        else if (languageCode.Equals("Hans")) value = _information_10_en;
        else if (languageCode.Equals("Ja")) value = _information_10_en;
        else if (languageCode.Equals("Fr")) value = _information_10_en;

        return value;
    }
    /// <summary>
    /// Returns tip 11; both versions have three lines, with the third in parentheses.
    /// </summary>
    public static string Information11String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_11_en;
        else if (languageCode.Equals("Ko")) value = _information_11_ko;
        else if (languageCode.Equals("Hant")) value = _information_11_en;
        else if (languageCode.Equals("Hans")) value = _information_11_en;
        else if (languageCode.Equals("Ja")) value = _information_11_en;
        else if (languageCode.Equals("Fr")) value = _information_11_en;

        return value;
    }
    /// <summary>
    /// Returns tip 12; the English is one line, while the Korean runs to two and lists more item
    /// kinds.
    /// </summary>
    public static string Information12String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_12_en;
        else if (languageCode.Equals("Ko")) value = _information_12_ko;
        else if (languageCode.Equals("Hant")) value = _information_12_en;
        else if (languageCode.Equals("Hans")) value = _information_12_en;
        else if (languageCode.Equals("Ja")) value = _information_12_en;
        else if (languageCode.Equals("Fr")) value = _information_12_en;

        return value;
    }
    /// <summary>
    /// Returns tip 13; both versions are two lines.
    /// </summary>
    public static string Information13String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_13_en;
        else if (languageCode.Equals("Ko")) value = _information_13_ko;
        else if (languageCode.Equals("Hant")) value = _information_13_en;
        else if (languageCode.Equals("Hans")) value = _information_13_en;
        else if (languageCode.Equals("Ja")) value = _information_13_en;
        else if (languageCode.Equals("Fr")) value = _information_13_en;

        return value;
    }
    /// <summary>
    /// Returns tip 14; both versions are two lines.
    /// </summary>
    public static string Information14String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_14_en;
        else if (languageCode.Equals("Ko")) value = _information_14_ko;
        else if (languageCode.Equals("Hant")) value = _information_14_en;
        else if (languageCode.Equals("Hans")) value = _information_14_en;
        else if (languageCode.Equals("Ja")) value = _information_14_en;
        else if (languageCode.Equals("Fr")) value = _information_14_en;

        return value;
    }
    /// <summary>
    /// Returns tip 15; the English has two lines with a warning first, and the Korean a single
    /// line.
    /// </summary>
    public static string Information15String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_15_en;
        else if (languageCode.Equals("Ko")) value = _information_15_ko;
        else if (languageCode.Equals("Hant")) value = _information_15_en;
        else if (languageCode.Equals("Hans")) value = _information_15_en;
        else if (languageCode.Equals("Ja")) value = _information_15_en;
        else if (languageCode.Equals("Fr")) value = _information_15_en;

        return value;
    }
    /// <summary>
    /// Returns tip 16, one line in both languages; it is the last tip before the numbering jumps to
    /// 21.
    /// </summary>
    public static string Information16String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_16_en;
        else if (languageCode.Equals("Ko")) value = _information_16_ko;
        else if (languageCode.Equals("Hant")) value = _information_16_en;
        else if (languageCode.Equals("Hans")) value = _information_16_en;
        else if (languageCode.Equals("Ja")) value = _information_16_en;
        else if (languageCode.Equals("Fr")) value = _information_16_en;

        return value;
    }
    /// <summary>
    /// Returns tip 21, the first after the gap from 17 to 20; both versions are two lines.
    /// </summary>
    public static string Information21String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_21_en;
        else if (languageCode.Equals("Ko")) value = _information_21_ko;
        else if (languageCode.Equals("Hant")) value = _information_21_en;
        else if (languageCode.Equals("Hans")) value = _information_21_en;
        else if (languageCode.Equals("Ja")) value = _information_21_en;
        else if (languageCode.Equals("Fr")) value = _information_21_en;

        return value;
    }
    /// <summary>
    /// Returns tip 22, one line in both languages.
    /// </summary>
    public static string Information22String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_22_en;
        else if (languageCode.Equals("Ko")) value = _information_22_ko;
        else if (languageCode.Equals("Hant")) value = _information_22_en;
        else if (languageCode.Equals("Hans")) value = _information_22_en;
        else if (languageCode.Equals("Ja")) value = _information_22_en;
        else if (languageCode.Equals("Fr")) value = _information_22_en;

        return value;
    }
    /// <summary>
    /// Returns tip 23; both versions are two lines.
    /// </summary>
    public static string Information23String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_23_en;
        else if (languageCode.Equals("Ko")) value = _information_23_ko;
        else if (languageCode.Equals("Hant")) value = _information_23_en;
        else if (languageCode.Equals("Hans")) value = _information_23_en;
        else if (languageCode.Equals("Ja")) value = _information_23_en;
        else if (languageCode.Equals("Fr")) value = _information_23_en;

        return value;
    }
    /// <summary>
    /// Returns tip 24; both versions are two lines.
    /// </summary>
    public static string Information24String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_24_en;
        else if (languageCode.Equals("Ko")) value = _information_24_ko;
        else if (languageCode.Equals("Hant")) value = _information_24_en;
        else if (languageCode.Equals("Hans")) value = _information_24_en;
        else if (languageCode.Equals("Ja")) value = _information_24_en;
        else if (languageCode.Equals("Fr")) value = _information_24_en;

        return value;
    }
    /// <summary>
    /// Returns tip 25, two lines in both languages, naming the SAVE flower.
    /// </summary>
    public static string Information25String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_25_en;
        else if (languageCode.Equals("Ko")) value = _information_25_ko;
        else if (languageCode.Equals("Hant")) value = _information_25_en;
        else if (languageCode.Equals("Hans")) value = _information_25_en;
        else if (languageCode.Equals("Ja")) value = _information_25_en;
        else if (languageCode.Equals("Fr")) value = _information_25_en;

        return value;
    }
    /// <summary>
    /// Returns tip 26; the English has two lines and the Korean one.
    /// </summary>
    public static string Information26String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_26_en;
        else if (languageCode.Equals("Ko")) value = _information_26_ko;
        else if (languageCode.Equals("Hant")) value = _information_26_en;
        else if (languageCode.Equals("Hans")) value = _information_26_en;
        else if (languageCode.Equals("Ja")) value = _information_26_en;
        else if (languageCode.Equals("Fr")) value = _information_26_en;

        return value;
    }
    /// <summary>
    /// Returns tip 27; the English has two lines and the Korean one.
    /// </summary>
    public static string Information27String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_27_en;
        else if (languageCode.Equals("Ko")) value = _information_27_ko;
        else if (languageCode.Equals("Hant")) value = _information_27_en;
        else if (languageCode.Equals("Hans")) value = _information_27_en;
        else if (languageCode.Equals("Ja")) value = _information_27_en;
        else if (languageCode.Equals("Fr")) value = _information_27_en;

        return value;
    }
    /// <summary>
    /// Returns tip 28, the last before the jump to 31; the English has two lines and the Korean
    /// one.
    /// </summary>
    public static string Information28String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_28_en;
        else if (languageCode.Equals("Ko")) value = _information_28_ko;
        else if (languageCode.Equals("Hant")) value = _information_28_en;
        else if (languageCode.Equals("Hans")) value = _information_28_en;
        else if (languageCode.Equals("Ja")) value = _information_28_en;
        else if (languageCode.Equals("Fr")) value = _information_28_en;

        return value;
    }
    /// <summary>
    /// Returns tip 31; both versions are two lines.
    /// </summary>
    public static string Information31String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_31_en;
        else if (languageCode.Equals("Ko")) value = _information_31_ko;
        else if (languageCode.Equals("Hant")) value = _information_31_en;
        else if (languageCode.Equals("Hans")) value = _information_31_en;
        else if (languageCode.Equals("Ja")) value = _information_31_en;
        else if (languageCode.Equals("Fr")) value = _information_31_en;

        return value;
    }
    /// <summary>
    /// Returns tip 32; both versions are two lines.
    /// </summary>
    public static string Information32String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_32_en;
        else if (languageCode.Equals("Ko")) value = _information_32_ko;
        else if (languageCode.Equals("Hant")) value = _information_32_en;
        else if (languageCode.Equals("Hans")) value = _information_32_en;
        else if (languageCode.Equals("Ja")) value = _information_32_en;
        else if (languageCode.Equals("Fr")) value = _information_32_en;

        return value;
    }
    /// <summary>
    /// Returns tip 33; the English opens with a warning line and has two lines, while the Korean
    /// has one.
    /// </summary>
    public static string Information33String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_33_en;
        else if (languageCode.Equals("Ko")) value = _information_33_ko;
        else if (languageCode.Equals("Hant")) value = _information_33_en;
        else if (languageCode.Equals("Hans")) value = _information_33_en;
        else if (languageCode.Equals("Ja")) value = _information_33_en;
        else if (languageCode.Equals("Fr")) value = _information_33_en;

        return value;
    }
    /// <summary>
    /// Returns tip 34; both versions are two lines.
    /// </summary>
    public static string Information34String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_34_en;
        else if (languageCode.Equals("Ko")) value = _information_34_ko;
        else if (languageCode.Equals("Hant")) value = _information_34_en;
        else if (languageCode.Equals("Hans")) value = _information_34_en;
        else if (languageCode.Equals("Ja")) value = _information_34_en;
        else if (languageCode.Equals("Fr")) value = _information_34_en;

        return value;
    }
    /// <summary>
    /// Returns tip 41, the only tip numbered in the forties; the English has two lines and the
    /// Korean one.
    /// </summary>
    public static string Information41String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_41_en;
        else if (languageCode.Equals("Ko")) value = _information_41_ko;
        else if (languageCode.Equals("Hant")) value = _information_41_en;
        else if (languageCode.Equals("Hans")) value = _information_41_en;
        else if (languageCode.Equals("Ja")) value = _information_41_en;
        else if (languageCode.Equals("Fr")) value = _information_41_en;

        return value;
    }
    /// <summary>
    /// Returns tip 51; both versions are two lines, each opening with a warning.
    /// </summary>
    public static string Information51String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_51_en;
        else if (languageCode.Equals("Ko")) value = _information_51_ko;
        else if (languageCode.Equals("Hant")) value = _information_51_en;
        else if (languageCode.Equals("Hans")) value = _information_51_en;
        else if (languageCode.Equals("Ja")) value = _information_51_en;
        else if (languageCode.Equals("Fr")) value = _information_51_en;

        return value;
    }
    /// <summary>
    /// Returns tip 52; both versions are two lines.
    /// </summary>
    public static string Information52String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_52_en;
        else if (languageCode.Equals("Ko")) value = _information_52_ko;
        else if (languageCode.Equals("Hant")) value = _information_52_en;
        else if (languageCode.Equals("Hans")) value = _information_52_en;
        else if (languageCode.Equals("Ja")) value = _information_52_en;
        else if (languageCode.Equals("Fr")) value = _information_52_en;

        return value;
    }
    /// <summary>
    /// Returns tip 53; both versions are two lines, with the second in parentheses naming the
    /// ATTACK button.
    /// </summary>
    public static string Information53String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_53_en;
        else if (languageCode.Equals("Ko")) value = _information_53_ko;
        else if (languageCode.Equals("Hant")) value = _information_53_en;
        else if (languageCode.Equals("Hans")) value = _information_53_en;
        else if (languageCode.Equals("Ja")) value = _information_53_en;
        else if (languageCode.Equals("Fr")) value = _information_53_en;

        return value;
    }
    /// <summary>
    /// Returns tip 54; both versions have three lines.
    /// </summary>
    public static string Information54String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_54_en;
        else if (languageCode.Equals("Ko")) value = _information_54_ko;
        else if (languageCode.Equals("Hant")) value = _information_54_en;
        else if (languageCode.Equals("Hans")) value = _information_54_en;
        else if (languageCode.Equals("Ja")) value = _information_54_en;
        else if (languageCode.Equals("Fr")) value = _information_54_en;

        return value;
    }
    /// <summary>
    /// Returns tip 55; the English has two lines and the Korean one.
    /// </summary>
    public static string Information55String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_55_en;
        else if (languageCode.Equals("Ko")) value = _information_55_ko;
        else if (languageCode.Equals("Hant")) value = _information_55_en;
        else if (languageCode.Equals("Hans")) value = _information_55_en;
        else if (languageCode.Equals("Ja")) value = _information_55_en;
        else if (languageCode.Equals("Fr")) value = _information_55_en;

        return value;
    }
    /// <summary>
    /// Returns tip 56, the last of the fifties; both versions are two lines.
    /// </summary>
    public static string Information56String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_56_en;
        else if (languageCode.Equals("Ko")) value = _information_56_ko;
        else if (languageCode.Equals("Hant")) value = _information_56_en;
        else if (languageCode.Equals("Hans")) value = _information_56_en;
        else if (languageCode.Equals("Ja")) value = _information_56_en;
        else if (languageCode.Equals("Fr")) value = _information_56_en;

        return value;
    }
    /// <summary>
    /// Returns tip 61, two lines in both languages, naming the BALLOON flower in the English.
    /// </summary>
    public static string Information61String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_61_en;
        else if (languageCode.Equals("Ko")) value = _information_61_ko;
        else if (languageCode.Equals("Hant")) value = _information_61_en;
        else if (languageCode.Equals("Hans")) value = _information_61_en;
        else if (languageCode.Equals("Ja")) value = _information_61_en;
        else if (languageCode.Equals("Fr")) value = _information_61_en;

        return value;
    }
    /// <summary>
    /// Returns tip 62, one line in both languages, naming the JUMP button.
    /// </summary>
    public static string Information62String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_62_en;
        else if (languageCode.Equals("Ko")) value = _information_62_ko;
        else if (languageCode.Equals("Hant")) value = _information_62_en;
        else if (languageCode.Equals("Hans")) value = _information_62_en;
        else if (languageCode.Equals("Ja")) value = _information_62_en;
        else if (languageCode.Equals("Fr")) value = _information_62_en;

        return value;
    }
    /// <summary>
    /// Returns tip 63; both versions are two lines.
    /// </summary>
    public static string Information63String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_63_en;
        else if (languageCode.Equals("Ko")) value = _information_63_ko;
        else if (languageCode.Equals("Hant")) value = _information_63_en;
        else if (languageCode.Equals("Hans")) value = _information_63_en;
        else if (languageCode.Equals("Ja")) value = _information_63_en;
        else if (languageCode.Equals("Fr")) value = _information_63_en;

        return value;
    }
    /// <summary>
    /// Returns tip 101, the first of the hundreds; one line in both languages.
    /// </summary>
    public static string Information101String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_101_en;
        else if (languageCode.Equals("Ko")) value = _information_101_ko;
        else if (languageCode.Equals("Hant")) value = _information_101_en;
        else if (languageCode.Equals("Hans")) value = _information_101_en;
        else if (languageCode.Equals("Ja")) value = _information_101_en;
        else if (languageCode.Equals("Fr")) value = _information_101_en;

        return value;
    }
    /// <summary>
    /// Returns tip 102, one line in both languages; the Korean text adds a sentence that the
    /// English does not have.
    /// </summary>
    public static string Information102String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_102_en;
        else if (languageCode.Equals("Ko")) value = _information_102_ko;
        else if (languageCode.Equals("Hant")) value = _information_102_en;
        else if (languageCode.Equals("Hans")) value = _information_102_en;
        else if (languageCode.Equals("Ja")) value = _information_102_en;
        else if (languageCode.Equals("Fr")) value = _information_102_en;

        return value;
    }
    /// <summary>
    /// Returns tip 103; both versions are two lines.
    /// </summary>
    public static string Information103String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_103_en;
        else if (languageCode.Equals("Ko")) value = _information_103_ko;
        else if (languageCode.Equals("Hant")) value = _information_103_en;
        else if (languageCode.Equals("Hans")) value = _information_103_en;
        else if (languageCode.Equals("Ja")) value = _information_103_en;
        else if (languageCode.Equals("Fr")) value = _information_103_en;

        return value;
    }
    /// <summary>
    /// Returns tip 104, one line in both languages.
    /// </summary>
    public static string Information104String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_104_en;
        else if (languageCode.Equals("Ko")) value = _information_104_ko;
        else if (languageCode.Equals("Hant")) value = _information_104_en;
        else if (languageCode.Equals("Hans")) value = _information_104_en;
        else if (languageCode.Equals("Ja")) value = _information_104_en;
        else if (languageCode.Equals("Fr")) value = _information_104_en;

        return value;
    }
    /// <summary>
    /// Returns tip 111, the highest tip number; the English has two lines and the Korean one.
    /// </summary>
    public static string Information111String(string languageCode)
    {
        string value = string.Empty;

        if (languageCode.Equals("En")) value = _information_111_en;
        else if (languageCode.Equals("Ko")) value = _information_111_ko;
        else if (languageCode.Equals("Hant")) value = _information_111_en;
        else if (languageCode.Equals("Hans")) value = _information_111_en;
        else if (languageCode.Equals("Ja")) value = _information_111_en;
        else if (languageCode.Equals("Fr")) value = _information_111_en;

        // As in every lookup here, the result is the matched field or string.Empty; no branch adds
        // or trims text.
        return value;
    }

    #endregion
}
