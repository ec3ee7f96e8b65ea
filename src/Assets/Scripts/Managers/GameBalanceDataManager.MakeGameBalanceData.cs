/*
 * Fills the balance data in one pass of hard-coded values. Scalar fields are set first: version,
 * ads, gameplay and score. Then come per-type level tables for enemies, traps, signs, items,
 * characters and weapons, followed by purchase tiers, localized item and mission texts, game-over
 * lines and tips. Each level table is built the same way: one shared drop record and one reused
 * row record are refilled by a Set call, the row is added to a list, and the list goes to a
 * Set...Balance method under a numeric key. A new list object is made before each further key of
 * the same kind, so later rows never go into a list that was already handed over. Nothing here
 * reads values back, so within one kind the order of the setter calls only fixes the order of keys
 * and levels.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameBalanceDataManager : MonoBehaviour
{

    #region [Make Data Set]

    /// <summary>
    /// データ作成
    /// </summary>
    public void MakeGameBalanceData()
    {
        //=============================================
        // VersionInfo
        //=============================================
        VersionInfo = 1;

        //=============================================
        // Advertise
        //=============================================
        IsNoBannerAds = false;
        // Only this one of the three advertise flags is true. IsNoBannerAds above and
        // IsNoInterstitialAds below stay false, so each flag is set on its own and one does not
        // imply another.
        IsNoGamePlayBannerAds = true;
        // Stays false, the same as IsNoBannerAds. Only the gameplay banner flag on the line above
        // differs.
        IsNoInterstitialAds = false;
        // This integer is set next to the interstitial flag but separately from it. Changing one
        // here leaves the other as it is.
        NumberOfInterstitialAds = 1;

        //=============================================
        // GamePlay
        //=============================================
        HealingPotionItemRechargeTime = 5 * 60; // seconds
        // HealingPotionItemRechargeTime above is 5 * 60, a constant expression the compiler folds
        // to 300, in seconds per its comment. The potion cap that follows is a separate integer of
        // 7 with no link to that time.
        HealingPotionItemMaxCount = 7;
        // The recovery amount is an integer on the same scale as the gauge values below. 50 out of
        // a maximum of 300 is one sixth of a full gauge.
        HealingPotionItemRecoveryAmount = 50;
        // The gauge maximum is 300. The minimum line below, 15, is 5 percent of it, since 15 / 300
        // = 0.05.
        GamePlayHealthGaugeBarMaxAmount = 300; // MAX時：体力ゲージ
        // This value has to stay below the maximum above. With 300 and 15 there are 285 units
        // between a full gauge and this line.
        GamePlayHealthGaugeBarMinAmount = 15; // 体力最小限ライン
        // The rate is a float per second, as its comment says. At 1.0, a gauge falling from 300 to
        // the 15 line takes (300 - 15) / 1.0 = 285 seconds if nothing else changes it; raising the
        // rate to 1.5 cuts that to 190 seconds.
        HealthGaugeConsumptionPerSecond = 1.0f; // 体力ゲージ減量(１秒あたり)
        // An integer cap of 2. It is set separately from the revive purchase rows under keys 8001
        // and 80001 further down, and nothing here ties the two together.
        RequireReviveItemMaxCount = 2;
        // The three buff values are floats. Power and stamina use 1.5 while defense uses 0.5, so
        // the three should not be read as sharing one scale without checking how each is used.
        BuffItemPowerUPValue = 1.5f;
        // This defense value of 0.5 is the only buff value here below 1.0.
        BuffItemDefenseUPValue = 0.5f;
        // The stamina value equals the power value of 1.5, so changing one does not change the
        // other.
        BuffItemStaminaUPValue = 1.5f;

        //=============================================
        // score
        //=============================================
        StageCollectionsObjectScore = 3000;
        // Both collection scores are 3000. They are separate fields, so a change to one leaves the
        // other as it is.
        StageKeyCollectionsObjectScore = 3000;

        // This one drop record is refilled by SetDropProbabilityData before every level row, from
        // the enemy rows down to the sign rows. Its six integers sum to 100 in every call in this
        // method, for example 35+10+20+30+4+1 = 100. Keeping that sum when editing a row matches
        // all the others.
        DropProbabilityData zDropProbabilityData = new DropProbabilityData();
        // One move record serves all twenty monkey and spider rows. Each SetEnemyMoveData call
        // must therefore supply every field before the Add that follows; otherwise the variable
        // still holds the previous row's values.
        EnemyMoveData zEnemyMoveData = new EnemyMoveData();
        // This list collects the level rows for one enemy key. It is replaced by a new list before
        // the spider rows, so the two keys get separate list objects.
        List<EnemyMoveData> zEnemyMoveDataList = new List<EnemyMoveData>();

        //=============================================
        // ENEMY:-------------------------------------
        //=============================================

        //-----------------------------------------
        // MONKEY:ENEMY_TYPE = 1
        //-----------------------------------------
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Monkey level 1. Across the ten monkey rows only three arguments change: the level (1 to
        // 10), the fifth argument (21 to 30) and the last argument (100 to 190). The values 90.0f,
        // 20.0f, 0.3f and 0 stay fixed. For level n the fifth value is 20 + n and the last is 90 +
        // 10n, so level 4 gives 24 and 130.
        zEnemyMoveData.SetEnemyMoveData(1, 90.0f, 20.0f, 0.3f, 21, 0, 
            zDropProbabilityData, 100);
        // The Add runs only after both Set calls, so the row added here carries the drop values
        // and the level 1 move values just assigned.
        zEnemyMoveDataList.Add(zEnemyMoveData);
        // The drop record is refilled with the same six values before every monkey row, even
        // though nothing between rows changes it. A row that needs its own drop set therefore only
        // needs this one call changed.
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 2 gives 22 and 110, from 20 + 2 and 90 + 10·2.
        zEnemyMoveData.SetEnemyMoveData(2, 90.0f, 20.0f, 0.3f, 22, 0,
            zDropProbabilityData, 110);
        // List index 1 now holds level 2. Index n - 1 holds level n throughout this table because
        // rows are added in level order.
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 3 gives 23 and 120.
        zEnemyMoveData.SetEnemyMoveData(3, 90.0f, 20.0f, 0.3f, 23, 0,
            zDropProbabilityData, 120);
        // After this Add the monkey list holds three rows.
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 4 gives 24 and 130.
        zEnemyMoveData.SetEnemyMoveData(4, 90.0f, 20.0f, 0.3f, 24, 0,
            zDropProbabilityData, 130);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 5 gives 25 and 140, the midpoint of the monkey table.
        zEnemyMoveData.SetEnemyMoveData(5, 90.0f, 20.0f, 0.3f, 25, 0,
            zDropProbabilityData, 140);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 6 gives 26 and 150.
        zEnemyMoveData.SetEnemyMoveData(6, 90.0f, 20.0f, 0.3f, 26, 0,
            zDropProbabilityData, 150);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 7 gives 27 and 160.
        zEnemyMoveData.SetEnemyMoveData(7, 90.0f, 20.0f, 0.3f, 27, 0,
            zDropProbabilityData, 160);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 8 gives 28 and 170.
        zEnemyMoveData.SetEnemyMoveData(8, 90.0f, 20.0f, 0.3f, 28, 0,
            zDropProbabilityData, 170);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 9 gives 29 and 180.
        zEnemyMoveData.SetEnemyMoveData(9, 90.0f, 20.0f, 0.3f, 29, 0,
            zDropProbabilityData, 180);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 10 ends the monkey table at 30 and 190. The last value is then 90 above level 1's
        // 100.
        zEnemyMoveData.SetEnemyMoveData(10, 90.0f, 20.0f, 0.3f, 30, 0,
            zDropProbabilityData, 190);
        // The tenth Add completes the monkey list, so it holds exactly ten rows.
        zEnemyMoveDataList.Add(zEnemyMoveData);
        // The ten monkey rows go to the enemy-move table under key 1001, in level order. The
        // spider block builds a new list instead of clearing this one, so its Adds go to a
        // different list object from the one passed here.
        SetEnemyMoveBalance(1001, zEnemyMoveDataList);

        //-----------------------------------------
        // SPIDER:ENEMY_TYPE = 2
        //-----------------------------------------
        zEnemyMoveDataList = new List<EnemyMoveData>();
        // A new list was made on the line above before any spider row is added. The spider drop
        // set changes the fourth and fifth numbers to 25 and 9, and the sum stays 35+10+20+25+9+1
        // = 100.
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Spider level 1 uses 120.0f, 30.0f and 0.5f where the monkey rows use 90.0f, 20.0f and
        // 0.3f. The fifth argument rises by 2 per level (39 + 2n, from 41 to 59) and the last by
        // 20 (80 + 20n, from 100 to 280). Both progressions therefore grow twice as fast as the
        // monkey ones.
        zEnemyMoveData.SetEnemyMoveData(1, 120.0f, 30.0f, 0.5f, 41, 0,
            zDropProbabilityData, 100);
        // The first spider row is added to the new list, not to the list already passed under
        // 1001.
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 2 gives 43 and 120, from 39 + 2·2 and 80 + 20·2.
        zEnemyMoveData.SetEnemyMoveData(2, 120.0f, 30.0f, 0.5f, 43, 0,
            zDropProbabilityData, 120);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 3 gives 45 and 140.
        zEnemyMoveData.SetEnemyMoveData(3, 120.0f, 30.0f, 0.5f, 45, 0,
            zDropProbabilityData, 140);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 4 gives 47 and 160.
        zEnemyMoveData.SetEnemyMoveData(4, 120.0f, 30.0f, 0.5f, 47, 0,
            zDropProbabilityData, 160);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 5 gives 49 and 180. The last value here equals monkey level 9.
        zEnemyMoveData.SetEnemyMoveData(5, 120.0f, 30.0f, 0.5f, 49, 0,
            zDropProbabilityData, 180);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 6 gives 51 and 200.
        zEnemyMoveData.SetEnemyMoveData(6, 120.0f, 30.0f, 0.5f, 51, 0,
            zDropProbabilityData, 200);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 7 gives 53 and 220.
        zEnemyMoveData.SetEnemyMoveData(7, 120.0f, 30.0f, 0.5f, 53, 0,
            zDropProbabilityData, 220);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 8 gives 55 and 240.
        zEnemyMoveData.SetEnemyMoveData(8, 120.0f, 30.0f, 0.5f, 55, 0,
            zDropProbabilityData, 240);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 9 gives 57 and 260.
        zEnemyMoveData.SetEnemyMoveData(9, 120.0f, 30.0f, 0.5f, 57, 0,
            zDropProbabilityData, 260);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 25, 9, 1);
        // Level 10 ends the spider table at 59 and 280.
        zEnemyMoveData.SetEnemyMoveData(10, 120.0f, 30.0f, 0.5f, 59, 0,
            zDropProbabilityData, 280);
        zEnemyMoveDataList.Add(zEnemyMoveData);
        // The spider rows go under key 1002 through the same setter as 1001. In this section each
        // key is 1000 plus the ENEMY_TYPE number in the block header.
        SetEnemyMoveBalance(1002, zEnemyMoveDataList);

        //=============================================
        // BOUND:-------------------------------------
        //=============================================

        //-----------------------------------------
        // PIRANHA:BOUND_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.EnemyBoundData zEnemyBoundData = new EnemyBoundData();
        // This list is for the bound rows. zEnemyBoundData on the line above is a separate reused
        // record of its own type, while the drop record is still the one shared with the enemy
        // rows.
        List<EnemyBoundData> zEnemyBoundDataList = new List<EnemyBoundData>();
        // The bound drop set is 30,10,30,25,4,1, which also sums to 100. The same set returns for
        // the elevator rows, trap key 1012 and broken-trap key 1001.
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // SetEnemyBoundData takes ten arguments: the level, then 60.0f, 20.0f, 0.75f, 2.0f, 5.0f,
        // 7.0f, the integer 1, the drop record and a last value. Across the ten rows only the
        // level and the last value change, the last going from 100 to 190 as 90 + 10n.
        zEnemyBoundData.SetEnemyBoundData(1, 60.0f, 20.0f, 0.75f, 
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 100);
        // As in the enemy table, rows are added in level order, so index 0 holds level 1.
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 2 gives a last value of 110.
        zEnemyBoundData.SetEnemyBoundData(2, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 110);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 3 gives 120.
        zEnemyBoundData.SetEnemyBoundData(3, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 120);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 4 gives 130.
        zEnemyBoundData.SetEnemyBoundData(4, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 130);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 5 gives 140.
        zEnemyBoundData.SetEnemyBoundData(5, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 140);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 6 gives 150.
        zEnemyBoundData.SetEnemyBoundData(6, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 150);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 7 gives 160.
        zEnemyBoundData.SetEnemyBoundData(7, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 160);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 8 gives 170.
        zEnemyBoundData.SetEnemyBoundData(8, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 170);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 9 gives 180.
        zEnemyBoundData.SetEnemyBoundData(9, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 180);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 10 gives 190, matching monkey level 10's last value.
        zEnemyBoundData.SetEnemyBoundData(10, 60.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 1, zDropProbabilityData, 190);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        // Key 2001 is 2000 plus BOUND_TYPE 1. It follows the one-thousand-per-family pattern also
        // seen in the enemy (1001), elevator (3001), throw (4001), ghost (5001) and boss (9001)
        // keys.
        SetEnemyBoundBalance(2001, zEnemyBoundDataList);

        //-----------------------------------------
        // GHOST:BOUND_TYPE = 2
        //-----------------------------------------
        zEnemyBoundDataList = new List<EnemyBoundData>();
        // The ghost-bound rows switch to drop set 30,20,15,30,4,1 (sum 100). This set is shared
        // with the ghost rows and with most of the trap and sign rows below.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // These rows differ from the 2001 rows in three places. The second argument is -9999999.0f
        // instead of 60.0f, the eighth argument is 0 instead of 1, and the last value starts at
        // 300 and rises by 20 to 480 (280 + 20n).
        zEnemyBoundData.SetEnemyBoundData(1, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 300);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 2 gives 320.
        zEnemyBoundData.SetEnemyBoundData(2, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 320);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 3 gives 340.
        zEnemyBoundData.SetEnemyBoundData(3, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 340);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 4 gives 360.
        zEnemyBoundData.SetEnemyBoundData(4, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 360);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 5 gives 280 + 20·5 = 380.
        zEnemyBoundData.SetEnemyBoundData(5, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 380);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 6 gives 400.
        zEnemyBoundData.SetEnemyBoundData(6, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 400);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 7 gives 420.
        zEnemyBoundData.SetEnemyBoundData(7, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 420);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 8 gives 440.
        zEnemyBoundData.SetEnemyBoundData(8, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 440);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 9 gives 460.
        zEnemyBoundData.SetEnemyBoundData(9, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 460);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 10 gives 480, the highest last value outside the boss table.
        zEnemyBoundData.SetEnemyBoundData(10, -9999999.0f, 20.0f, 0.75f,
            2.0f, 5.0f, 7.0f, 0, zDropProbabilityData, 480);
        zEnemyBoundDataList.Add(zEnemyBoundData);
        // Key 2002 receives the list created at the start of this block, not the 2001 list.
        SetEnemyBoundBalance(2002, zEnemyBoundDataList);

        //=============================================
        // ELEVATOR:----------------------------------
        //=============================================

        //-----------------------------------------
        // PIRANHA:ELEVATOR_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.EnemyElevatorData zEnemyElevatorData = new EnemyElevatorData();
        // The elevator setter takes fewer arguments: the level, 90.0f, 20.0f, the integer 0, the
        // drop record and a last value. It has none of the 0.3f, 0.5f or 0.75f third floats seen
        // in the move and bound rows.
        List<EnemyElevatorData> zEnemyElevatorDataList = new List<EnemyElevatorData>();
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // The last value rises by 20 per level from 100 to 280 (80 + 20n), the same progression as
        // the spider rows.
        zEnemyElevatorData.SetEnemyElevatorData(1, 90.0f, 20.0f,
            0, zDropProbabilityData, 100);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 2 gives 120.
        zEnemyElevatorData.SetEnemyElevatorData(2, 90.0f, 20.0f,
            0, zDropProbabilityData, 120);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 3 gives 140.
        zEnemyElevatorData.SetEnemyElevatorData(3, 90.0f, 20.0f,
            0, zDropProbabilityData, 140);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 4 gives 160.
        zEnemyElevatorData.SetEnemyElevatorData(4, 90.0f, 20.0f,
            0, zDropProbabilityData, 160);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 5 gives 80 + 100 = 180.
        zEnemyElevatorData.SetEnemyElevatorData(5, 90.0f, 20.0f,
            0, zDropProbabilityData, 180);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 6 gives 200.
        zEnemyElevatorData.SetEnemyElevatorData(6, 90.0f, 20.0f,
            0, zDropProbabilityData, 200);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 7 gives 220.
        zEnemyElevatorData.SetEnemyElevatorData(7, 90.0f, 20.0f,
            0, zDropProbabilityData, 220);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 8 gives 240.
        zEnemyElevatorData.SetEnemyElevatorData(8, 90.0f, 20.0f,
            0, zDropProbabilityData, 240);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 9 gives 260.
        zEnemyElevatorData.SetEnemyElevatorData(9, 90.0f, 20.0f,
            0, zDropProbabilityData, 260);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 10 gives 280.
        zEnemyElevatorData.SetEnemyElevatorData(10, 90.0f, 20.0f,
            0, zDropProbabilityData, 280);
        zEnemyElevatorDataList.Add(zEnemyElevatorData);
        // Only one elevator key, 3001, is set. Its ten rows share every argument except the level
        // and the last value.
        SetEnemyElevatorBalance(3001, zEnemyElevatorDataList);

        //=============================================
        // THROW:-------------------------------------
        //=============================================

        //-----------------------------------------
        // PIRANHA:THROW_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.EnemyThrowData zEnemyThrowData = new EnemyThrowData();
        // This list holds the throw rows. zEnemyThrowData above is reused across both throw keys.
        List<EnemyThrowData> zEnemyThrowDataList = new List<EnemyThrowData>();
        // The throw rows use drop set 30,20,20,25,4,1 (sum 100). In this method that set is used
        // only by the two throw keys.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // The argument order is level, 60.0f, 15.0f, 20.0f, 0.5f, 0, the drop record and a last
        // value. The last value goes from 100 to 190 in steps of 10 (90 + 10n), like the monkey
        // and 2001 rows.
        zEnemyThrowData.SetEnemyThrowData(1, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 100);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 2 gives 110.
        zEnemyThrowData.SetEnemyThrowData(2, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 110);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 3 gives 120.
        zEnemyThrowData.SetEnemyThrowData(3, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 120);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 4 gives 130.
        zEnemyThrowData.SetEnemyThrowData(4, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 130);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 5 gives 140.
        zEnemyThrowData.SetEnemyThrowData(5, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 140);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 6 gives 150.
        zEnemyThrowData.SetEnemyThrowData(6, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 150);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 7 gives 160.
        zEnemyThrowData.SetEnemyThrowData(7, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 160);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 8 gives 170.
        zEnemyThrowData.SetEnemyThrowData(8, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 170);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 9 gives 180.
        zEnemyThrowData.SetEnemyThrowData(9, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 180);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 10 gives 190.
        zEnemyThrowData.SetEnemyThrowData(10, 60.0f, 15.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 190);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        // Key 4001, for THROW_TYPE 1.
        SetEnemyThrowBalance(4001, zEnemyThrowDataList);

        //-----------------------------------------
        // SPIDER:THROW_TYPE = 2
        //-----------------------------------------
        zEnemyThrowDataList = new List<EnemyThrowData>();
        // The 4002 list is new. Its rows still use the same throw drop set as 4001.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Compared with 4001, only the second and third arguments change: 90.0f and 20.0f instead
        // of 60.0f and 15.0f. The last value runs from 100 to 190 exactly as in 4001.
        zEnemyThrowData.SetEnemyThrowData(1, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 100);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 2 gives 110, as in 4001.
        zEnemyThrowData.SetEnemyThrowData(2, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 110);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        zEnemyThrowData.SetEnemyThrowData(3, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 120);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        zEnemyThrowData.SetEnemyThrowData(4, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 130);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 5 gives 140.
        zEnemyThrowData.SetEnemyThrowData(5, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 140);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        zEnemyThrowData.SetEnemyThrowData(6, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 150);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        zEnemyThrowData.SetEnemyThrowData(7, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 160);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 8 gives 170.
        zEnemyThrowData.SetEnemyThrowData(8, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 170);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        zEnemyThrowData.SetEnemyThrowData(9, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 180);
        zEnemyThrowDataList.Add(zEnemyThrowData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 20, 25, 4, 1);
        // Level 10 gives 190.
        zEnemyThrowData.SetEnemyThrowData(10, 90.0f, 20.0f, 20.0f,
            0.5f, 0, zDropProbabilityData, 190);
        zEnemyThrowDataList.Add(zEnemyThrowData);

        // Key 4002, for THROW_TYPE 2.
        SetEnemyThrowBalance(4002, zEnemyThrowDataList);

        //=============================================
        // GHOST:-------------------------------------
        //=============================================

        //-----------------------------------------
        // GHOST:GHOST_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.EnemyGhostData zEnemyGhostData = new EnemyGhostData();
        // This list holds the ghost rows. zEnemyGhostData above serves both ghost keys.
        List<EnemyGhostData> zEnemyGhostDataList = new List<EnemyGhostData>();
        // This is the same drop set as the 2002 ghost-bound rows.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // The ghost rows take the level, -9999999.0f, 20.0f, 0.3f, 0, the drop record and a last
        // value from 100 to 280 in steps of 20 (80 + 20n). The 0.3f is the monkey table's third
        // float, but 2002 uses 0.75f there.
        zEnemyGhostData.SetEnemyGhostData(1, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 100);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 2 gives 120.
        zEnemyGhostData.SetEnemyGhostData(2, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 120);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 3 gives 140.
        zEnemyGhostData.SetEnemyGhostData(3, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 140);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 4 gives 160.
        zEnemyGhostData.SetEnemyGhostData(4, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 160);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 5 gives 180.
        zEnemyGhostData.SetEnemyGhostData(5, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 180);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 6 gives 200.
        zEnemyGhostData.SetEnemyGhostData(6, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 200);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 7 gives 220.
        zEnemyGhostData.SetEnemyGhostData(7, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 220);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 8 gives 240.
        zEnemyGhostData.SetEnemyGhostData(8, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 240);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 9 gives 260.
        zEnemyGhostData.SetEnemyGhostData(9, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 260);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 10 gives 280.
        zEnemyGhostData.SetEnemyGhostData(10, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 280);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        // Key 5001.
        SetEnemyGhostBalance(5001, zEnemyGhostDataList);

        //-----------------------------------------
        // GHOST:GHOST_TYPE = 2
        //-----------------------------------------
        zEnemyGhostDataList = new List<EnemyGhostData>();
        // The 5002 rows repeat every argument of 5001, level for level. They differ only in the
        // key they are stored under.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zEnemyGhostData.SetEnemyGhostData(1, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 100);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 2 gives 120, the same as 5001 level 2.
        zEnemyGhostData.SetEnemyGhostData(2, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 120);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zEnemyGhostData.SetEnemyGhostData(3, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 140);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zEnemyGhostData.SetEnemyGhostData(4, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 160);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 5 gives 180.
        zEnemyGhostData.SetEnemyGhostData(5, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 180);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zEnemyGhostData.SetEnemyGhostData(6, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 200);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zEnemyGhostData.SetEnemyGhostData(7, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 220);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 8 gives 240.
        zEnemyGhostData.SetEnemyGhostData(8, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 240);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zEnemyGhostData.SetEnemyGhostData(9, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 260);
        zEnemyGhostDataList.Add(zEnemyGhostData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 10 gives 280.
        zEnemyGhostData.SetEnemyGhostData(10, -9999999.0f, 20.0f,
            0.3f, 0, zDropProbabilityData, 280);
        zEnemyGhostDataList.Add(zEnemyGhostData);

        // Key 5002, with a list separate from the 5001 list.
        SetEnemyGhostBalance(5002, zEnemyGhostDataList);

        //=============================================
        // BOSS:--------------------------------------
        //=============================================

        //-----------------------------------------
        // BOSS:BOSS_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.EnemyBossData zEnemyBossData = new EnemyBossData();
        // This is the boss list, stored under the single key 9001.
        List<EnemyBossData> zEnemyBossDataList = new List<EnemyBossData>();
        // The boss drop set is the monkey set, 35,10,20,30,4,1.
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Boss levels 1 and 2 use 300.0f, 0.5f and 30. The last value grows by 500 per level from
        // 1000 (500 + 500n), reaching 5500 at level 10, far above every other table's last values.
        zEnemyBossData.SetEnemyBossData(1, 300.0f, 20.0f, 30.0f,
            0.5f, 30, 0, zDropProbabilityData, 1000);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 2 keeps the level 1 values except the last, which is 500 + 500·2 = 1500.
        zEnemyBossData.SetEnemyBossData(2, 300.0f, 20.0f, 30.0f,
            0.5f, 30, 0, zDropProbabilityData, 1500);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 3 is the first row with 450.0f, 0.6f and 50, and every later boss row keeps these
        // values. Its last value is 2000.
        zEnemyBossData.SetEnemyBossData(3, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 2000);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 4 gives 2500.
        zEnemyBossData.SetEnemyBossData(4, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 2500);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 5 gives 3000.
        zEnemyBossData.SetEnemyBossData(5, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 3000);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 6 gives 3500.
        zEnemyBossData.SetEnemyBossData(6, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 3500);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 7 gives 4000.
        zEnemyBossData.SetEnemyBossData(7, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 4000);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 8 gives 4500.
        zEnemyBossData.SetEnemyBossData(8, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 4500);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 9 gives 5000.
        zEnemyBossData.SetEnemyBossData(9, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 5000);
        zEnemyBossDataList.Add(zEnemyBossData);
        zDropProbabilityData.SetDropProbabilityData(35, 10, 20, 30, 4, 1);
        // Level 10 gives 5500.
        zEnemyBossData.SetEnemyBossData(10, 450.0f, 20.0f, 30.0f,
            0.6f, 50, 0, zDropProbabilityData, 5500);
        zEnemyBossDataList.Add(zEnemyBossData);
        // Key 9001 does not follow the 1000-plus-type pattern of the other enemy families; it is
        // simply the value passed here.
        SetEnemyBossBalance(9001, zEnemyBossDataList);

        //=============================================
        // TRAP:--------------------------------------
        //=============================================

        //-----------------------------------------
        // DAMAGEDTRAP:TRAP_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.DamagedTrapData zDamagedTrapData = new DamagedTrapData();
        // The damaged-trap rows go under four keys: 1001, 1011, 1012 and 1021. They pass through
        // SetDamagedTrapBalance, so 1001 here goes to a different setter from the enemy-move key
        // 1001 above.
        List<DamagedTrapData> zDamagedTrapDataList = new List<DamagedTrapData>();
        // Trap key 1001 uses the ghost drop set 30,20,15,30,4,1 on every level.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // The setter order is level, -9999999.0f, 50.0f, 0, the drop record and a last value. The
        // last value runs from 100 to 190 in steps of 10.
        zDamagedTrapData.SetDamagedTrapData(1, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 100);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 2 gives 110.
        zDamagedTrapData.SetDamagedTrapData(2, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 110);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 3 gives 120.
        zDamagedTrapData.SetDamagedTrapData(3, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 120);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 4 gives 130.
        zDamagedTrapData.SetDamagedTrapData(4, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 130);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 5 gives 140.
        zDamagedTrapData.SetDamagedTrapData(5, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 140);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 6 gives 150.
        zDamagedTrapData.SetDamagedTrapData(6, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 150);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 7 gives 160.
        zDamagedTrapData.SetDamagedTrapData(7, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 160);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 8 gives 170.
        zDamagedTrapData.SetDamagedTrapData(8, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 170);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 9 gives 180.
        zDamagedTrapData.SetDamagedTrapData(9, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 180);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 10 gives 190.
        zDamagedTrapData.SetDamagedTrapData(10, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 190);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Key 1001, for TRAP_TYPE 1.
        SetDamagedTrapBalance(1001, zDamagedTrapDataList);

        //-----------------------------------------
        // LASERTRAP:TRAP_TYPE = 2
        //-----------------------------------------
        zDamagedTrapDataList = new List<DamagedTrapData>();
        // The 1011 rows use 15.0f as the third argument where 1001 uses 50.0f. Their other
        // arguments match 1001 apart from the level 4 drop set.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // The last value again runs from 100 to 190 in steps of 10.
        zDamagedTrapData.SetDamagedTrapData(1, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 100);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 2 gives 110.
        zDamagedTrapData.SetDamagedTrapData(2, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 110);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 3 gives 120.
        zDamagedTrapData.SetDamagedTrapData(3, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 120);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Only level 4 uses drop set 5,25,20,39,10,1, where 5+25+20+39+10+1 = 100. Levels 1 to 3
        // and 5 to 10 keep 30,20,15,30,4,1.
        zDropProbabilityData.SetDropProbabilityData(5, 25, 20, 39, 10, 1);
        // Level 4 gives 130; apart from its drop set the row matches the others.
        zDamagedTrapData.SetDamagedTrapData(4, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 130);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Level 5 returns to the usual set. That works because the drop record is refilled before
        // every row, so no extra reset is needed after an exception.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 5 gives 140.
        zDamagedTrapData.SetDamagedTrapData(5, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 140);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zDamagedTrapData.SetDamagedTrapData(6, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 150);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zDamagedTrapData.SetDamagedTrapData(7, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 160);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zDamagedTrapData.SetDamagedTrapData(8, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 170);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 9 gives 180.
        zDamagedTrapData.SetDamagedTrapData(9, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 180);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 10 gives 190.
        zDamagedTrapData.SetDamagedTrapData(10, -9999999.0f, 15.0f, 0,
            zDropProbabilityData, 190);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Key 1011 is used for this block. Keys in the trap section are not 1000 plus the
        // TRAP_TYPE number in the header.
        SetDamagedTrapBalance(1011, zDamagedTrapDataList);

        //-----------------------------------------
        // DAMAGEDTRAP:TRAP_TYPE = 3
        //-----------------------------------------
        zDamagedTrapDataList = new List<DamagedTrapData>();
        // The TRAP_TYPE 3 rows use the 30,10,30,25,4,1 drop set. Their second argument is 60.0f,
        // where the other trap keys pass -9999999.0f.
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // The third argument is 15.0f, as for key 1011, and the last value runs from 100 to 190 in
        // steps of 10.
        zDamagedTrapData.SetDamagedTrapData(1, 60.0f, 15.0f, 0,
            zDropProbabilityData, 100);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 2 gives 110.
        zDamagedTrapData.SetDamagedTrapData(2, 60.0f, 15.0f, 0,
            zDropProbabilityData, 110);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 3 gives 120.
        zDamagedTrapData.SetDamagedTrapData(3, 60.0f, 15.0f, 0,
            zDropProbabilityData, 120);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 4 gives 130. Unlike key 1011, this table has no drop exception at level 4.
        zDamagedTrapData.SetDamagedTrapData(4, 60.0f, 15.0f, 0,
            zDropProbabilityData, 130);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 5 gives 140.
        zDamagedTrapData.SetDamagedTrapData(5, 60.0f, 15.0f, 0,
            zDropProbabilityData, 140);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 6 gives 150.
        zDamagedTrapData.SetDamagedTrapData(6, 60.0f, 15.0f, 0,
            zDropProbabilityData, 150);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 7 gives 160.
        zDamagedTrapData.SetDamagedTrapData(7, 60.0f, 15.0f, 0,
            zDropProbabilityData, 160);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 8 gives 170.
        zDamagedTrapData.SetDamagedTrapData(8, 60.0f, 15.0f, 0,
            zDropProbabilityData, 170);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 9 gives 180.
        zDamagedTrapData.SetDamagedTrapData(9, 60.0f, 15.0f, 0,
            zDropProbabilityData, 180);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 10 gives 190.
        zDamagedTrapData.SetDamagedTrapData(10, 60.0f, 15.0f, 0,
            zDropProbabilityData, 190);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Key 1012.
        SetDamagedTrapBalance(1012, zDamagedTrapDataList);

        //-----------------------------------------
        // ROLLPIPE:TRAP_TYPE = 21
        //-----------------------------------------
        zDamagedTrapDataList = new List<DamagedTrapData>();
        // The ROLLPIPE damaged-trap rows use 50.0f like key 1001, but their last value steps by 20
        // (80 + 20n, from 100 to 280).
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zDamagedTrapData.SetDamagedTrapData(1, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 100);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 2 gives 120.
        zDamagedTrapData.SetDamagedTrapData(2, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 120);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 3 gives 140.
        zDamagedTrapData.SetDamagedTrapData(3, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 140);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 4 gives 160.
        zDamagedTrapData.SetDamagedTrapData(4, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 160);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 5 gives 180.
        zDamagedTrapData.SetDamagedTrapData(5, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 180);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 6 gives 200.
        zDamagedTrapData.SetDamagedTrapData(6, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 200);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 7 gives 220.
        zDamagedTrapData.SetDamagedTrapData(7, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 220);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Only level 8 uses the 5,25,20,39,10,1 drop set, the same exception set as level 4 of key
        // 1011.
        zDropProbabilityData.SetDropProbabilityData(5, 25, 20, 39, 10, 1);
        // Level 8 gives 240.
        zDamagedTrapData.SetDamagedTrapData(8, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 240);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Level 9 returns to the usual drop set. Its last value is 80 + 20·9 = 260.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        zDamagedTrapData.SetDamagedTrapData(9, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 260);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 10 gives 280.
        zDamagedTrapData.SetDamagedTrapData(10, -9999999.0f, 50.0f, 0,
            zDropProbabilityData, 280);
        zDamagedTrapDataList.Add(zDamagedTrapData);
        // Key 1021. The broken-trap rows below also use keys 1001 and 1021, but through their own
        // setter.
        SetDamagedTrapBalance(1021, zDamagedTrapDataList);

        //=============================================
        // CHANGE:------------------------------------
        //=============================================

        //-----------------------------------------
        // BROKENTRAP:CHANGE_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.BrokenTrapData zBrokenTrapData = new BrokenTrapData();
        // This is the broken-trap list. zBrokenTrapData above is reused for both broken-trap keys.
        List<BrokenTrapData> zBrokenTrapDataList = new List<BrokenTrapData>();
        // Broken-trap key 1001 uses the bound drop set 30,10,30,25,4,1 on every level.
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // The setter order is level, 40.0f, 0.0f, 0, the drop record and a last value. The last
        // value runs from 100 to 280 in steps of 20 (80 + 20n).
        zBrokenTrapData.SetBrokenTrapData(1, 40.0f, 0.0f, 0,
            zDropProbabilityData, 100);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 2 gives 120.
        zBrokenTrapData.SetBrokenTrapData(2, 40.0f, 0.0f, 0,
            zDropProbabilityData, 120);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 3 gives 140.
        zBrokenTrapData.SetBrokenTrapData(3, 40.0f, 0.0f, 0,
            zDropProbabilityData, 140);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 4 gives 160.
        zBrokenTrapData.SetBrokenTrapData(4, 40.0f, 0.0f, 0,
            zDropProbabilityData, 160);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 5 gives 180.
        zBrokenTrapData.SetBrokenTrapData(5, 40.0f, 0.0f, 0,
            zDropProbabilityData, 180);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 6 gives 200.
        zBrokenTrapData.SetBrokenTrapData(6, 40.0f, 0.0f, 0,
            zDropProbabilityData, 200);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 7 gives 220.
        zBrokenTrapData.SetBrokenTrapData(7, 40.0f, 0.0f, 0,
            zDropProbabilityData, 220);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 8 gives 240.
        zBrokenTrapData.SetBrokenTrapData(8, 40.0f, 0.0f, 0,
            zDropProbabilityData, 240);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 9 gives 260.
        zBrokenTrapData.SetBrokenTrapData(9, 40.0f, 0.0f, 0,
            zDropProbabilityData, 260);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(30, 10, 30, 25, 4, 1);
        // Level 10 gives 280.
        zBrokenTrapData.SetBrokenTrapData(10, 40.0f, 0.0f, 0,
            zDropProbabilityData, 280);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        // Key 1001, for CHANGE_TYPE 1.
        SetBrokenTrapBalance(1001, zBrokenTrapDataList);

        //-----------------------------------------
        // ROLLPIPE:CHANGE_TYPE = 21
        //-----------------------------------------
        zBrokenTrapDataList = new List<BrokenTrapData>();
        // The ROLLPIPE broken-trap rows use drop set 10,0,70,20,0,0 (sum 100). It has zeros in the
        // second, fifth and sixth places.
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // These rows use 30.0f instead of 40.0f and a smaller last value, from 50 to 140 in steps
        // of 10 (40 + 10n).
        zBrokenTrapData.SetBrokenTrapData(1, 30.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 2 gives 60.
        zBrokenTrapData.SetBrokenTrapData(2, 30.0f, 0.0f, 0,
            zDropProbabilityData, 60);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 3 gives 70.
        zBrokenTrapData.SetBrokenTrapData(3, 30.0f, 0.0f, 0,
            zDropProbabilityData, 70);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 4 gives 80.
        zBrokenTrapData.SetBrokenTrapData(4, 30.0f, 0.0f, 0,
            zDropProbabilityData, 80);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 5 gives 90.
        zBrokenTrapData.SetBrokenTrapData(5, 30.0f, 0.0f, 0,
            zDropProbabilityData, 90);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 6 gives 100, equal to level 1 of key 1001.
        zBrokenTrapData.SetBrokenTrapData(6, 30.0f, 0.0f, 0,
            zDropProbabilityData, 100);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 7 gives 110.
        zBrokenTrapData.SetBrokenTrapData(7, 30.0f, 0.0f, 0,
            zDropProbabilityData, 110);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 8 gives 120.
        zBrokenTrapData.SetBrokenTrapData(8, 30.0f, 0.0f, 0,
            zDropProbabilityData, 120);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 9 gives 130.
        zBrokenTrapData.SetBrokenTrapData(9, 30.0f, 0.0f, 0,
            zDropProbabilityData, 130);
        zBrokenTrapDataList.Add(zBrokenTrapData);
        zDropProbabilityData.SetDropProbabilityData(10, 0, 70, 20, 0, 0);
        // Level 10 gives 140.
        zBrokenTrapData.SetBrokenTrapData(10, 30.0f, 0.0f, 0,
            zDropProbabilityData, 140);
        zBrokenTrapDataList.Add(zBrokenTrapData);

        // Key 1021, the same number as the ROLLPIPE damaged-trap key above, but passed to
        // SetBrokenTrapBalance.
        SetBrokenTrapBalance(1021, zBrokenTrapDataList);

        //=============================================
        // SIGNS:-------------------------------------
        //=============================================

        //-----------------------------------------
        // GAMEOVERLINE:SIGNS_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.SignsObjectData zSignsObjectData = new SignsObjectData();
        // This is the sign-object list. zSignsObjectData above is reused for both sign keys.
        List<SignsObjectData> zSignsObjectDataList = new List<SignsObjectData>();
        // The usual sign drop set is 30,20,15,30,4,1.
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // The setter order is level, 50.0f, 0.0f, 0, the drop record and a last value. The last
        // value runs from 100 to 280 in steps of 20.
        zSignsObjectData.SetSignsObjectData(1, 50.0f, 0.0f, 0,
            zDropProbabilityData, 100);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 2 gives 120.
        zSignsObjectData.SetSignsObjectData(2, 50.0f, 0.0f, 0,
            zDropProbabilityData, 120);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 3 gives 140.
        zSignsObjectData.SetSignsObjectData(3, 50.0f, 0.0f, 0,
            zDropProbabilityData, 140);
        zSignsObjectDataList.Add(zSignsObjectData);
        // Levels 4 and 9 use drop set 15,25,20,40,0,0 (sum 100). The other eight levels use
        // 30,20,15,30,4,1.
        zDropProbabilityData.SetDropProbabilityData(15, 25, 20, 40, 0, 0);
        // Level 4 gives 160.
        zSignsObjectData.SetSignsObjectData(4, 50.0f, 0.0f, 0,
            zDropProbabilityData, 160);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 5 returns to the usual set and gives 180.
        zSignsObjectData.SetSignsObjectData(5, 50.0f, 0.0f, 0,
            zDropProbabilityData, 180);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 6 gives 200.
        zSignsObjectData.SetSignsObjectData(6, 50.0f, 0.0f, 0,
            zDropProbabilityData, 200);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 7 gives 220.
        zSignsObjectData.SetSignsObjectData(7, 50.0f, 0.0f, 0,
            zDropProbabilityData, 220);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 8 gives 240.
        zSignsObjectData.SetSignsObjectData(8, 50.0f, 0.0f, 0,
            zDropProbabilityData, 240);
        zSignsObjectDataList.Add(zSignsObjectData);
        // This is the second exception row, level 9.
        zDropProbabilityData.SetDropProbabilityData(15, 25, 20, 40, 0, 0);
        // Level 9 gives 260.
        zSignsObjectData.SetSignsObjectData(9, 50.0f, 0.0f, 0,
            zDropProbabilityData, 260);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(30, 20, 15, 30, 4, 1);
        // Level 10 gives 280.
        zSignsObjectData.SetSignsObjectData(10, 50.0f, 0.0f, 0,
            zDropProbabilityData, 280);
        zSignsObjectDataList.Add(zSignsObjectData);
        // Key 1001, for GAMEOVERLINE.
        SetSignsObjectBalance(1001, zSignsObjectDataList);

        //-----------------------------------------
        // INEVITABLEROCK:SIGNS_TYPE = 2
        //-----------------------------------------
        zSignsObjectDataList = new List<SignsObjectData>();
        // Every INEVITABLEROCK row has drop set 0,0,100,0,0,0, so the whole 100 sits in the third
        // place.
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        // All ten rows are identical except the level: 50.0f, 0.0f, 0 and a last value of 50. This
        // is the only table here whose last value does not grow with the level.
        zSignsObjectData.SetSignsObjectData(1, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        // Level 2 is the same as level 1 apart from the level number.
        zSignsObjectData.SetSignsObjectData(2, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        zSignsObjectData.SetSignsObjectData(3, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        zSignsObjectData.SetSignsObjectData(4, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        // Level 5 keeps 50.
        zSignsObjectData.SetSignsObjectData(5, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        zSignsObjectData.SetSignsObjectData(6, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        zSignsObjectData.SetSignsObjectData(7, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        zSignsObjectData.SetSignsObjectData(8, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        zSignsObjectData.SetSignsObjectData(9, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        zDropProbabilityData.SetDropProbabilityData(0, 0, 100, 0, 0, 0);
        // Level 10 still gives 50.
        zSignsObjectData.SetSignsObjectData(10, 50.0f, 0.0f, 0,
            zDropProbabilityData, 50);
        zSignsObjectDataList.Add(zSignsObjectData);
        // Key 1002.
        SetSignsObjectBalance(1002, zSignsObjectDataList);

        //=============================================
        // ITEM:--------------------------------------
        //=============================================

        //-----------------------------------------
        // ITEM:ITEM_TYPE = 1x
        //-----------------------------------------
        SetFoodBalance(1011, 12.0f, 200);
        // SetFoodBalance takes a key, a float and an integer. Key 1013 passes 22.0f and 400,
        // against 12.0f and 200 for 1011 on the line above. The same key numbers 1011 and 1013 are
        // also passed to SetCoinBalance below, through a different setter.
        SetFoodBalance(1013, 22.0f, 400);
        // Key 1021 has the smallest float, 2.0f, and the smallest integer, 100, of the food keys.
        SetFoodBalance(1021, 2.0f, 100);
        // Keys 1031 and 1032 are identical: 3.0f and 150.
        SetFoodBalance(1031, 3.0f, 150);
        // Key 1032 repeats 1031 exactly.
        SetFoodBalance(1032, 3.0f, 150);
        // Key 1041 gives 4.0f and 200.
        SetFoodBalance(1041, 4.0f, 200);
        // Key 1051 pairs 3.0f with 250, so the float and the integer do not rise together across
        // the food keys.
        SetFoodBalance(1051, 3.0f, 250);
        // Key 1061 gives 4.0f and 300.
        SetFoodBalance(1061, 4.0f, 300);
        // Key 1091 has the largest food values, 50.0f and 500.
        SetFoodBalance(1091, 50.0f, 500);

        //-----------------------------------------
        // ITEM:ITEM_TYPE = 2x
        //-----------------------------------------
        SetCoinBalance(1011, 1, 100);
        // Coin key 1013 gives 3 and 300, three times the 1 and 100 of coin key 1011.
        SetCoinBalance(1013, 3, 300);

        //-----------------------------------------
        // ITEM:ITEM_TYPE = 4x
        //-----------------------------------------
        SetItemBulletWeaponBalance(4001, 1, 100);
        // Keys 4001 and 4002 are the same numbers used as bullet-weapon keys further down and as
        // weapon keys in the character rows.
        SetItemBulletWeaponBalance(4002, 1, 100);

        //=============================================
        // GAMECHARACTER:-----------------------------
        //=============================================

        //-----------------------------------------
        // GAMECHARACTER:GAMECHARACTER_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.GameCharacterLevelData zGameCharacterLevelData = new GameCharacterLevelData();
        // Each character list holds only level 1.
        List<GameCharacterLevelData> zGameCharacterLevelDataList = new List<GameCharacterLevelData>();
        // The level-data order is the level, then 100.0f, 0.0f, 3.25f, 4.25f, 1.2f, 3.0f and the
        // integer 30.
        zGameCharacterLevelData.SetGameCharacterLevelData(1, 100.0f, 0.0f,
            3.25f, 4.25f, 1.2f, 3.0f, 30);
            // This is added once, so SetGameCharacterBalance receives a list with one entry.
            zGameCharacterLevelDataList.Add(zGameCharacterLevelData);
        // Key 1001 gets 800000, 900000, 1, and the keys 3001 and 4001. Those two are the keys
        // given to SetBlowWeaponBalance and SetBulletWeaponBalance below, so editing a weapon key
        // means editing both places.
        SetGameCharacterBalance(1001, 800000, 900000, 1,  3001, 4001,
            zGameCharacterLevelDataList);

        //-----------------------------------------
        // GAMECHARACTER:GAMECHARACTER_TYPE = 2
        //-----------------------------------------
        zGameCharacterLevelDataList = new List<GameCharacterLevelData>();
        // Character 1002's level 1 differs from 1001 in three places: 120.0f instead of 100.0f,
        // 10.0f instead of 0.0f, and 40 instead of 30.
        zGameCharacterLevelData.SetGameCharacterLevelData(1, 120.0f, 10.0f,
            3.25f, 4.25f, 1.2f, 3.0f, 40);
            // A new list was made before this Add, so character 1002 does not share a list object
            // with 1001.
            zGameCharacterLevelDataList.Add(zGameCharacterLevelData);
        // This character pairs with 3002 and 4002, the second blow-weapon key and the second
        // bullet-weapon key.
        SetGameCharacterBalance(1002, 800000, 900000, 1,  3002, 4002,
            zGameCharacterLevelDataList);

        //=============================================
        // BLOWWEAPON:---------------------------------
        //=============================================

        //-----------------------------------------
        // BLOWWEAPON:BLOWWEAPON_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.BlowWeaponLevelData zBlowWeaponLevelData = new BlowWeaponLevelData();
        // The blow-weapon list for key 3001 holds a single level.
        List<BlowWeaponLevelData> zBlowWeaponLevelDataList = new List<BlowWeaponLevelData>();
        // Blow-weapon level 1 gives 3.0f, 30.0f and 1.
        zBlowWeaponLevelData.SetBlowWeaponLevelData(1, 3.0f, 30.0f, 1);
        // This one Add is the only row for key 3001.
        zBlowWeaponLevelDataList.Add(zBlowWeaponLevelData);
        // Key 3001 is passed with a second argument of 1 and a one-row list.
        SetBlowWeaponBalance(3001, 1, zBlowWeaponLevelDataList);

        //-----------------------------------------
        // BLOWWEAPON:BLOWWEAPON_TYPE = 2
        //-----------------------------------------
        zBlowWeaponLevelDataList = new List<BlowWeaponLevelData>();
        // Key 3002's level 1 differs only in the second float, 50.0f instead of 30.0f.
        zBlowWeaponLevelData.SetBlowWeaponLevelData(1, 3.0f, 50.0f, 1);
        // A new list again, so 3002 does not add onto the 3001 list.
        zBlowWeaponLevelDataList.Add(zBlowWeaponLevelData);
        // Key 3002 is passed with the same 1 as 3001.
        SetBlowWeaponBalance(3002, 1, zBlowWeaponLevelDataList);

        //=============================================
        // BULLETWEAPON:------------------------------
        //=============================================

        //-----------------------------------------
        // BULLETWEAPON:BULLETWEAPON_TYPE = 1
        //-----------------------------------------
        GameBalanceDataManager.BulletWeaponLevelData zBulletWeaponLevelData = new BulletWeaponLevelData();
        // The bullet-weapon list for key 4001 holds a single level.
        List<BulletWeaponLevelData> zBulletWeaponLevelDataList = new List<BulletWeaponLevelData>();
        // Bullet-weapon level 1 gives 0.01f and 60.0f.
        zBulletWeaponLevelData.SetBulletWeaponLevelData(1, 0.01f, 60.0f);
        // This single Add is the only row for key 4001.
        zBulletWeaponLevelDataList.Add(zBulletWeaponLevelData);
        // Key 4001 is passed with two arguments of 1 before the list.
        SetBulletWeaponBalance(4001, 1, 1, zBulletWeaponLevelDataList);

        //-----------------------------------------
        // BULLETWEAPON:BULLETWEAPON_TYPE = 2
        //-----------------------------------------
        zBulletWeaponLevelDataList = new List<BulletWeaponLevelData>();
        // Key 4002 halves the second float: 30.0f against 60.0f.
        zBulletWeaponLevelData.SetBulletWeaponLevelData(1, 0.01f, 30.0f);
        // This row goes into a list created on the line above.
        zBulletWeaponLevelDataList.Add(zBulletWeaponLevelData);
        // Key 4002 is passed with the same two 1 arguments as 4001.
        SetBulletWeaponBalance(4002, 1, 1, zBulletWeaponLevelDataList);

        //=============================================
        // ITEMPURCHASE:------------------------------
        //=============================================

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 100001
        //-----------------------------------------
        SetGameItemPurchaseBalance(100001, 1, 3, 0.99f, 0.99f,
            false, 1, 10, 2, 0);
        // Each purchase row takes the key, the tier, an integer, two floats, false, an integer, an
        // amount, an integer and a last integer. For key 100001 the prices go 0.99, 4.99, 9.99,
        // 29.99 and 49.99, the amounts 10, 55, 120, 390 and 750, and the last values 0, 10, 20, 30
        // and 50. This is tier 2.
        SetGameItemPurchaseBalance(100001, 2, 3, 4.99f, 4.99f,
            false, 1, 55, 2, 10);
        // Tier 3 gives 120 for 9.99. The two float arguments are equal in every purchase row in
        // this method.
        SetGameItemPurchaseBalance(100001, 3, 3, 9.99f, 9.99f,
            false, 1, 120, 2, 20);
        // Tier 4 gives 390 for 29.99.
        SetGameItemPurchaseBalance(100001, 4, 3, 29.99f, 29.99f,
            false, 1, 390, 2, 30);
        // Tier 5 gives the largest amount, 750, with a last value of 50.
        SetGameItemPurchaseBalance(100001, 5, 3, 49.99f, 49.99f,
            false, 1, 750, 2, 50);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 100002
        //-----------------------------------------
        SetGameItemPurchaseBalance(100002, 1, 3, 1100.0f, 1100.0f,
            false, 1, 10, 2, 0);
        // Key 100002 keeps the amounts and last values of 100001. Its prices are 1100 times the
        // multipliers 1, 5, 10, 30 and 50, giving 1100, 5500, 11000, 33000 and 55000; this is tier
        // 2 at 5500.
        SetGameItemPurchaseBalance(100002, 2, 3, 5500.0f, 5500.0f,
            false, 1, 55, 2, 10);
        // Tier 3 is 1100 × 10 = 11000.
        SetGameItemPurchaseBalance(100002, 3, 3, 11000.0f, 11000.0f,
            false, 1, 120, 2, 20);
        // Tier 4 is 1100 × 30 = 33000.
        SetGameItemPurchaseBalance(100002, 4, 3, 33000.0f, 33000.0f,
            false, 1, 390, 2, 30);
        // Tier 5 is 1100 × 50 = 55000.
        SetGameItemPurchaseBalance(100002, 5, 3, 55000.0f, 55000.0f,
            false, 1, 750, 2, 50);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 200001
        //-----------------------------------------
        SetGameItemPurchaseBalance(200001, 1, 3, 0.99f, 0.99f,
            false, 1, 10, 2, 0);
        // Key 200001 repeats 100001 row for row: the same prices, amounts and last values.
        SetGameItemPurchaseBalance(200001, 2, 3, 4.99f, 4.99f,
            false, 1, 55, 2, 10);
        // Tier 3 is the same as 100001 tier 3.
        SetGameItemPurchaseBalance(200001, 3, 3, 9.99f, 9.99f,
            false, 1, 120, 2, 20);
        // Tier 4 gives 390 for 29.99.
        SetGameItemPurchaseBalance(200001, 4, 3, 29.99f, 29.99f,
            false, 1, 390, 2, 30);
        // Tier 5 gives 750 for 49.99.
        SetGameItemPurchaseBalance(200001, 5, 3, 49.99f, 49.99f,
            false, 1, 750, 2, 50);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 2
        //-----------------------------------------
        SetGameItemPurchaseBalance(2, 1, 1, 10.0f, 10.0f,
            false, 1, 3000, 2, 0);
        // Key 2 differs from the others: its third argument is 1, its prices are 10, 50, 110, 240
        // and 480, and its amounts are 3000, 16500, 39600, 93600 and 216000. The amount divided by
        // the price rises with each tier: 300, 330, 360, 390 and 450. This tier gives 16500 / 50 =
        // 330.
        SetGameItemPurchaseBalance(2, 2, 1, 50.0f, 50.0f,
            false, 1, 16500, 2, 10);
        // 39600 / 110 = 360.
        SetGameItemPurchaseBalance(2, 3, 1, 110.0f, 110.0f,
            false, 1, 39600, 2, 20);
        // 93600 / 240 = 390.
        SetGameItemPurchaseBalance(2, 4, 1, 240.0f, 240.0f,
            false, 1, 93600, 2, 30);
        // 216000 / 480 = 450, the highest ratio of the five.
        SetGameItemPurchaseBalance(2, 5, 1, 480.0f, 480.0f,
            false, 1, 216000, 2, 50);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 8001
        //-----------------------------------------
        SetGameItemPurchaseBalance(8001, 1, 2, 300.0f, 300.0f,
            false, 1, 1, 1, 0);
        // Key 8001 tier 1 (the line above) uses 2 as the third argument with 300.0f. Tiers 2 and 3
        // switch to 1 with 1.0f and 3.0f. Here amount 1 costs 1.0f.
        SetGameItemPurchaseBalance(8001, 2, 1, 1.0f, 1.0f,
            false, 1, 1, 1, 0);
        // Tier 3 gives an amount of 4 for 3.0f and is the only 8001 row with a nonzero last value,
        // 1.
        SetGameItemPurchaseBalance(8001, 3, 1, 3.0f, 3.0f,
            false, 1, 4, 1, 1);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 80001
        //-----------------------------------------
        SetGameItemPurchaseBalance(80001, 1, 2, 600.0f, 600.0f,
            false, 1, 1, 1, 0);
        // Key 80001 doubles every 8001 price (600, 2, 6) and keeps all its other values.
        SetGameItemPurchaseBalance(80001, 2, 1, 2.0f, 2.0f,
            false, 1, 1, 1, 0);
        // Tier 3 gives 4 for 6.0f, twice the 8001 price for the same amount.
        SetGameItemPurchaseBalance(80001, 3, 1, 6.0f, 6.0f,
            false, 1, 4, 1, 1);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 8101
        //-----------------------------------------
        SetGameItemPurchaseBalance(8101, 1, 2, 200.0f, 200.0f,
            false, 1, 1, 1, 0);
        // Key 8101 tiers 1 and 2 use 2 as the third argument, with 200.0f and 550.0f for amounts 1
        // and 3. Tier 3 uses 1 with 2.0f for an amount of 4.
        SetGameItemPurchaseBalance(8101, 2, 2, 550.0f, 550.0f,
            false, 1, 3, 1, 0);
        // Tier 3 is the only 8101 row with a last value of 1.
        SetGameItemPurchaseBalance(8101, 3, 1, 2.0f, 2.0f,
            false, 1, 4, 1, 1);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 8102
        //-----------------------------------------
        SetGameItemPurchaseBalance(8102, 1, 2, 250.0f, 250.0f,
            false, 1, 1, 1, 0);
        // Key 8102 tier 2 costs 700.0f for an amount of 3; tier 1 above costs 250.0f.
        SetGameItemPurchaseBalance(8102, 2, 2, 700.0f, 700.0f,
            false, 1, 3, 1, 0);
        // Tier 3 gives an amount of 5 for 3.0f, one more than tier 3 of 8101 and 8103.
        SetGameItemPurchaseBalance(8102, 3, 1, 3.0f, 3.0f,
            false, 1, 5, 1, 1);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 8103
        //-----------------------------------------
        SetGameItemPurchaseBalance(8103, 1, 2, 300.0f, 300.0f,
            false, 1, 1, 1, 0);
        // Key 8103 tier 2 costs 850.0f for an amount of 3; tier 1 above costs 300.0f. Tiers 1 and
        // 2 of the three keys rise 200, 250, 300 and 550, 700, 850.
        SetGameItemPurchaseBalance(8103, 2, 2, 850.0f, 850.0f,
            false, 1, 3, 1, 0);
        // Tier 3 gives 4 for 3.0f, with a last value of 1.
        SetGameItemPurchaseBalance(8103, 3, 1, 3.0f, 3.0f,
            false, 1, 4, 1, 1);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 8901
        //-----------------------------------------
        SetGameItemPurchaseBalance(8901, 1, 2, 30.0f, 30.0f,
            false, 2, 30, 2, 0);
        // Key 8901 is the only key with 2 in the seventh argument. Its amounts equal its prices
        // (30, 50) until tier 3.
        SetGameItemPurchaseBalance(8901, 2, 2, 50.0f, 50.0f,
            false, 2, 50, 2, 0);
        // Tier 3 gives 100 for 90.0f, with a last value of 10.
        SetGameItemPurchaseBalance(8901, 3, 2, 90.0f, 90.0f,
            false, 2, 100, 2, 10);

        //-----------------------------------------
        // ITEMPURCHASE:データ追加 = 5001
        //-----------------------------------------
        SetGameItemPurchaseBalance(5001, 1, 2, 40.0f, 40.0f,
            false, 1, 10, 1, 0);
        // Key 5001's tiers cost 40, 80 and 100 for amounts of 10, 20 and 30, with 1 as the ninth
        // argument.
        SetGameItemPurchaseBalance(5001, 2, 2, 80.0f, 80.0f,
            false, 1, 20, 1, 0);
        // The last tier is the only 5001 row with a nonzero last value, 5. Key 5001, like 8001,
        // 80001, 8101, 8102, 8103 and 8901, also gets names and messages in the item-message block
        // that follows. Keys 100001, 100002, 200001 and 2 do not.
        SetGameItemPurchaseBalance(5001, 3, 2, 100.0f, 100.0f,
            false, 1, 30, 1, 5);

        //=============================================
        // ItemMessage:-------------------------------
        //=============================================
        //---------------...Revive
        SetGameItemMessageData(8001, "Revive",
            "You can be revived to continue the game\n" +
            "when the character is dead.", "부활하기",
            "캐릭터가 죽으면 부활하여\n계속 게임을 진행합니다.",
            "Revive_Hant", "Revive_Message_Hant",
            "Revive_Hans", "Revive_Message_Hans",
            "Revive_Ja", "Revive_Message_Ja",
            "Revive_Fr", "Revive_Message_Fr");
        //---------------...Revive2
        SetGameItemMessageData(80001, "Revive",
            "You can be revived to continue the game.", "부활하기",
            "부활하여 계속 게임을 진행합니다.",
            "Revive2_Hant", "Revive2_Message_Hant",
            "Revive2_Hans", "Revive2_Message_Hans",
            "Revive2_Ja", "Revive2_Message_Ja",
            "Revive2_Fr", "Revive2_Message_Fr");
        //---------------...PowerUp
        SetGameItemMessageData(8101, "Power Up",
            "[Buff]Attack power of character will rise.", "공격력 상승",
            "[버프]캐릭터의\n공격력이 상승합니다.",
            "PowerUp_Hant", "PowerUp_Message_Hant",
            "PowerUp_Hans", "PowerUp_Message_Hans",
            "PowerUp_Ja", "PowerUp_Message_Ja",
            "PowerUp_Fr", "PowerUp_Message_Fr");
        //---------------...DefenseUp
        SetGameItemMessageData(8102, "Defense Up",
            "[Buff]Damage of character is reduced.", "방어력 상승",
            "[버프]캐릭터가 받는\n충격이 감소합니다.",
            "DefenseUp_Hant", "DefenseUp_Message_Hant",
            "DefenseUp_Hans", "DefenseUp_Message_Hans",
            "DefenseUp_Ja", "DefenseUp_Message_Ja",
            "DefenseUp_Fr", "DefenseUp_Message_Fr");
        //---------------...StaminaUp
        SetGameItemMessageData(8103, "Stamina Up",
            "[Buff]Character will start the game with more health stamina.", "체력 상승",
            "더 많은 체력으로\n게임을 시작합니다.",
            "StaminaUp_Hant", "StaminaUp_Message_Hant",
            "StaminaUp_Hans", "StaminaUp_Message_Hans",
            "StaminaUp_Ja", "StaminaUp_Message_Ja",
            "StaminaUp_Fr", "StaminaUp_Message_Fr");
        //---------------...Healing
        SetGameItemMessageData(8901, "Healing",
            "Character will recover soon the health stamina.", "체력 회복",
            "체력을 즉시 회복합니다.",
            "Healing_Hant", "Healing_Message_Hant",
            "Healing_Hans", "Healing_Message_Hans",
            "Healing_Ja", "Healing_Message_Ja",
            "Healing_Fr", "Healing_Message_Fr");
        //---------------...RangedWeaponPurchase
        SetGameItemMessageData(5001, "Ranged Weapon",
            "You can purchase a ranged weapon(bone).", "원거리 무기",
            "원거리 무기(뼈다귀)를\n구매합니다.",
            "Ranged Weapon Purchase_Hant", "Ranged Weapon Purchase_Message_Hant",
            "Ranged Weapon Purchase_Hans", "Ranged Weapon Purchase_Message_Hans",
            "Ranged Weapon Purchase_Ja", "Ranged Weapon Purchase_Message_Ja",
            "Ranged Weapon Purchase_Fr", "Ranged Weapon Purchase_Message_Fr");

        //=============================================
        // ミッション:--------------------------------
        //=============================================
        //-----------------------------------------
        // ミッション:limited stage 1-1
        //-----------------------------------------
        SetMissionInfoData(2015001, false, 201, 5, 2, 3);
        // Every SetMissionInfoData call in this method has a SetMissionMessageData call with the
        // same ID. In every call the third argument equals the ID's first three digits, here 201.
        // The second argument is false where the ID's fourth digit is 5 and true where it is 1. In
        // this block the last value is 0.6 times the fourth argument: 10 → 6, and 5 → 3 on the
        // line above.
        SetMissionInfoData(2015002, false, 201, 10, 2, 6);
        // 15 → 9.
        SetMissionInfoData(2015003, false, 201, 15, 2, 9);
        // 20 → 12.
        SetMissionInfoData(2015004, false, 201, 20, 2, 12);
        // 25 → 15.
        SetMissionInfoData(2015005, false, 201, 25, 2, 15);
        // 30 → 18.
        SetMissionInfoData(2015006, false, 201, 30, 2, 18);
        // 35 → 21.
        SetMissionInfoData(2015007, false, 201, 35, 2, 21);
        // 40 → 24.
        SetMissionInfoData(2015008, false, 201, 40, 2, 24);
        // 45 → 27.
        SetMissionInfoData(2015009, false, 201, 45, 2, 27);
        // 50 → 30.
        SetMissionInfoData(2015010, false, 201, 50, 2, 30);
        // 55 → 33.
        SetMissionInfoData(2015011, false, 201, 55, 2, 33);
        // 60 → 36, the last of the twelve steps of 5.
        SetMissionInfoData(2015012, false, 201, 60, 2, 36);
        //---------------...MissionMessage
        SetMissionMessageData(2015001,
            "No_En", "Please collect [u]5[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]5개[/u]를 모으세요.",
            "No_Hant", "2015001_中國語",
            "No_Hans", "2015001_简体中文版",
            "No_Ja", "2015001_日本語",
            "No_Fr", "2015001_français");
        // Each message call takes the ID and then six key/text pairs in the order En, Ko, Hant,
        // Hans, Ja, Fr. The count inside the [u] tags, 10, matches the fourth argument of info
        // 2015002.
        SetMissionMessageData(2015002,
            "No_En", "Please collect [u]10[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]10개[/u]를 모으세요.",
            "No_Hant", "2015002_中國語",
            "No_Hans", "2015002_简体中文版",
            "No_Ja", "2015002_日本語",
            "No_Fr", "2015002_français");
        // The 15 in both the English and the Korean text matches info 2015003.
        SetMissionMessageData(2015003,
            "No_En", "Please collect [u]15[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]15개[/u]를 모으세요.",
            "No_Hant", "2015003_中國語",
            "No_Hans", "2015003_简体中文版",
            "No_Ja", "2015003_日本語",
            "No_Fr", "2015003_français");
        // 20 matches info 2015004.
        SetMissionMessageData(2015004,
            "No_En", "Please collect [u]20[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]20개[/u]를 모으세요.",
            "No_Hant", "2015004_中國語",
            "No_Hans", "2015004_简体中文版",
            "No_Ja", "2015004_日本語",
            "No_Fr", "2015004_français");
        // 25 matches info 2015005.
        SetMissionMessageData(2015005,
            "No_En", "Please collect [u]25[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]25개[/u]를 모으세요.",
            "No_Hant", "2015005_中國語",
            "No_Hans", "2015005_简体中文版",
            "No_Ja", "2015005_日本語",
            "No_Fr", "2015005_français");
        // 30 matches info 2015006.
        SetMissionMessageData(2015006,
            "No_En", "Please collect [u]30[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]30개[/u]를 모으세요.",
            "No_Hant", "2015006_中國語",
            "No_Hans", "2015006_简体中文版",
            "No_Ja", "2015006_日本語",
            "No_Fr", "2015006_français");
        // 35 matches info 2015007.
        SetMissionMessageData(2015007,
            "No_En", "Please collect [u]35[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]35개[/u]를 모으세요.",
            "No_Hant", "2015007_中國語",
            "No_Hans", "2015007_简体中文版",
            "No_Ja", "2015007_日本語",
            "No_Fr", "2015007_français");
        // 40 matches info 2015008.
        SetMissionMessageData(2015008,
            "No_En", "Please collect [u]40[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]40개[/u]를 모으세요.",
            "No_Hant", "2015008_中國語",
            "No_Hans", "2015008_简体中文版",
            "No_Ja", "2015008_日本語",
            "No_Fr", "2015008_français");
        // 45 matches info 2015009.
        SetMissionMessageData(2015009,
            "No_En", "Please collect [u]45[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]45개[/u]를 모으세요.",
            "No_Hant", "2015009_中國語",
            "No_Hans", "2015009_简体中文版",
            "No_Ja", "2015009_日本語",
            "No_Fr", "2015009_français");
        // 50 matches info 2015010.
        SetMissionMessageData(2015010,
            "No_En", "Please collect [u]50[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]50개[/u]를 모으세요.",
            "No_Hant", "2015010_中國語",
            "No_Hans", "2015010_简体中文版",
            "No_Ja", "2015010_日本語",
            "No_Fr", "2015010_français");
        // 55 matches info 2015011.
        SetMissionMessageData(2015011,
            "No_En", "Please collect [u]55[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]55개[/u]를 모으세요.",
            "No_Hant", "2015011_中國語",
            "No_Hans", "2015011_简体中文版",
            "No_Ja", "2015011_日本語",
            "No_Fr", "2015011_français");
        // 60 matches info 2015012. Changing a count means editing the info row and both texts
        // together.
        SetMissionMessageData(2015012,
            "No_En", "Please collect [u]60[/u] coins in this stage.",
            "No_Ko", "이번 스테이지 중에\n코인 [u]60개[/u]를 모으세요.",
            "No_Hant", "2015012_中國語",
            "No_Hans", "2015012_简体中文版",
            "No_Ja", "2015012_日本語",
            "No_Fr", "2015012_français");

        // -----------------------------
        // ミッション:limited stage 3-1
        // -----------------------------
        SetMissionInfoData(3015001, false, 301, 5, 2, 3);
        // This block mirrors the 2015 block with group 301. The counts run from 5 to 100 in steps
        // of 5 across twenty IDs, and the last value is again 0.6 × count, so 10 → 6.
        SetMissionInfoData(3015002, false, 301, 10, 2, 6);
        // 15 → 9.
        SetMissionInfoData(3015003, false, 301, 15, 2, 9);
        // 20 → 12.
        SetMissionInfoData(3015004, false, 301, 20, 2, 12);
        // 25 → 15.
        SetMissionInfoData(3015005, false, 301, 25, 2, 15);
        // 30 → 18.
        SetMissionInfoData(3015006, false, 301, 30, 2, 18);
        // 35 → 21.
        SetMissionInfoData(3015007, false, 301, 35, 2, 21);
        // 40 → 24.
        SetMissionInfoData(3015008, false, 301, 40, 2, 24);
        // 45 → 27.
        SetMissionInfoData(3015009, false, 301, 45, 2, 27);
        // 50 → 30.
        SetMissionInfoData(3015010, false, 301, 50, 2, 30);
        // 55 → 33.
        SetMissionInfoData(3015011, false, 301, 55, 2, 33);
        // 60 → 36.
        SetMissionInfoData(3015012, false, 301, 60, 2, 36);
        // 65 → 39.
        SetMissionInfoData(3015013, false, 301, 65, 2, 39);
        // 70 → 42.
        SetMissionInfoData(3015014, false, 301, 70, 2, 42);
        // 75 → 45.
        SetMissionInfoData(3015015, false, 301, 75, 2, 45);
        // 80 → 48.
        SetMissionInfoData(3015016, false, 301, 80, 2, 48);
        // 85 → 51.
        SetMissionInfoData(3015017, false, 301, 85, 2, 51);
        // 90 → 54.
        SetMissionInfoData(3015018, false, 301, 90, 2, 54);
        // 95 → 57.
        SetMissionInfoData(3015019, false, 301, 95, 2, 57);
        // 100 → 60 ends the twenty steps.
        SetMissionInfoData(3015020, false, 301, 100, 2, 60);
        //---------------...MissionMessage
        SetMissionMessageData(3015001,
            "No_En", "Please eat [u]5[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]5개[/u]를 먹으세요.",
            "No_Hant", "3015001_中國語",
            "No_Hans", "3015001_简体中文版",
            "No_Ja", "3015001_日本語",
            "No_Fr", "3015001_français");
        // The fruit messages use the same pair layout. The bracketed count, 10, matches info
        // 3015002.
        SetMissionMessageData(3015002,
            "No_En", "Please eat [u]10[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]10개[/u]를 먹으세요.",
            "No_Hant", "3015002_中國語",
            "No_Hans", "3015002_简体中文版",
            "No_Ja", "3015002_日本語",
            "No_Fr", "3015002_français");
        // 15 matches info 3015003.
        SetMissionMessageData(3015003,
            "No_En", "Please eat [u]15[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]15개[/u]를 먹으세요.",
            "No_Hant", "3015003_中國語",
            "No_Hans", "3015003_简体中文版",
            "No_Ja", "3015003_日本語",
            "No_Fr", "3015003_français");
        // 20 matches info 3015004.
        SetMissionMessageData(3015004,
            "No_En", "Please eat [u]20[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]20개[/u]를 먹으세요.",
            "No_Hant", "3015004_中國語",
            "No_Hans", "3015004_简体中文版",
            "No_Ja", "3015004_日本語",
            "No_Fr", "3015004_français");
        // 25 matches info 3015005.
        SetMissionMessageData(3015005,
            "No_En", "Please eat [u]25[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]25개[/u]를 먹으세요.",
            "No_Hant", "3015005_中國語",
            "No_Hans", "3015005_简体中文版",
            "No_Ja", "3015005_日本語",
            "No_Fr", "3015005_français");
        // 30 matches info 3015006.
        SetMissionMessageData(3015006,
            "No_En", "Please eat [u]30[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]30개[/u]를 먹으세요.",
            "No_Hant", "3015006_中國語",
            "No_Hans", "3015006_简体中文版",
            "No_Ja", "3015006_日本語",
            "No_Fr", "3015006_français");
        // 35 matches info 3015007.
        SetMissionMessageData(3015007,
            "No_En", "Please eat [u]35[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]35개[/u]를 먹으세요.",
            "No_Hant", "3015007_中國語",
            "No_Hans", "3015007_简体中文版",
            "No_Ja", "3015007_日本語",
            "No_Fr", "3015007_français");
        // 40 matches info 3015008.
        SetMissionMessageData(3015008,
            "No_En", "Please eat [u]40[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]40개[/u]를 먹으세요.",
            "No_Hant", "3015008_中國語",
            "No_Hans", "3015008_简体中文版",
            "No_Ja", "3015008_日本語",
            "No_Fr", "3015008_français");
        // 45 matches info 3015009.
        SetMissionMessageData(3015009,
            "No_En", "Please eat [u]45[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]45개[/u]를 먹으세요.",
            "No_Hant", "3015009_中國語",
            "No_Hans", "3015009_简体中文版",
            "No_Ja", "3015009_日本語",
            "No_Fr", "3015009_français");
        // 50 matches info 3015010.
        SetMissionMessageData(3015010,
            "No_En", "Please eat [u]50[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]50개[/u]를 먹으세요.",
            "No_Hant", "3015010_中國語",
            "No_Hans", "3015010_简体中文版",
            "No_Ja", "3015010_日本語",
            "No_Fr", "3015010_français");
        // 55 matches info 3015011.
        SetMissionMessageData(3015011,
            "No_En", "Please eat [u]55[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]55개[/u]를 먹으세요.",
            "No_Hant", "3015011_中國語",
            "No_Hans", "3015011_简体中文版",
            "No_Ja", "3015011_日本語",
            "No_Fr", "3015011_français");
        // 60 matches info 3015012.
        SetMissionMessageData(3015012,
            "No_En", "Please eat [u]60[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]60개[/u]를 먹으세요.",
            "No_Hant", "3015012_中國語",
            "No_Hans", "3015012_简体中文版",
            "No_Ja", "3015012_日本語",
            "No_Fr", "3015012_français");
        // 65 matches info 3015013.
        SetMissionMessageData(3015013,
            "No_En", "Please eat [u]65[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]65개[/u]를 먹으세요.",
            "No_Hant", "3015013_中國語",
            "No_Hans", "3015013_简体中文版",
            "No_Ja", "3015013_日本語",
            "No_Fr", "3015013_français");
        // 70 matches info 3015014.
        SetMissionMessageData(3015014,
            "No_En", "Please eat [u]70[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]70개[/u]를 먹으세요.",
            "No_Hant", "3015014_中國語",
            "No_Hans", "3015014_简体中文版",
            "No_Ja", "3015014_日本語",
            "No_Fr", "3015014_français");
        // 75 matches info 3015015.
        SetMissionMessageData(3015015,
            "No_En", "Please eat [u]75[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]75개[/u]를 먹으세요.",
            "No_Hant", "3015015_中國語",
            "No_Hans", "3015015_简体中文版",
            "No_Ja", "3015015_日本語",
            "No_Fr", "3015015_français");
        // 80 matches info 3015016.
        SetMissionMessageData(3015016,
            "No_En", "Please eat [u]80[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]80개[/u]를 먹으세요.",
            "No_Hant", "3015016_中國語",
            "No_Hans", "3015016_简体中文版",
            "No_Ja", "3015016_日本語",
            "No_Fr", "3015016_français");
        // 85 matches info 3015017.
        SetMissionMessageData(3015017,
            "No_En", "Please eat [u]85[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]85개[/u]를 먹으세요.",
            "No_Hant", "3015017_中國語",
            "No_Hans", "3015017_简体中文版",
            "No_Ja", "3015017_日本語",
            "No_Fr", "3015017_français");
        // 90 matches info 3015018.
        SetMissionMessageData(3015018,
            "No_En", "Please eat [u]90[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]90개[/u]를 먹으세요.",
            "No_Hant", "3015018_中國語",
            "No_Hans", "3015018_简体中文版",
            "No_Ja", "3015018_日本語",
            "No_Fr", "3015018_français");
        // 95 matches info 3015019.
        SetMissionMessageData(3015019,
            "No_En", "Please eat [u]95[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]95개[/u]를 먹으세요.",
            "No_Hant", "3015019_中國語",
            "No_Hans", "3015019_简体中文版",
            "No_Ja", "3015019_日本語",
            "No_Fr", "3015019_français");
        // 100 matches info 3015020, the last fruit message of this block.
        SetMissionMessageData(3015020,
            "No_En", "Please eat [u]100[/u] fruits in this stage.",
            "No_Ko", "이번 스테이지 중에\n과일 [u]100개[/u]를 먹으세요.",
            "No_Hant", "3015020_中國語",
            "No_Hans", "3015020_简体中文版",
            "No_Ja", "3015020_日本語",
            "No_Fr", "3015020_français");

        // -----------------------------
        // ミッション:Collections Perfect
        // -----------------------------
        SetMissionInfoData(7015001, false, 701, 1, 2, 100);

        // -----------------------------
        // ミッション:icon(no item)
        // -----------------------------
        SetMissionInfoData(7115001, false, 711, 1, 2, 50);
        // Info 7115001 is on the line above. The three 711 missions share a count of 1, and their
        // last values step 50, 100 and 150.
        SetMissionInfoData(7115002, false, 711, 1, 2, 100);
        // The third 711 mission gives 150, three times the first.
        SetMissionInfoData(7115003, false, 711, 1, 2, 150);

        // -----------------------------
        // ミッション:icon(no item)
        // -----------------------------
        SetMissionInfoData(7125001, false, 712, 1, 2, 150);
        // The 712 missions triple the 711 last values: 150, 300 and 450.
        SetMissionInfoData(7125002, false, 712, 1, 2, 300);
        // 450 is the largest last value among the single-count missions.
        SetMissionInfoData(7125003, false, 712, 1, 2, 450);

        // -----------------------------
        // ミッション:item(Power Up)
        // -----------------------------
        SetMissionInfoData(7215001, false, 721, 1, 2, 100);

        // -----------------------------
        // ミッション:item(Defense Up)
        // -----------------------------
        SetMissionInfoData(7315001, false, 731, 1, 2, 100);

        // -----------------------------
        // ミッション:item(Stamina Up)
        // -----------------------------
        SetMissionInfoData(7415001, false, 741, 1, 2, 100);

        //
        // message
        //
        SetMissionMessageData(7015001,
            "No_En", "Please complete the stage.",
            "No_Ko", "스테이지를 완료하세요.",
            "No_Hant", "7015001_Message_Hant",
            "No_Hans", "7015001_Message_Hans",
            "No_Ja", "7015001_Message_Ja",
            "No_Fr", "7015001_Message_Fr");
        // The messages for 7115001 to 7115003 carry identical English and Korean text. Only the
        // last value in the info rows tells the three missions apart.
        SetMissionMessageData(7115001,
            "No_En", "[u]Without the use of revival items[/u],\n" +
                     "please complete the stage.",
            "No_Ko", "[u]부활하지 않고[/u] 스테이지를 완료하세요.",
            "No_Hant", "7115001_中國語",
            "No_Hans", "7115001_Message_简体中文版",
            "No_Ja", "7115001_日本語",
            "No_Fr", "7115001_français");
        // This is the same text as 7115001; only the ID and the other-language strings differ.
        SetMissionMessageData(7115002,
            "No_En", "[u]Without the use of revival items[/u],\n" +
                "please complete the stage.",
            "No_Ko", "[u]부활하지 않고[/u] 스테이지를 완료하세요.",
            "No_Hant", "7115002_中國語",
            "No_Hans", "7115002_Message_简体中文版",
            "No_Ja", "7115002_日本語",
            "No_Fr", "7115002_français");
        // This is the third copy of the 711 text.
        SetMissionMessageData(7115003,
            "No_En", "[u]Without the use of revival items[/u],\n" +
                "please complete the stage.", 
            "No_Ko", "[u]부활하지 않고[/u] 스테이지를 완료하세요.",
            "No_Hant", "7115003_中國語",
            "No_Hans", "7115003_Message_简体中文版",
            "No_Ja", "7115003_日本語",
            "No_Fr", "7115003_français");
        // The 7125 messages likewise repeat one text three times, matching the three 712 info
        // rows.
        SetMissionMessageData(7125001,
            "No_En", "[u]In the achievement of 100%[/u],\n" +
                     "please complete the stage.",
            "No_Ko", "[u]달성률 100%[/u]로 스테이지를 완료하세요.",
            "No_Hant", "7125001_中國語",
            "No_Hans", "7125001_Message_简体中文版",
            "No_Ja", "7125001_日本語",
            "No_Fr", "7125001_français");
        // This is the same text as 7125001.
        SetMissionMessageData(7125002,
            "No_En", "[u]In the achievement of 100%[/u],\n" +
                "please complete the stage.",
            "No_Ko", "[u]달성률 100%[/u]로 스테이지를 완료하세요.",
            "No_Hant", "7125002_中國語",
            "No_Hans", "7125002_Message_简体中文版",
            "No_Ja", "7125002_日本語",
            "No_Fr", "7125002_français");
        // This is the third copy of the 712 text.
        SetMissionMessageData(7125003,
            "No_En", "[u]In the achievement of 100%[/u],\n" +
                "please complete the stage.", 
            "No_Ko", "[u]달성률 100%[/u]로 스테이지를 완료하세요.",
            "No_Hant", "7125003_中國語",
            "No_Hans", "7125003_Message_简体中文版",
            "No_Ja", "7125003_日本語",
            "No_Fr", "7125003_français");
        // The Korean text here is three literals joined with +, with \n after the first two, so it
        // shows as three lines.
        SetMissionMessageData(7215001,
            "No_En", "[u]Using the power up buff item[/u],\n" +
                     "please complete the stage.",
            "No_Ko", "[u]공격력 상승 버프아이템[/u]을\n" +
                     "사용하여 스테이지를\n" +
                     "완료하세요.",
            "No_Hant", "7215001_中國語",
            "No_Hans", "7215001_Message_简体中文版",
            "No_Ja", "7215001_日本語",
            "No_Fr", "7215001_français");
        // This message has the same three-line Korean layout as 7215001.
        SetMissionMessageData(7315001,
            "No_En", "[u]Using the defense up buff item[/u],\n" +
                     "please complete the stage.",
            "No_Ko", "[u]방어력 상승 버프아이템[/u]을\n" +
                     "사용하여 스테이지를\n" +
                     "완료하세요.",
            "No_Hant", "7315001_中國語",
            "No_Hans", "7315001_Message_简体中文版",
            "No_Ja", "7315001_日本語",
            "No_Fr", "7315001_français");
        // This is the last of the three buff-item messages, one each for 7215001, 7315001 and
        // 7415001.
        SetMissionMessageData(7415001,
            "No_En", "[u]Using the stamina up buff item[/u],\n" +
                     "please complete the stage.",
            "No_Ko", "[u]체력 상승 버프아이템[/u]을\n" +
                     "사용하여 스테이지를\n" +
                     "완료하세요.",
            "No_Hant", "7415001_中國語",
            "No_Hans", "7415001_Message_简体中文版",
            "No_Ja", "7415001_日本語",
            "No_Fr", "7415001_français");

        //=============================================
        // mission:-----------------------------------
        //=============================================
        // -----------------------------
        // mission:collect coins(stage 2-1)
        // -----------------------------
        SetMissionInfoData(2011001, true, 201, 50, 2, 35);
        // The group 201 coin missions have true as the second argument and a fourth digit of 1 in
        // the ID. Their counts run from 50 to 300 in steps of 25. The last value is 0.7 × count
        // rounded up to a multiple of 5: 75 × 0.7 = 52.5 → 55.
        SetMissionInfoData(2011002, true, 201, 75, 2, 55);
        // 100 × 0.7 = 70, with no rounding needed.
        SetMissionInfoData(2011003, true, 201, 100, 2, 70);
        // 125 × 0.7 = 87.5 → 90.
        SetMissionInfoData(2011004, true, 201, 125, 2, 90);
        // 150 × 0.7 = 105.
        SetMissionInfoData(2011005, true, 201, 150, 2, 105);
        // 175 × 0.7 = 122.5 → 125.
        SetMissionInfoData(2011006, true, 201, 175, 2, 125);
        // 200 × 0.7 = 140.
        SetMissionInfoData(2011007, true, 201, 200, 2, 140);
        // 225 × 0.7 = 157.5 → 160.
        SetMissionInfoData(2011008, true, 201, 225, 2, 160);
        // 250 × 0.7 = 175.
        SetMissionInfoData(2011009, true, 201, 250, 2, 175);
        // 275 × 0.7 = 192.5 → 195.
        SetMissionInfoData(2011010, true, 201, 275, 2, 195);
        // 300 × 0.7 = 210.
        SetMissionInfoData(2011011, true, 201, 300, 2, 210);
        //---------------...MissionMessage
        SetMissionMessageData(2011001,
            "No_En", "Please collect [u]50 coins[/u].",
            "No_Ko", "코인 [u]50개[/u]를 모으세요.",
            "No_Hant", "2011001_中國語",
            "No_Hans", "2011001_简体中文版",
            "No_Ja", "2011001_日本語",
            "No_Fr", "2011001_français");
        // These messages have no "in this stage" clause. The count 75 inside the tags matches info
        // 2011002.
        SetMissionMessageData(2011002,
            "No_En", "Please collect [u]75 coins[/u].",
            "No_Ko", "코인 [u]75개[/u]를 모으세요.",
            "No_Hant", "2011002_中國語",
            "No_Hans", "2011002_简体中文版",
            "No_Ja", "2011002_日本語",
            "No_Fr", "2011002_français");
        // 100 matches info 2011003.
        SetMissionMessageData(2011003,
            "No_En", "Please collect [u]100 coins[/u].",
            "No_Ko", "코인 [u]100개[/u]를 모으세요.",
            "No_Hant", "2011003_中國語",
            "No_Hans", "2011003_简体中文版",
            "No_Ja", "2011003_日本語",
            "No_Fr", "2011003_français");
        // 125 matches info 2011004.
        SetMissionMessageData(2011004,
            "No_En", "Please collect [u]125 coins[/u].",
            "No_Ko", "코인 [u]125개[/u]를 모으세요.",
            "No_Hant", "2011004_中國語",
            "No_Hans", "2011004_简体中文版",
            "No_Ja", "2011004_日本語",
            "No_Fr", "2011004_français");
        // 150 matches info 2011005.
        SetMissionMessageData(2011005,
            "No_En", "Please collect [u]150 coins[/u].",
            "No_Ko", "코인 [u]150개[/u]를 모으세요.",
            "No_Hant", "2011005_中國語",
            "No_Hans", "2011005_简体中文版",
            "No_Ja", "2011005_日本語",
            "No_Fr", "2011005_français");
        // 175 matches info 2011006.
        SetMissionMessageData(2011006,
            "No_En", "Please collect [u]175 coins[/u].",
            "No_Ko", "코인 [u]175개[/u]를 모으세요.",
            "No_Hant", "2011006_中國語",
            "No_Hans", "2011006_简体中文版",
            "No_Ja", "2011006_日本語",
            "No_Fr", "2011006_français");
        // 200 matches info 2011007.
        SetMissionMessageData(2011007,
            "No_En", "Please collect [u]200 coins[/u].",
            "No_Ko", "코인 [u]200개[/u]를 모으세요.",
            "No_Hant", "2011007_中國語",
            "No_Hans", "2011007_简体中文版",
            "No_Ja", "2011007_日本語",
            "No_Fr", "2011007_français");
        // 225 matches info 2011008.
        SetMissionMessageData(2011008,
            "No_En", "Please collect [u]225 coins[/u].",
            "No_Ko", "코인 [u]225개[/u]를 모으세요.",
            "No_Hant", "2011008_中國語",
            "No_Hans", "2011008_简体中文版",
            "No_Ja", "2011008_日本語",
            "No_Fr", "2011008_français");
        // 250 matches info 2011009.
        SetMissionMessageData(2011009,
            "No_En", "Please collect [u]250 coins[/u].",
            "No_Ko", "코인 [u]250개[/u]를 모으세요.",
            "No_Hant", "2011009_中國語",
            "No_Hans", "2011009_简体中文版",
            "No_Ja", "2011009_日本語",
            "No_Fr", "2011009_français");
        // 275 matches info 2011010.
        SetMissionMessageData(2011010,
            "No_En", "Please collect [u]275 coins[/u].",
            "No_Ko", "코인 [u]275개[/u]를 모으세요.",
            "No_Hant", "2011010_中國語",
            "No_Hans", "2011010_简体中文版",
            "No_Ja", "2011010_日本語",
            "No_Fr", "2011010_français");
        // 300 matches info 2011011.
        SetMissionMessageData(2011011,
            "No_En", "Please collect [u]300 coins[/u].",
            "No_Ko", "코인 [u]300개[/u]를 모으세요.",
            "No_Hant", "2011011_中國語",
            "No_Hans", "2011011_简体中文版",
            "No_Ja", "2011011_日本語",
            "No_Fr", "2011011_français");

        // -----------------------------
        // mission:enemy(stage 1-1)
        // -----------------------------
        SetMissionInfoData(1011001, true, 101, 70, 2, 140);
        // Group 101 runs over nineteen IDs, with counts from 70 to 250 in steps of 10. The last
        // value is twice the count, so 80 → 160.
        SetMissionInfoData(1011002, true, 101, 80, 2, 160);
        // 90 → 180.
        SetMissionInfoData(1011003, true, 101, 90, 2, 180);
        // 100 → 200.
        SetMissionInfoData(1011004, true, 101, 100, 2, 200);
        // 110 → 220.
        SetMissionInfoData(1011005, true, 101, 110, 2, 220);
        // 120 → 240.
        SetMissionInfoData(1011006, true, 101, 120, 2, 240);
        // 130 → 260.
        SetMissionInfoData(1011007, true, 101, 130, 2, 260);
        // 140 → 280.
        SetMissionInfoData(1011008, true, 101, 140, 2, 280);
        // 150 → 300.
        SetMissionInfoData(1011009, true, 101, 150, 2, 300);
        // 160 → 320.
        SetMissionInfoData(1011010, true, 101, 160, 2, 320);
        // 170 → 340.
        SetMissionInfoData(1011011, true, 101, 170, 2, 340);
        // 180 → 360.
        SetMissionInfoData(1011012, true, 101, 180, 2, 360);
        // 190 → 380.
        SetMissionInfoData(1011013, true, 101, 190, 2, 380);
        // 200 → 400.
        SetMissionInfoData(1011014, true, 101, 200, 2, 400);
        // 210 → 420.
        SetMissionInfoData(1011015, true, 101, 210, 2, 420);
        // 220 → 440.
        SetMissionInfoData(1011016, true, 101, 220, 2, 440);
        // 230 → 460.
        SetMissionInfoData(1011017, true, 101, 230, 2, 460);
        // 240 → 480.
        SetMissionInfoData(1011018, true, 101, 240, 2, 480);
        // 250 → 500.
        SetMissionInfoData(1011019, true, 101, 250, 2, 500);
        //---------------...MissionMessage
        SetMissionMessageData(1011001,
            "No_En", "[u]70 enemies[/u](monkey, spider, piranha),\n" +
                     "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]70마리[/u]를 사냥하세요.",
            "No_Hant", "1011001_中國語",
            "No_Hans", "1011001_简体中文版",
            "No_Ja", "1011001_日本語",
            "No_Fr", "1011001_français");
        // The English text is two literals joined with +, with \n at the end of the first. The
        // count 80 matches info 1011002.
        SetMissionMessageData(1011002,
            "No_En", "[u]80 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]80마리[/u]를 사냥하세요.",
            "No_Hant", "1011002_中國語",
            "No_Hans", "1011002_简体中文版",
            "No_Ja", "1011002_日本語",
            "No_Fr", "1011002_français");
        // 90 matches info 1011003.
        SetMissionMessageData(1011003,
            "No_En", "[u]90 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]90마리[/u]를 사냥하세요.",
            "No_Hant", "1011003_中國語",
            "No_Hans", "1011003_简体中文版",
            "No_Ja", "1011003_日本語",
            "No_Fr", "1011003_français");
        // 100 matches info 1011004.
        SetMissionMessageData(1011004,
            "No_En", "[u]100 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]100마리[/u]를 사냥하세요.",
            "No_Hant", "1011004_中國語",
            "No_Hans", "1011004_简体中文版",
            "No_Ja", "1011004_日本語",
            "No_Fr", "1011004_français");
        // 110 matches info 1011005.
        SetMissionMessageData(1011005,
            "No_En", "[u]110 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]110마리[/u]를 사냥하세요.",
            "No_Hant", "1011005_中國語",
            "No_Hans", "1011005_简体中文版",
            "No_Ja", "1011005_日本語",
            "No_Fr", "1011005_français");
        // 120 matches info 1011006.
        SetMissionMessageData(1011006,
            "No_En", "[u]120 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]120마리[/u]를 사냥하세요.",
            "No_Hant", "1011006_中國語",
            "No_Hans", "1011006_简体中文版",
            "No_Ja", "1011006_日本語",
            "No_Fr", "1011006_français");
        // 130 matches info 1011007.
        SetMissionMessageData(1011007,
            "No_En", "[u]130 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]130마리[/u]를 사냥하세요.",
            "No_Hant", "1011007_中國語",
            "No_Hans", "1011007_简体中文版",
            "No_Ja", "1011007_日本語",
            "No_Fr", "1011007_français");
        // 140 matches info 1011008.
        SetMissionMessageData(1011008,
            "No_En", "[u]140 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]140마리[/u]를 사냥하세요.",
            "No_Hant", "1011008_中國語",
            "No_Hans", "1011008_简体中文版",
            "No_Ja", "1011008_日本語",
            "No_Fr", "1011008_français");
        // 150 matches info 1011009.
        SetMissionMessageData(1011009,
            "No_En", "[u]150 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]150마리[/u]를 사냥하세요.",
            "No_Hant", "1011009_中國語",
            "No_Hans", "1011009_简体中文版",
            "No_Ja", "1011009_日本語",
            "No_Fr", "1011009_français");
        // 160 matches info 1011010.
        SetMissionMessageData(1011010,
            "No_En", "[u]160 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]160마리[/u]를 사냥하세요.",
            "No_Hant", "1011010_中國語",
            "No_Hans", "1011010_简体中文版",
            "No_Ja", "1011010_日本語",
            "No_Fr", "1011010_français");
        // 170 matches info 1011011.
        SetMissionMessageData(1011011,
            "No_En", "[u]170 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]170마리[/u]를 사냥하세요.",
            "No_Hant", "1011011_中國語",
            "No_Hans", "1011011_简体中文版",
            "No_Ja", "1011011_日本語",
            "No_Fr", "1011011_français");
        // 180 matches info 1011012.
        SetMissionMessageData(1011012,
            "No_En", "[u]180 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]180마리[/u]를 사냥하세요.",
            "No_Hant", "1011012_中國語",
            "No_Hans", "1011012_简体中文版",
            "No_Ja", "1011012_日本語",
            "No_Fr", "1011012_français");
        // 190 matches info 1011013.
        SetMissionMessageData(1011013,
            "No_En", "[u]190 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]190마리[/u]를 사냥하세요.",
            "No_Hant", "1011013_中國語",
            "No_Hans", "1011013_简体中文版",
            "No_Ja", "1011013_日本語",
            "No_Fr", "1011013_français");
        // 200 matches info 1011014.
        SetMissionMessageData(1011014,
            "No_En", "[u]200 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]200마리[/u]를 사냥하세요.",
            "No_Hant", "1011014_中國語",
            "No_Hans", "1011014_简体中文版",
            "No_Ja", "1011014_日本語",
            "No_Fr", "1011014_français");
        // 210 matches info 1011015.
        SetMissionMessageData(1011015,
            "No_En", "[u]210 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]210마리[/u]를 사냥하세요.",
            "No_Hant", "1011015_中國語",
            "No_Hans", "1011015_简体中文版",
            "No_Ja", "1011015_日本語",
            "No_Fr", "1011015_français");
        // 220 matches info 1011016.
        SetMissionMessageData(1011016,
            "No_En", "[u]220 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]220마리[/u]를 사냥하세요.",
            "No_Hant", "1011016_中國語",
            "No_Hans", "1011016_简体中文版",
            "No_Ja", "1011016_日本語",
            "No_Fr", "1011016_français");
        // 230 matches info 1011017.
        SetMissionMessageData(1011017,
            "No_En", "[u]230 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]230마리[/u]를 사냥하세요.",
            "No_Hant", "1011017_中國語",
            "No_Hans", "1011017_简体中文版",
            "No_Ja", "1011017_日本語",
            "No_Fr", "1011017_français");
        // 240 matches info 1011018.
        SetMissionMessageData(1011018,
            "No_En", "[u]240 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]240마리[/u]를 사냥하세요.",
            "No_Hant", "1011018_中國語",
            "No_Hans", "1011018_简体中文版",
            "No_Ja", "1011018_日本語",
            "No_Fr", "1011018_français");
        // 250 matches info 1011019, the last of the nineteen.
        SetMissionMessageData(1011019,
            "No_En", "[u]250 enemies[/u](monkey, spider, piranha),\n" +
                "please to hunt.",
            "No_Ko", "원숭이, 거미, 피라냐 상관없이\n[u]250마리[/u]를 사냥하세요.",
            "No_Hant", "1011019_中國語",
            "No_Hans", "1011019_简体中文版",
            "No_Ja", "1011019_日本語",
            "No_Fr", "1011019_français");
        
        // -----------------------------
        // mission:ENEMY_TYPE = 1(stage 1-1)
        // -----------------------------
        SetMissionInfoData(1101001, true, 110, 30, 2, 60);
        // Group 110 has counts from 30 to 190 in steps of 20. The last value is twice the count,
        // so 50 → 100.
        SetMissionInfoData(1101002, true, 110, 50, 2, 100);
        // 70 → 140.
        SetMissionInfoData(1101003, true, 110, 70, 2, 140);
        // 90 → 180.
        SetMissionInfoData(1101004, true, 110, 90, 2, 180);
        // 110 → 220.
        SetMissionInfoData(1101005, true, 110, 110, 2, 220);
        // 130 → 260.
        SetMissionInfoData(1101006, true, 110, 130, 2, 260);
        // 150 → 300.
        SetMissionInfoData(1101007, true, 110, 150, 2, 300);
        // 170 → 340.
        SetMissionInfoData(1101008, true, 110, 170, 2, 340);
        // 190 → 380.
        SetMissionInfoData(1101009, true, 110, 190, 2, 380);
        //---------------...MissionMessage
        SetMissionMessageData(1101001,
            "No_En", "Please to hunt [u]30 monkeys[/u].",
            "No_Ko", "원숭이 [u]30마리[/u]를 사냥하세요.",
            "No_Hant", "1101001_中國語",
            "No_Hans", "1101001_简体中文版",
            "No_Ja", "1101001_日本語",
            "No_Fr", "1101001_français");
        // 50 matches info 1101002.
        SetMissionMessageData(1101002,
            "No_En", "Please to hunt [u]50 monkeys[/u].",
            "No_Ko", "원숭이 [u]50마리[/u]를 사냥하세요.",
            "No_Hant", "1101002_中國語",
            "No_Hans", "1101002_简体中文版",
            "No_Ja", "1101002_日本語",
            "No_Fr", "1101002_français");
        // 70 matches info 1101003.
        SetMissionMessageData(1101003,
            "No_En", "Please to hunt [u]70 monkeys[/u].",
            "No_Ko", "원숭이 [u]70마리[/u]를 사냥하세요.",
            "No_Hant", "1101003_中國語",
            "No_Hans", "1101003_简体中文版",
            "No_Ja", "1101003_日本語",
            "No_Fr", "1101003_français");
        // 90 matches info 1101004.
        SetMissionMessageData(1101004,
            "No_En", "Please to hunt [u]90 monkeys[/u].",
            "No_Ko", "원숭이 [u]90마리[/u]를 사냥하세요.",
            "No_Hant", "1101004_中國語",
            "No_Hans", "1101004_简体中文版",
            "No_Ja", "1101004_日本語",
            "No_Fr", "1101004_français");
        // 110 matches info 1101005.
        SetMissionMessageData(1101005,
            "No_En", "Please to hunt [u]110 monkeys[/u].",
            "No_Ko", "원숭이 [u]110마리[/u]를 사냥하세요.",
            "No_Hant", "1101005_中國語",
            "No_Hans", "1101005_简体中文版",
            "No_Ja", "1101005_日本語",
            "No_Fr", "1101005_français");
        // 130 matches info 1101006.
        SetMissionMessageData(1101006,
            "No_En", "Please to hunt [u]130 monkeys[/u].",
            "No_Ko", "원숭이 [u]130마리[/u]를 사냥하세요.",
            "No_Hant", "1101006_中國語",
            "No_Hans", "1101006_简体中文版",
            "No_Ja", "1101006_日本語",
            "No_Fr", "1101006_français");
        // 150 matches info 1101007.
        SetMissionMessageData(1101007,
            "No_En", "Please to hunt [u]150 monkeys[/u].",
            "No_Ko", "원숭이 [u]150마리[/u]를 사냥하세요.",
            "No_Hant", "1101007_中國語",
            "No_Hans", "1101007_简体中文版",
            "No_Ja", "1101007_日本語",
            "No_Fr", "1101007_français");
        // 170 matches info 1101008.
        SetMissionMessageData(1101008,
            "No_En", "Please to hunt [u]170 monkeys[/u].",
            "No_Ko", "원숭이 [u]170마리[/u]를 사냥하세요.",
            "No_Hant", "1101008_中國語",
            "No_Hans", "1101008_简体中文版",
            "No_Ja", "1101008_日本語",
            "No_Fr", "1101008_français");
        // 190 matches info 1101009.
        SetMissionMessageData(1101009,
            "No_En", "Please to hunt [u]190 monkeys[/u].",
            "No_Ko", "원숭이 [u]190마리[/u]를 사냥하세요.",
            "No_Hant", "1101009_中國語",
            "No_Hans", "1101009_简体中文版",
            "No_Ja", "1101009_日本語",
            "No_Fr", "1101009_français");

        // -----------------------------
        // mission:ENEMY_TYPE = 2(stage 1-2)
        // -----------------------------
        SetMissionInfoData(1211001, true, 121, 20, 2, 100);
        // Group 121 has counts from 20 to 60 in steps of 10. The last value is five times the
        // count, so 30 → 150.
        SetMissionInfoData(1211002, true, 121, 30, 2, 150);
        // 40 → 200.
        SetMissionInfoData(1211003, true, 121, 40, 2, 200);
        // 50 → 250.
        SetMissionInfoData(1211004, true, 121, 50, 2, 250);
        // 60 → 300.
        SetMissionInfoData(1211005, true, 121, 60, 2, 300);
        //---------------...MissionMessage
        SetMissionMessageData(1211001,
            "No_En", "Please to hunt [u]20 Piranhas[/u].",
            "No_Ko", "피라냐 [u]20마리[/u]를 사냥하세요.",
            "No_Hant", "1211001_中國語",
            "No_Hans", "1211001_简体中文版",
            "No_Ja", "1211001_日本語",
            "No_Fr", "1211001_français");
        // 30 matches info 1211002.
        SetMissionMessageData(1211002,
            "No_En", "Please to hunt [u]30 Piranhas[/u].",
            "No_Ko", "피라냐 [u]30마리[/u]를 사냥하세요.",
            "No_Hant", "1211002_中國語",
            "No_Hans", "1211002_简体中文版",
            "No_Ja", "1211002_日本語",
            "No_Fr", "1211002_français");
        // 40 matches info 1211003.
        SetMissionMessageData(1211003,
            "No_En", "Please to hunt [u]40 Piranhas[/u].",
            "No_Ko", "피라냐 [u]40마리[/u]를 사냥하세요.",
            "No_Hant", "1211003_中國語",
            "No_Hans", "1211003_简体中文版",
            "No_Ja", "1211003_日本語",
            "No_Fr", "1211003_français");
        // 50 matches info 1211004.
        SetMissionMessageData(1211004,
            "No_En", "Please to hunt [u]50 Piranhas[/u].",
            "No_Ko", "피라냐 [u]50마리[/u]를 사냥하세요.",
            "No_Hant", "1211004_中國語",
            "No_Hans", "1211004_简体中文版",
            "No_Ja", "1211004_日本語",
            "No_Fr", "1211004_français");
        // 60 matches info 1211005.
        SetMissionMessageData(1211005,
            "No_En", "Please to hunt [u]60 Piranhas[/u].",
            "No_Ko", "피라냐 [u]60마리[/u]를 사냥하세요.",
            "No_Hant", "1211005_中國語",
            "No_Hans", "1211005_简体中文版",
            "No_Ja", "1211005_日本語",
            "No_Fr", "1211005_français");

        // -----------------------------
        // mission:ENEMY_TYPE = 3(stage 1-3)
        // -----------------------------
        SetMissionInfoData(1311001, true, 131, 20, 2, 80);
        // Group 131 has counts from 20 to 60 in steps of 10. The last value is four times the
        // count, so 30 → 120.
        SetMissionInfoData(1311002, true, 131, 30, 2, 120);
        // 40 → 160.
        SetMissionInfoData(1311003, true, 131, 40, 2, 160);
        // 50 → 200.
        SetMissionInfoData(1311004, true, 131, 50, 2, 200);
        // 60 → 240.
        SetMissionInfoData(1311005, true, 131, 60, 2, 240);
        //---------------...MissionMessage
        SetMissionMessageData(1311001,
            "No_En", "Please to hunt [u]20 spiders[/u].",
            "No_Ko", "거미 [u]20마리[/u]를 사냥하세요.",
            "No_Hant", "1311001_中國語",
            "No_Hans", "1311001_简体中文版",
            "No_Ja", "1311001_日本語",
            "No_Fr", "1311001_français");
        // 30 matches info 1311002.
        SetMissionMessageData(1311002,
            "No_En", "Please to hunt [u]30 spiders[/u].",
            "No_Ko", "거미 [u]30마리[/u]를 사냥하세요.",
            "No_Hant", "1311002_中國語",
            "No_Hans", "1311002_简体中文版",
            "No_Ja", "1311002_日本語",
            "No_Fr", "1311002_français");
        // 40 matches info 1311003.
        SetMissionMessageData(1311003,
            "No_En", "Please to hunt [u]40 spiders[/u].",
            "No_Ko", "거미 [u]40마리[/u]를 사냥하세요.",
            "No_Hant", "1311003_中國語",
            "No_Hans", "1311003_简体中文版",
            "No_Ja", "1311003_日本語",
            "No_Fr", "1311003_français");
        // 50 matches info 1311004.
        SetMissionMessageData(1311004,
            "No_En", "Please to hunt [u]50 spiders[/u].",
            "No_Ko", "거미 [u]50마리[/u]를 사냥하세요.",
            "No_Hant", "1311004_中國語",
            "No_Hans", "1311004_简体中文版",
            "No_Ja", "1311004_日本語",
            "No_Fr", "1311004_français");
        // 60 matches info 1311005.
        SetMissionMessageData(1311005,
            "No_En", "Please to hunt [u]60 spiders[/u].",
            "No_Ko", "거미 [u]60마리[/u]를 사냥하세요.",
            "No_Hant", "1311005_中國語",
            "No_Hans", "1311005_简体中文版",
            "No_Ja", "1311005_日本語",
            "No_Fr", "1311005_français");

        // -----------------------------
        // mission:collect fruits(stage 3-1)
        // -----------------------------
        SetMissionInfoData(3011001, true, 301, 100, 2, 70);
        // Group 301 appears again, now with true. The counts run from 100 to 500 in steps of 50,
        // and the last value is 0.7 × count with no rounding needed: 150 → 105.
        SetMissionInfoData(3011002, true, 301, 150, 2, 105);
        // 200 → 140.
        SetMissionInfoData(3011003, true, 301, 200, 2, 140);
        // 250 → 175.
        SetMissionInfoData(3011004, true, 301, 250, 2, 175);
        // 300 → 210.
        SetMissionInfoData(3011005, true, 301, 300, 2, 210);
        // 350 → 245.
        SetMissionInfoData(3011006, true, 301, 350, 2, 245);
        // 400 → 280.
        SetMissionInfoData(3011007, true, 301, 400, 2, 280);
        // 450 → 315.
        SetMissionInfoData(3011008, true, 301, 450, 2, 315);
        // 500 → 350.
        SetMissionInfoData(3011009, true, 301, 500, 2, 350);
        //---------------...MissionMessage
        SetMissionMessageData(3011001,
            "No_En", "Please eat [u]100 fruits[/u].",
            "No_Ko", "과일 [u]100개[/u]를 먹으세요!",
            "No_Hant", "3011001_中國語",
            "No_Hans", "3011001_简体中文版",
            "No_Ja", "3011001_日本語",
            "No_Fr", "3011001_français");
        // In this block the Korean texts end with "!". The count 150 matches info 3011002.
        SetMissionMessageData(3011002,
            "No_En", "Please eat [u]150 fruits[/u].",
            "No_Ko", "과일 [u]150개[/u]를 먹으세요!",
            "No_Hant", "3011002_中國語",
            "No_Hans", "3011002_简体中文版",
            "No_Ja", "3011002_日本語",
            "No_Fr", "3011002_français");
        // 200 matches info 3011003.
        SetMissionMessageData(3011003,
            "No_En", "Please eat [u]200 fruits[/u].",
            "No_Ko", "과일 [u]200개[/u]를 먹으세요!",
            "No_Hant", "3011003_中國語",
            "No_Hans", "3011003_简体中文版",
            "No_Ja", "3011003_日本語",
            "No_Fr", "3011003_français");
        // 250 matches info 3011004.
        SetMissionMessageData(3011004,
            "No_En", "Please eat [u]250 fruits[/u].",
            "No_Ko", "과일 [u]250개[/u]를 먹으세요!",
            "No_Hant", "3011004_中國語",
            "No_Hans", "3011004_简体中文版",
            "No_Ja", "3011004_日本語",
            "No_Fr", "3011004_français");
        // 300 matches info 3011005.
        SetMissionMessageData(3011005,
            "No_En", "Please eat [u]300 fruits[/u].",
            "No_Ko", "과일 [u]300개[/u]를 먹으세요!",
            "No_Hant", "3011005_中國語",
            "No_Hans", "3011005_简体中文版",
            "No_Ja", "3011005_日本語",
            "No_Fr", "3011005_français");
        // 350 matches info 3011006.
        SetMissionMessageData(3011006,
            "No_En", "Please eat [u]350 fruits[/u].",
            "No_Ko", "과일 [u]350개[/u]를 먹으세요!",
            "No_Hant", "3011006_中國語",
            "No_Hans", "3011006_简体中文版",
            "No_Ja", "3011006_日本語",
            "No_Fr", "3011006_français");
        // 400 matches info 3011007.
        SetMissionMessageData(3011007,
            "No_En", "Please eat [u]400 fruits[/u].",
            "No_Ko", "과일 [u]400개[/u]를 먹으세요!",
            "No_Hant", "3011007_中國語",
            "No_Hans", "3011007_简体中文版",
            "No_Ja", "3011007_日本語",
            "No_Fr", "3011007_français");
        // 450 matches info 3011008.
        SetMissionMessageData(3011008,
            "No_En", "Please eat [u]450 fruits[/u].",
            "No_Ko", "과일 [u]450개[/u]를 먹으세요!",
            "No_Hant", "3011008_中國語",
            "No_Hans", "3011008_简体中文版",
            "No_Ja", "3011008_日本語",
            "No_Fr", "3011008_français");
        // 500 matches info 3011009.
        SetMissionMessageData(3011009,
            "No_En", "Please eat [u]500 fruits[/u].",
            "No_Ko", "과일 [u]500개[/u]를 먹으세요!",
            "No_Hant", "3011009_中國語",
            "No_Hans", "3011009_简体中文版",
            "No_Ja", "3011009_日本語",
            "No_Fr", "3011009_français");

        //=============================================
        // gameOverMessage:---------------------------
        //=============================================
        SetGameOverMessageData(
             1, "Try again?.",
               "다시 도전해볼텨?",
             "GameOver_Message_1_Hant",
             "GameOver_Message_1_Hans",
             "GameOver_Message_1_Ja",
             "GameOver_Message_1_Fr");

        // Game-over entries take an index and then six texts in the order En, Ko, Hant, Hans, Ja,
        // Fr. Index 2 follows index 1, which is set just above.
        SetGameOverMessageData(
             2, "Giggle. Giggle.",
               "ㅋㅋㅋ",
            "GameOver_Message_2_Hant",
            "GameOver_Message_2_Hans",
            "GameOver_Message_2_Ja",
            "GameOver_Message_2_Fr");

        //=============================================
        // gameTipMessage:----------------------------
        //=============================================
        SetGameTipMessageData(
            1, "Tip_Message_1_En", "Tip_Message_1_Ko",
            "Tip_Message_1_Hant", "Tip_Message_1_Hans",
            "Tip_Message_1_Ja", "Tip_Message_1_Fr");
        // Tip entries use the same index-then-six-texts order as the game-over entries. Index 1 is
        // set above, and the indexes run 1 to 5 with no gaps.
        SetGameTipMessageData(
            2, "Tip_Message_2_En", "Tip_Message_2_Ko",
            "Tip_Message_2_Hant", "Tip_Message_2_Hans",
            "Tip_Message_2_Ja", "Tip_Message_2_Fr");
        // Index 3.
        SetGameTipMessageData(
            3, "Tip_Message_3_En", "Tip_Message_3_Ko",
            "Tip_Message_3_Hant", "Tip_Message_3_Hans",
            "Tip_Message_3_Ja", "Tip_Message_3_Fr");
        // Index 4.
        SetGameTipMessageData(
            4, "Tip_Message_4_En", "Tip_Message_4_Ko",
            "Tip_Message_4_Hant", "Tip_Message_4_Hans",
            "Tip_Message_4_Ja", "Tip_Message_4_Fr");
        // Index 5 is the last tip and the last call of the method.
        SetGameTipMessageData(
            5, "Tip_Message_5_En", "Tip_Message_5_Ko",
            "Tip_Message_5_Hant", "Tip_Message_5_Hans",
            "Tip_Message_5_Ja", "Tip_Message_5_Fr");
    }

    #endregion
}
