/*
 * Registers map data for stage ids 1 through 20. MakeGameMapData first sets two limit fields and
 * then runs twenty brace-scoped blocks, each ending in one SetStageMapData call. Each block builds
 * a main map whose piece names are joined by '+', two groups of inner maps, three lists of
 * background layer entries, a list of entrance records that point at the inner maps, and a list of
 * monster ids. Every list is created fresh inside its own block and handed over whole in that
 * block's final call, so no block depends on another. Block order only fixes the order of the
 * calls.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameBalanceDataManager : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Takes no input and returns nothing. Its whole effect is two field assignments followed by
	/// twenty SetStageMapData calls made in ascending stage order, 1 to 20. Every argument is built
	/// from literals, so running the method twice repeats the same twenty calls with the same
	/// values.
	/// </summary>
	public void MakeGameMapData()
	{
		// Set to 3 before any stage is built. Every SetStageMapData call below also passes the
		// literal 3 as its second argument. Changing this value alone leaves those twenty literals
		// unchanged and out of step with it.
		LimitMapNumber = 3;
		// Set to 20, the highest stage id defined below. The blocks cover ids 1 through 20 with
		// none skipped or repeated, so a new stage block needs this value raised with it. Lowering
		// it leaves the blocks above the limit still making their calls.
		LimitStageLevel = 20;
		
		{
			// Each stage sits in its own brace block so that the same local names (InputMapData,
			// PBGDS, InnerMapDatas, StageMonsterList and the rest) can be declared again for the
			// next stage. C# rejects a second declaration of a local name in one scope, so
			// removing these braces would stop the method compiling.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Main map of stage 1. The arguments are, in order: the stage id, which must match the
			// first argument of this block's SetStageMapData call; the value 1, shared by every
			// main map here; eight piece names joined by '+'; then null and 0. The three digits
			// after "Forest" repeat the stage id, 001. The trailing four digits step by ten, 0001,
			// 0011 and so on up to 0071, a naming pattern every later main map keeps.
			InputMapData.SetMapData(1, 1, "Forest0010001+Forest0010011+Forest0010021+Forest0010031+Forest0010041+Forest0010051+Forest0010061+Forest0010071", null, 0);
			
			// Layer list for the main map. Every stage adds exactly two entries, the 0.30f one
			// first and the 0.10f one second, each with first argument 1. The first entry's image
			// is always BG_Forest_001002 or BG_Forest_002002, and the second's is always
			// BG_Forest_001001 or BG_Forest_002001.
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add(PBGDT);
			
			// This second Set on PBGDT replaces what the first Set stored, so each Set must sit
			// directly before the Add it feeds. If both Sets were moved ahead of both Adds, both
			// Adds would receive the 0.10f values.
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add(PBGDT);
			
			// First inner-map group. In this file every map added to this group carries 1 as its
			// second SetMapData argument and has an id beginning with 1, 3 or 5. Every entrance
			// pointing at one of these maps passes 0 as its fifth SetEntranceInfoData argument.
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				// The inner braces confine InputTeleportMapData to building this group. After the
				// closing brace, only InnerMapDatas refers to what was added.
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				// Id 10001, type 1, and a one-part background name with no '+' join. Inner-map ids
				// restart in every stage, so 10001 appears in 18 of the 20 blocks. Within a single
				// stage each id is used once, and the entrance list below holds at least one
				// record for every map added to either inner group.
				InputTeleportMapData.SetMapData(10001, 1, "Cave00110101", "BG_Cave_003001", 0);
				InnerMapDatas.Add(InputTeleportMapData);
			}
			
			// Layer data for the first inner group, built from the inside out: PBG is set and
			// added to PBGS, PBGS is passed to MPBGDT with first argument 1, and MPBGDT goes into
			// MPBGDS. MPBGDS holds that single wrapper in every stage, however many maps
			// InnerMapDatas holds.
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			// Stage 1 gives this wrapper a single layer, BG_Cave_002001 at 0.30f. Stages 5, 6 and
			// 11 to 20 add a second layer at 0.10f through the same PBG variable.
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add(PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add(MPBGDT);
			
			
			// Second inner-map group. Stage 1 adds nothing to it, so an empty list reaches
			// SetStageMapData. Accordingly, no entrance in this block passes 1 as its fifth
			// argument.
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
			}
			
			// Layer data for the second group, built in the same three steps as MPBGDS. In all
			// twenty stages it holds one wrapper with one layer, BG_Cave_003001 at 0.10f, even
			// when the group itself is empty, as here.
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add(PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add(MPBGDT2);
			
			// Entrance records. Each record's id is its target map id times ten plus a one-digit
			// index, for example 100011 = 10001 × 10 + 1. Every record in this file follows that
			// rule. In each stage, the records for the first inner group are added before those
			// for the second.
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// Argument layout used throughout: id, a flag, x and y floats, 0 or 1, the target map
			// id, then four small ints. In this file every true record carries 0f, 0f as its
			// position, and every false record carries explicit coordinates. The 0 here matches
			// 10001's place in InnerMapDatas. The last four, 3, 3, 1, 1, are the most common set,
			// and the seventh argument is 3 in every record.
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			
			// Monster ids for stage 1, four of them. List<T> keeps them in the order of the Add
			// calls. In every stage the last id added starts with 3011.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 3015004);
			StageMonsterList.Add( 2011001);
			StageMonsterList.Add( 1101001);
			StageMonsterList.Add( 3011001);
			
			// All eleven values go over in one call: stage id 1, the literal 3 (equal to
			// LimitMapNumber) and the literal 0 that every call passes, then the monsters, the
			// main map, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2 and the entrances.
			// List<T> is a reference type, so the callee receives these list objects themselves,
			// not copies of their contents.
			SetStageMapData(1, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		{
			// Stage 2 keeps the stage-1 layout but fills the second inner group with two maps.
			// This brings the first entrances with a fifth argument of 1 and the first pairs of
			// positioned entrances.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0020001 through Forest0020061, where 002 matches the stage id
			// passed to SetStageMapData.
			InputMapData.SetMapData(2, 1, "Forest0020001+Forest0020011+Forest0020021+Forest0020031+Forest0020041+Forest0020051+Forest0020061", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			// The first entry switches to BG_Forest_002002 while the second stays
			// BG_Forest_001001, so the two entries need not come from the same numbered set.
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				// Same id 10001 as in stage 1, but named Cave00210101. The digits after "Cave"
				// repeat the stage id, 002, as the main map's pieces do.
				InputTeleportMapData.SetMapData(10001, 1, "Cave00210101", "BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				// Type 2 with a two-part background joined by "+-". In this file every multi-part
				// background on a type-2 map uses "+-" between its parts, while type-1 maps use
				// "+<" or "+>". Nothing in this method reads those prefixes.
				InputTeleportMapData2.SetMapData(20001, 2, "Inner00220101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				// InputTeleportMapData2 is set to 20002's values and added again, the same
				// Set-then-Add order as in the layer lists. Each Set must come before the Add it
				// belongs to.
				InputTeleportMapData2.SetMapData(20002, 2, "Inner00220201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// A false record with explicit x 13.28141f and y -0.2958327f in place of 0f, 0f. That
			// y value recurs in many stages' records. Map 10001 gets two positioned records in
			// this stage.
			InputEntranceInfo.SetEntranceInfoData(100011, false, 13.28141f, -0.2958327f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			// Index 2 for the same map gives id 100012 = 10001 × 10 + 2. Besides its x value, it
			// differs from 100011 in its last two arguments, 2, 2 instead of 1, 1, so the two
			// records of a pair need not share those.
			InputEntranceInfo.SetEntranceInfoData(100012, false, 12.04588f, -0.2958327f, 0, 10001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			// The fifth argument is 1 because the target, 20001, sits in InnerMapDatas2. Records
			// 200011 and 200012 share x 5.280289f and differ only in y, 1.304166f against
			// -0.2958327f.
			InputEntranceInfo.SetEntranceInfoData(200011, false, 5.280289f, 1.304166f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200012, false, 5.280289f, -0.2958327f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			// Map 20002 takes its own pair, 200021 = 20002 × 10 + 1 and 200022 = 20002 × 10 + 2.
			// The pair again shares x and differs in y.
			InputEntranceInfo.SetEntranceInfoData(200021, false, 16.60843f, -0.2958327f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200022, false, 16.60843f, 0.2375005f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			
			// Five monster ids, one more than stage 1. The list again ends with a 3011 id, now
			// 3011002.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 2015003);
			StageMonsterList.Add( 3015006);
			StageMonsterList.Add( 2011002);
			StageMonsterList.Add( 1101001);
			StageMonsterList.Add( 3011002);
			
			// Same call shape as stage 1 with stage id 2. InnerMapDatas2 now carries two maps and
			// the entrance list six records.
			SetStageMapData(2, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		{
			// Stage 3 gives the first inner group two maps and the second group one. Its four
			// entrance records mix a positioned pair with single true records.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0030001 to Forest0030061.
			InputMapData.SetMapData(3, 1, "Forest0030001+Forest0030011+Forest0030021+Forest0030031+Forest0030041+Forest0030051+Forest0030061", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add(  PBGDT);

			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);


			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;

				InputTeleportMapData = new MapDataStruct();
				// First two-part background in the first group, joined by "+<". The next call
				// gives 10002 a one-part name, so maps in one group need not share the same
				// background shape.
				InputTeleportMapData.SetMapData(10001, 1, "Cave00310101", "BG_Cave_003001+<BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				InputTeleportMapData.SetMapData(10002, 1, "Cave00310201", "BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
			}

			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();

			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();

			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);

			MPBGDS.Add( MPBGDT);


			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;

				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner00320101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
			}

			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();

			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();

			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);

			MPBGDS2.Add( MPBGDT2);


			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;

			InputEntranceInfo = new EntranceInfoData();
			// Map 10001 is reached through a positioned pair, 100011 and 100012, whose y values
			// differ: -0.2958327f and 0.2375004f.
			InputEntranceInfo.SetEntranceInfoData(100011, false, 4.555961f, -0.2958327f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100012, false, 3.332348f, 0.2375004f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// Map 10002 gets one true record at 0f, 0f. In this file a true record never has a
			// second index for the same map.
			InputEntranceInfo.SetEntranceInfoData(100021, true, 0f, 0f, 0, 10002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// Map 20001 is also reached by a single true record, so the one-map InnerMapDatas2
			// yields one entrance with fifth argument 1.
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Seven monster ids ending with 3011003. This is the first list to include a 1011 id
			// and a 1311 id.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 2015004);
			StageMonsterList.Add( 3015008);
			StageMonsterList.Add( 2011003);
			StageMonsterList.Add( 1011002);
			StageMonsterList.Add( 1101002);
			StageMonsterList.Add( 1311002);
			StageMonsterList.Add( 3011003);

			// Stage id 3, with the same fixed 3 and 0 as every other call.
			SetStageMapData(3, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}



		{
			// Stage 4 is the first stage with three maps in each inner group. Nine entrance
			// records cover the six maps, some by pairs and some by single true records.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0040001 to Forest0040061.
			InputMapData.SetMapData(4, 1, "Forest0040001+Forest0040011+Forest0040021+Forest0040031+Forest0040041+Forest0040051+Forest0040061", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add(  PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				// 10001 and 10002 both use the "+<" two-part form. The call for 10003 below
				// returns to a single name.
				InputTeleportMapData.SetMapData(10001, 1, "Cave00410101", "BG_Cave_003001+<BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				InputTeleportMapData.SetMapData(10002, 1, "Cave00410201", "BG_Cave_003001+<BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				
				// Third map in the group, id 10003. Its one true entrance later gets id 100031 =
				// 10003 × 10 + 1.
				InputTeleportMapData.SetMapData(10003, 1, "Cave00410301", "BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner00420101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				// 20002 gets a three-part background with "+-" used twice. Part counts range from
				// one to four across this file.
				InputTeleportMapData2.SetMapData(20002, 2, "Inner00420201", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(20003, 2, "Inner00420301", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// 10001 is reached by one true record, while 10002 takes a positioned pair on the next
			// two calls, so maps in one group can mix both kinds.
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(100021, false, 12.81494f, 0.2375004f, 0, 10002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(100022, false, 11.95284f, -0.2958327f, 0, 10002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(100031, true, 0f, 0f, 0, 10003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			// 20002's pair, 200021 and 200022, has different x values (13.28653f and 11.9488f),
			// unlike the shared-x pairs of stage 2. Nothing in this block ties a pair's
			// coordinates together.
			InputEntranceInfo.SetEntranceInfoData(200021, false, 13.28653f, -0.2958327f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200022, false, 11.9488f, 0.7708334f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			// 200031 and 200032 reuse x 11.9488f from 200022 but target 20003, so equal
			// coordinates on different maps are allowed.
			InputEntranceInfo.SetEntranceInfoData(200031, false, 11.9488f, 1.304166f, 1, 20003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200032, false, 11.9488f, 0.2375004f, 1, 20003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			
			// Eight monster ids ending with 3011004. This is the first list to include a 1211 id.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 2015005);
			StageMonsterList.Add( 3015011);
			StageMonsterList.Add( 2011004);
			StageMonsterList.Add( 1011004);
			StageMonsterList.Add( 1101002);
			StageMonsterList.Add( 1211001);
			StageMonsterList.Add( 1311002);
			StageMonsterList.Add( 3011004);
			
			
			// Stage id 4. The nine entrance records go over in the order they were added.
			SetStageMapData(4, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 5 introduces a 5xxxx map in the first group and a 6xxxx map in the second, and
			// places two type-1 maps inside the second group.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0050001 to Forest0050061.
			InputMapData.SetMapData(5, 1, "Forest0050001+Forest0050011+Forest0050021+Forest0050031+Forest0050041+Forest0050051+Forest0050061", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add(  PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				// Two-part background joined by "+>", the other prefix that type-1 maps use.
				InputTeleportMapData.SetMapData(10001, 1, "Cave00510101", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				InputTeleportMapData.SetMapData(10002, 1, "Cave00510201", "BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				
				// Id 50001 with a null background and fifth argument 1. Across this file the fifth
				// argument is 1 only where the background is null, though null also appears with
				// 0, as on every main map. Every 5xxxx map in the file uses this null, 1 form.
				InputTeleportMapData.SetMapData(50001, 1, "Mini0055001001", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			// The first-group layer list now has two layers, BG_Cave_001002 at 0.30f then
			// BG_Cave_001001 at 0.10f. Both go through the one PBG variable in the same order as
			// the main map's layers.
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();

			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				// Type 1 inside the second group, with a "+>" background. The entrances for 20001
				// and 20002 still pass 1 as their fifth argument, so that argument follows which
				// list holds the map, not the map's type.
				InputTeleportMapData2.SetMapData(20001, 1, "Inner00520101", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 1, "Inner00520201", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				// 60001 is type 2 with the "+-" form, so this group mixes both types. Its entrance
				// id is 600011 = 60001 × 10 + 1.
				InputTeleportMapData2.SetMapData(60001, 2, "Mini0052001001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// Positioned pair for 10001: x 5.671454f and 6.077698f, y -0.2958327f and 0.2375004f.
			// Here the second record has the larger x, so pairs keep no fixed x order.
			InputEntranceInfo.SetEntranceInfoData(100011, false, 5.671454f, -0.2958327f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(100012, false, 6.077698f, 0.2375004f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(100021, true, 0f, 0f, 0, 10002, 3, 3, 1, 1);
			InputEntranceInfoData.Add( InputEntranceInfo);

			// 500011 targets 50001 with fifth argument 0 because 50001 was added to InnerMapDatas.
			InputEntranceInfo.SetEntranceInfoData(500011, true, 0f, 0f, 0, 50001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			// From here every record passes 1, with one true record each for 20001, 20002 and
			// 60001.
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			
			// Seven monster ids ending with 3011004, the same final id as stage 4.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 2015005);
			StageMonsterList.Add( 3015010);
			StageMonsterList.Add( 2011004);
			StageMonsterList.Add( 1011003);
			StageMonsterList.Add( 1101002);
			StageMonsterList.Add( 1311001);
			StageMonsterList.Add( 3011004);
			
			// Stage id 5. Seven entrances cover six inner maps, because only 10001 has a pair.
			SetStageMapData(5, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 6 adds a 3xxxx map to the first group and two 6xxxx maps to the second. Its
			// monster list begins with two 7xxxxxx ids.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0060001 to Forest0060061.
			InputMapData.SetMapData(6, 1, "Forest0060001+Forest0060011+Forest0060021+Forest0060031+Forest0060041+Forest0060051+Forest0060061", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				InputTeleportMapData.SetMapData(10001, 1, "Cave00610101", "BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				
				// 30001 uses the null background with fifth argument 1, as 50001 did in stage 5.
				// Its entrance id becomes 300011.
				InputTeleportMapData.SetMapData(30001, 1, "Drop00630101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			// Two layers again, BG_Cave_002002 at 0.30f and BG_Cave_002001 at 0.10f.
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;

				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner00620101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				// Three-part background for 20002. The 60001 and 60002 calls that follow use two
				// parts.
				InputTeleportMapData2.SetMapData(20002, 2, "Inner00620201", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0062002011", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0062005001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
			}

			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();

			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();

			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);

			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// Both first-group maps, 10001 and 30001, get single true records at 0f, 0f with fifth
			// argument 0.
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(300011, true, 0f, 0f, 0, 30001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20002's pair ends in 1, 2 rather than 1, 1. The two records share neither x nor y:
			// 25.89385f, 4.37083f against 24.74865f, 1.704166f.
			InputEntranceInfo.SetEntranceInfoData(200021, false, 25.89385f, 4.37083f, 1, 20002, 3, 3, 1, 2);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200022, false, 24.74865f, 1.704166f, 1, 20002, 3, 3, 1, 2);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			
			List<int> StageMonsterList = new List<int>();
			// 7115001 and 7125001 lead the list from this stage on. Later stages raise their last
			// digit: 7115002 and 7125002 from stage 11, and 7115003 and 7125003 from stage 16.
			StageMonsterList.Add( 7115001);
			StageMonsterList.Add( 7125001);
			StageMonsterList.Add( 2015004);
			StageMonsterList.Add( 3015010);
			StageMonsterList.Add( 2011003);
			StageMonsterList.Add( 1011001);
			StageMonsterList.Add( 1101002);
			StageMonsterList.Add( 1211001);
			StageMonsterList.Add( 3011004);
			
			
			// Stage id 6, with nine monsters and seven entrances.
			SetStageMapData(6, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}





		{
			// Stage 7 has the longest main map so far and three maps in each inner group. One of
			// the second group's maps is type 1.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Ten pieces, Forest0070001 to Forest0070091, each suffix ten above the last.
			InputMapData.SetMapData(7, 1, "Forest0070001+Forest0070011+Forest0070021+Forest0070031+Forest0070041+Forest0070051+Forest0070061+Forest0070071+Forest0070081+Forest0070091", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add(  PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				InputTeleportMapData.SetMapData(10001, 1, "Cave00710101", "BG_Cave_003001+<BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				InputTeleportMapData.SetMapData(10002, 1, "Cave00710201", "BG_Cave_003001+<BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				
				// Unlike 30001 in stage 6, this 30001 carries a one-part background and fifth
				// argument 0, so a 3xxxx id does not require the null form.
				InputTeleportMapData.SetMapData(30001, 1, "Drop00730101", "BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			// Only one first-group layer, BG_Cave_002001 at 0.30f, as in stages 1 to 4 and 8 to
			// 10.
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add( PBG);
			
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();

				InputTeleportMapData2.SetMapData(20001, 2, "Inner00720101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);


				InputTeleportMapData2.SetMapData(60001, 2, "Mini0072006001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				// 60002 is type 1 with "+>", while its neighbours are type 2 with "+-". Its
				// entrance 600021 still passes 1 because the map is in InnerMapDatas2.
				InputTeleportMapData2.SetMapData(60002, 1, "Mini0071004001", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0072003001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// Positioned pair for 10001, with x 2.685393f and 1.21162f at the same y.
			InputEntranceInfo.SetEntranceInfoData(100011, false, 2.685393f, -0.2958327f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100012, false, 1.21162f, -0.2958327f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(100021, true, 0f, 0f, 0, 10002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 300011 targets the 3xxxx map with fifth argument 0, matching its place in
			// InnerMapDatas.
			InputEntranceInfo.SetEntranceInfoData(300011, true, 0f, 0f, 0, 30001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			// Four single true records follow, one for each second-group map, none of them
			// positioned.
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			
			// Nine monster ids, led by the same 7115001 and 7125001 as stage 6 and ending with
			// 3011005.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add(7115001);
			StageMonsterList.Add(7125001);
			StageMonsterList.Add( 2015005);
			StageMonsterList.Add( 3015012);
			StageMonsterList.Add( 2011004);
			StageMonsterList.Add( 1011003);
			StageMonsterList.Add( 1101003);
			StageMonsterList.Add( 1311002);
			StageMonsterList.Add( 3011005);
			
			// Stage id 7. Eight entrances cover seven inner maps.
			SetStageMapData(7, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}

		
		
		{
			// Stage 8 has two first-group maps and five second-group maps, three of which are
			// 6xxxx.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Eight pieces, Forest0080001 to Forest0080071.
			InputMapData.SetMapData(8, 1, "Forest0080001+Forest0080011+Forest0080021+Forest0080031+Forest0080041+Forest0080051+Forest0080061+Forest0080071", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add(  PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				// 10001 uses "+<" and 10002 uses "+>", so the two prefixes can sit side by side in
				// one group.
				InputTeleportMapData.SetMapData(10001, 1, "Cave00810101", "BG_Cave_003001+<BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				InputTeleportMapData.SetMapData(10002, 1, "Cave00810201", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner00820101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				// Three-part background for 20002. The 6xxxx maps after it keep two parts.
				InputTeleportMapData2.SetMapData(20002, 2, "Inner00820201", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60001, 2, "Mini0082001021", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60002, 2, "Mini0082002001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60003, 2, "Mini0082008001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// Both first-group maps get single true records, so no positioned pair appears for
			// that group in this stage.
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add( InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100021, true, 0f, 0f, 0, 10002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			// 20002's pair ends in 2, 1, the reverse of stage 6's 1, 2. The two records also
			// differ in both x and y.
			InputEntranceInfo.SetEntranceInfoData(200021, false, 23.02715f, -0.2958327f, 1, 20002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200022, false, 23.1132f, 0.7708334f, 1, 20002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			
			// Ten monster ids, the longest list so far, ending with 3011005 as in stage 7.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add(7115001);
			StageMonsterList.Add(7125001);
			StageMonsterList.Add( 2015006);
			StageMonsterList.Add( 3015012);
			StageMonsterList.Add( 2011005);
			StageMonsterList.Add( 1011007);
			StageMonsterList.Add( 1101003);
			StageMonsterList.Add( 1211004);
			StageMonsterList.Add( 1311003);
			StageMonsterList.Add( 3011005);
			
			// Stage id 8. Eight entrances cover seven inner maps.
			SetStageMapData(8, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}




		{
			// Stage 9 keeps stage 8's group sizes: two first-group maps and five second-group
			// maps.
			MapDataStruct InputMapData;

			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0090001 to Forest0090061.
			InputMapData.SetMapData(9, 1, "Forest0090001+Forest0090011+Forest0090021+Forest0090031+Forest0090041+Forest0090051+Forest0090061", null, 0);

			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add( PBGDT);

			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);


			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;

				InputTeleportMapData = new MapDataStruct();
				// 10001 uses "+>" and 10002 uses "+<", the reverse of stage 8's order.
				InputTeleportMapData.SetMapData(10001, 1, "Cave00910101", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				InputTeleportMapData.SetMapData(10002, 1, "Cave00910201", "BG_Cave_003001+<BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
			}

			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();

			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();

			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);

			MPBGDS.Add( MPBGDT);


			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;

				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner00920101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner00920201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0092002021", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0092001031", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0092007001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
			}

			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();

			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();

			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);

			MPBGDS2.Add( MPBGDT2);


			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;

			InputEntranceInfo = new EntranceInfoData();
			// Positioned pair for 10001 ending in 1, 2, with x 13.48226f and 11.27171f and y
			// 0.770833f and 0.7708334f.
			InputEntranceInfo.SetEntranceInfoData(100011, false, 13.48226f, 0.770833f, 0, 10001, 3, 3, 1, 2);
			InputEntranceInfoData.Add( InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100012, false, 11.27171f, 0.7708334f, 0, 10001, 3, 3, 1, 2);
			InputEntranceInfoData.Add( InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100021, true, 0f, 0f, 0, 10002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// Every second-group map gets one true record, five in all.
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Nine monster ids ending with 3011006.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115001);
			StageMonsterList.Add( 7125001);
			StageMonsterList.Add( 2015006);
			StageMonsterList.Add( 3015012);
			StageMonsterList.Add( 2011005);
			StageMonsterList.Add( 1011006);
			StageMonsterList.Add( 1101004);
			StageMonsterList.Add( 1311002);
			StageMonsterList.Add( 3011006);

			// Stage id 9. Eight entrances cover seven maps.
			SetStageMapData(9, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}


		
		{
			// Stage 10 leaves the first inner group empty and puts six maps in the second. One of
			// them is named Boss01020101 and has a four-part background.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Five pieces, Forest0100001 to Forest0100041, the shortest main map in the file, a
			// length stage 14 shares. Here "010" is the stage id in three digits.
			InputMapData.SetMapData(10, 1, "Forest0100001+Forest0100011+Forest0100021+Forest0100031+Forest0100041", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			// No SetMapData call reaches InnerMapDatas, so an empty list is passed, and no
			// entrance in this block uses 0 as its fifth argument.
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			// MPBGDS is still built with one layer even though its group is empty, just as stage
			// 1's empty second group still got an MPBGDS2.
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.30f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01020101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01020201", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				// Id 20003 with four background parts, the longest background string in the file
				// alongside stage 19's 20001.
				InputTeleportMapData2.SetMapData(20003, 2, "Boss01020101", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0102008001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0102007011", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0102003011", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// The first record of this stage already passes 1, because the first group has no
			// maps. 200011 and 200012 form a positioned pair ending in 1, 2.
			InputEntranceInfo.SetEntranceInfoData(200011, false, 11.09254f, 1.037499f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200012, false, 10.67555f, 2.637498f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20002 gets one true record ending in 2, 2, so the last two values also vary among
			// true records.
			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20003's pair has x 6.037265f and 8.551118f, with y -0.2958327f and -0.2958317f.
			InputEntranceInfo.SetEntranceInfoData(200031, false, 6.037265f, -0.2958327f, 1, 20003, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200032, false, 8.551118f, -0.2958317f, 1, 20003, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 600031 ends in 2, 2, while 600011 and 600021 end in 1, 1.
			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Eight monster ids ending with 3011009. Unlike stages 6 to 9, the list has no 1211 or
			// 1311 id.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115001);
			StageMonsterList.Add( 7125001);
			StageMonsterList.Add( 2015007);
			StageMonsterList.Add( 3015019);
			StageMonsterList.Add( 2011006);
			StageMonsterList.Add( 1011005);
			StageMonsterList.Add( 1101004);
			StageMonsterList.Add( 3011009);
			
			// Stage id 10. All eight entrances belong to the second group.
			SetStageMapData(10, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}



		{
			// Stage 11 gives both first-group maps null backgrounds and puts four 6xxxx maps in
			// the second group, the most in the file.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Eight pieces, Forest0110001 to Forest0110071.
			InputMapData.SetMapData(11, 1, "Forest0110001+Forest0110011+Forest0110021+Forest0110031+Forest0110041+Forest0110051+Forest0110061+Forest0110071", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add(  PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				// 10001 takes the null, 1 form here, where earlier stages gave 10001 a background
				// and 0. Stage 13 and stages 14 to 18 repeat this form.
				InputTeleportMapData.SetMapData(10001, 1, "Cave01110101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
				
				InputTeleportMapData.SetMapData(30001, 1, "Drop01130101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01120101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01120201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0112002011", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0112005001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0112001001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60004, 2, "Mini0112009001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			// The only positioned record without a partner in this stage; its last four arguments
			// are 3, 1, 1, 1. In this file the eighth argument is 1 or 2 exactly on unpaired
			// positioned records like this one, and 3 on every paired or true record.
			InputEntranceInfo.SetEntranceInfoData(300011, false, 27.90725f, -0.2958327f, 0, 30001, 3, 1, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20002's pair ends in 2, 1, with x 17.40774f and 16.91075f and y 3.437497f and
			// -0.2958327f.
			InputEntranceInfo.SetEntranceInfoData(200021, false, 17.40774f, 3.437497f, 1, 20002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200022, false, 16.91075f, -0.2958327f, 1, 20002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 600041 = 60004 × 10 + 1, the fourth 6xxxx entrance, one for each 6xxxx map added to
			// InnerMapDatas2.
			InputEntranceInfo.SetEntranceInfoData(600041, true, 0f, 0f, 1, 60004, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Ten monster ids. From this stage the two leading ids move to 7115002 and 7125002.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115002);
			StageMonsterList.Add( 7125002);
			StageMonsterList.Add( 2015007);
			StageMonsterList.Add( 3015014);
			StageMonsterList.Add( 2011006);
			StageMonsterList.Add( 1011009);
			StageMonsterList.Add( 1101005);
			StageMonsterList.Add( 1211001);
			StageMonsterList.Add( 1311003);
			StageMonsterList.Add( 3011006);
			
			// Stage id 11. Nine entrances cover eight maps.
			SetStageMapData(11, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}



		{
			// Stage 12 has no 10001 map: its first group holds 30001 and 50001, both with null
			// backgrounds.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Ten pieces, Forest0120001 to Forest0120091.
			InputMapData.SetMapData(12, 1, "Forest0120001+Forest0120011+Forest0120021+Forest0120031+Forest0120041+Forest0120051+Forest0120061+Forest0120071+Forest0120081+Forest0120091", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add(  PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{            

				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				
				// 30001 is the first map added here. Nothing in this block sorts the lists, so
				// list position follows the order of the calls, not id order.
				InputTeleportMapData.SetMapData(30001, 1, "Drop01230101", null, 1);
				InnerMapDatas.Add(InputTeleportMapData);
				
				// Second first-group map, 50001, with a null background and fifth argument 1. Its
				// entrance is 500011.
				InputTeleportMapData.SetMapData(50001, 1, "Mini0121Cave002", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
				
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01220101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01220201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(20003, 2, "Inner01220301", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0122003001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0122006001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0122010001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;

			InputEntranceInfo = new EntranceInfoData();
			// Unpaired positioned record for 30001, ending 3, 1, 1, 1 like stage 11's 300011, at x
			// 34.74049f.
			InputEntranceInfo.SetEntranceInfoData(300011, false, 34.74049f, 0.2375004f, 0, 30001, 3, 1, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(500011, true, 0f, 0f, 0, 50001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20001's pair shares x 7.820056f and differs in y: 2.637498f and 1.170832f.
			InputEntranceInfo.SetEntranceInfoData(200011, false, 7.820056f, 2.637498f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200012, false, 7.820056f, 1.170832f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200031, true, 0f, 0f, 1, 20003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 600021 ends in 2, 2, while its neighbours end in 1, 1.
			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Nine monster ids ending with 3011007.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115002);
			StageMonsterList.Add( 7125002);
			StageMonsterList.Add( 2015008);
			StageMonsterList.Add( 3015015);
			StageMonsterList.Add( 2011007);
			StageMonsterList.Add( 1011010);
			StageMonsterList.Add( 1101006);
			StageMonsterList.Add( 1211005);
			StageMonsterList.Add( 3011007);
			
			// Stage id 12. Nine entrances cover eight maps.
			SetStageMapData(12, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2,  PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 13 keeps two null-background maps in the first group and six maps in the
			// second. It has only one positioned entrance.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0130001 to Forest0130061.
			InputMapData.SetMapData(13, 1, "Forest0130001+Forest0130011+Forest0130021+Forest0130031+Forest0130041+Forest0130051+Forest0130061", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;

				InputTeleportMapData = new MapDataStruct();
				
				// 10001 again takes the null, 1 form.
				InputTeleportMapData.SetMapData(10001, 1, "Cave01310101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
				
				InputTeleportMapData.SetMapData(50001, 1, "Mini131Cave0014", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01320101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01320201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(20003, 2, "Inner01320301", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0132001021", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0132002001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0132011001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// The one positioned record of this stage, unpaired, for 50001, ending 3, 1, 1, 1.
			InputEntranceInfo.SetEntranceInfoData(500011, false, 19.00134f, -0.2958323f, 0, 50001, 3, 1, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			// All six second-group maps are reached by single true records.
			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200031, true, 0f, 0f, 1, 20003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Nine monster ids, the same as stage 12's list except for 1011011 and 1211003.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115002);
			StageMonsterList.Add( 7125002);
			StageMonsterList.Add( 2015008);
			StageMonsterList.Add( 3015015);
			StageMonsterList.Add( 2011007);
			StageMonsterList.Add( 1011011);
			StageMonsterList.Add( 1101006);
			StageMonsterList.Add( 1211003);
			StageMonsterList.Add( 3011007);
			
			// Stage id 13. Eight entrances cover eight maps.
			SetStageMapData(13, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2,  PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}



		{
			// Stage 14 has the five-piece main map length of stage 10 and the same inner-group
			// sizes as stage 13.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Five pieces, Forest0140001 to Forest0140041.
			InputMapData.SetMapData(14, 1, "Forest0140001+Forest0140011+Forest0140021+Forest0140031+Forest0140041", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;

				InputTeleportMapData = new MapDataStruct();

				InputTeleportMapData.SetMapData(10001, 1, "Cave01410101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
				
				InputTeleportMapData.SetMapData(50001, 1, "Mini141Cave0013", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				// 20001 heads the second group with a three-part background. The other maps in the
				// group use two parts.
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01420101", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01420201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(20003, 2, "Inner01420301", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0142008001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(  InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0142002021", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0142001031", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// Unpaired positioned record for 50001 ending 3, 2, 1, 2. Its eighth argument is 2,
			// where stages 11 to 13 used 1.
			InputEntranceInfo.SetEntranceInfoData(500011, false, 14.01858f, 0.2375002f, 0, 50001, 3, 2, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20001's pair has x 3.627547f and 3.294744f, with y 4.637497f and 2.637498f.
			InputEntranceInfo.SetEntranceInfoData(200011, false, 3.627547f, 4.637497f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200012, false, 3.294744f, 2.637498f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20003's true record ends in 2, 2, as does 600021 below.
			InputEntranceInfo.SetEntranceInfoData(200031, true, 0f, 0f, 1, 20003, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Eight monster ids ending with 3011007.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115002);
			StageMonsterList.Add( 7125002);
			StageMonsterList.Add( 2015008);
			StageMonsterList.Add( 3015016);
			StageMonsterList.Add( 2011007);
			StageMonsterList.Add( 1011009);
			StageMonsterList.Add( 1101006);
			StageMonsterList.Add( 3011007);
			
			// Stage id 14. Nine entrances cover eight maps.
			SetStageMapData(14, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 15 pairs a ten-piece main map with the same inner-map ids as stages 13 and 14.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Ten pieces, Forest0150001 to Forest0150091.
			InputMapData.SetMapData(15, 1, "Forest0150001+Forest0150011+Forest0150021+Forest0150031+Forest0150041+Forest0150051+Forest0150061+Forest0150071+Forest0150081+Forest0150091", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				InputTeleportMapData.SetMapData(10001, 1, "Cave01510101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);

				// 50001 uses the null, 1 form. Its true entrance below ends in 2, 2.
				InputTeleportMapData.SetMapData(50001, 1, "Mini151Cave0015", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				// Three-part background on 20001. The remaining second-group maps use two parts.
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01520101", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01520201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(20003, 2, "Inner01520301", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0152007021", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0152003011", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0152012001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(500011, true, 0f, 0f, 0, 50001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20001's pair has x 5.686458f and 3.693382f, with y 0.2375004f and -0.2958327f.
			InputEntranceInfo.SetEntranceInfoData(200011, false, 5.686458f, 0.2375004f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200012, false, 3.693382f, -0.2958327f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20002 is reached by one true record ending in 2, 2.
			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200031, true, 0f, 0f, 1, 20003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add( InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Nine monster ids ending with 3011009.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115002);
			StageMonsterList.Add( 7125002);
			StageMonsterList.Add( 2015009);
			StageMonsterList.Add( 3015019);
			StageMonsterList.Add( 2011008);
			StageMonsterList.Add( 1011017);
			StageMonsterList.Add( 1101009);
			StageMonsterList.Add( 1311002);
			StageMonsterList.Add( 3011009);
			
			// Stage id 15. Nine entrances cover eight maps.
			SetStageMapData(15, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 16 has the most positioned records so far, with pairs for 10001, 20001, 20002
			// and 20003.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Nine pieces, Forest0160001 to Forest0160081.
			InputMapData.SetMapData(16, 1, "Forest0160001+Forest0160011+Forest0160021+Forest0160031+Forest0160041+Forest0160051+Forest0160061+Forest0160071+Forest0160081", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				InputTeleportMapData.SetMapData(10001, 1, "Cave01610101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);

				// Like every 5xxxx map in this file, 50001 uses a null background with fifth
				// argument 1.
				InputTeleportMapData.SetMapData(50001, 1, "Mini0163001001", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();

				// 20001 has a null background with fifth argument 0, the only inner map in this
				// file with that combination.
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01620101", null, 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01620201", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(20003, 2, "Inner01620301", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0162001001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0162005001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add(  InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0162007011", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// Positioned pair for 10001 ending in 2, 2, with x 21.84f and 19.57042f at the same y.
			InputEntranceInfo.SetEntranceInfoData(100011, false, 21.84f, -0.2958327f, 0, 10001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100012, false, 19.57042f, -0.2958327f, 0, 10001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(500011, true, 0f, 0f, 0, 50001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200011, false, 5.300537f, 1.837499f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200012, false, 5.295409f, -0.2958327f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, false, 9.619064f, -0.2958327f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200022, false, 11.5638f, 0.7708334f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20003's pair ends in 2, 1. 200032's y, -0.02916569f, differs from its partner's
			// -0.2958327f.
			InputEntranceInfo.SetEntranceInfoData(200031, false, 25.64132f, -0.2958327f, 1, 20003, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200032, false, 22.97816f, -0.02916569f, 1, 20003, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// 600011 ends in 2, 2, while 600021 and 600031 end in 1, 1.
			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Nine monster ids. The leading pair moves to 7115003 and 7125003, which stages 17 to
			// 20 keep.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115003);
			StageMonsterList.Add( 7125003);
			StageMonsterList.Add( 2015009);
			StageMonsterList.Add( 3015016);
			StageMonsterList.Add( 2011008);
			StageMonsterList.Add( 1011013);
			StageMonsterList.Add( 1101008);
			StageMonsterList.Add( 1211001);
			StageMonsterList.Add( 3011007);
			
			// Stage id 16. Twelve entrances cover eight maps.
			SetStageMapData(16, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 17 repeats stage 16's inner-map ids with fewer positioned records: only 50001
			// and 20002 get explicit coordinates.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Seven pieces, Forest0170001 to Forest0170061.
			InputMapData.SetMapData(17, 1, "Forest0170001+Forest0170011+Forest0170021+Forest0170031+Forest0170041+Forest0170051+Forest0170061", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				InputTeleportMapData.SetMapData(10001, 1, "Cave01710101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);

				InputTeleportMapData.SetMapData(50001, 1, "Mini0173001001", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01720101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				// 20002 and 20003 both get three-part backgrounds.
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01720201", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(20003, 2, "Inner01720301", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0172010001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0172009001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0172013001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			InputEntranceInfo.SetEntranceInfoData(100011, true, 0f, 0f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// Unpaired positioned record for 50001 ending 3, 2, 1, 2, as in stage 14.
			InputEntranceInfo.SetEntranceInfoData(500011, false, 14.85462f, 0.5041674f, 0, 50001, 3, 2, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200011, true, 0f, 0f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20002's pair ends in 2, 2, with x 14.03093f and 12.56164f.
			InputEntranceInfo.SetEntranceInfoData(200021, false, 14.03093f, 0.5041654f, 1, 20002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200022, false, 12.56164f, 1.037499f, 1, 20002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200031, true, 0f, 0f, 1, 20003, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Nine monster ids ending with 3011006.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115003);
			StageMonsterList.Add( 7125003);
			StageMonsterList.Add( 2015008);
			StageMonsterList.Add( 3015014);
			StageMonsterList.Add( 2011007);
			StageMonsterList.Add( 1011012);
			StageMonsterList.Add( 1101006);
			StageMonsterList.Add( 1211002);
			StageMonsterList.Add( 3011006);
			
			// Stage id 17. Nine entrances cover eight maps.
			SetStageMapData(17, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 18 has the largest entrance list in the file, fourteen records, with
			// positioned pairs even for two 6xxxx maps.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Nine pieces, Forest0180001 to Forest0180081.
			InputMapData.SetMapData(18, 1, "Forest0180001+Forest0180011+Forest0180021+Forest0180031+Forest0180041+Forest0180051+Forest0180061+Forest0180071+Forest0180081", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				InputTeleportMapData.SetMapData(10001, 1, "Cave01810101", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
				// Both 1xxxx maps use the null, 1 form, so this group holds three null-background
				// maps.
				InputTeleportMapData.SetMapData(10002, 1, "Cave01810201", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
				
				InputTeleportMapData.SetMapData(50001, 1, "Mini0183001001", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_001001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();

				InputTeleportMapData2.SetMapData(20001, 2, "Inner01820101", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(20002, 2, "Inner01820201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60001, 2, "Mini0182014001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60002, 2, "Mini0182002031", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

				InputTeleportMapData2.SetMapData(60003, 2, "Mini0182008001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);

			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// 10001's pair ends in 2, 2. 10002's pair on the following calls ends in 2, 1 and
			// shares y 2.370831f.
			InputEntranceInfo.SetEntranceInfoData(100011, false, 4.703019f, -0.2958323f, 0, 10001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100012, false, 2.101942f, 0.2375005f, 0, 10001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100021, false, 15.41504f, 2.370831f, 0, 10002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100022, false, 13.89965f, 2.370831f, 0, 10002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(500011, true, 0f, 0f, 0, 50001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// x is negative here, -0.5722694f. Nothing in this block limits the coordinate range.
			InputEntranceInfo.SetEntranceInfoData(200011, false, -0.5722694f, 0.2375004f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200012, false, 5.81595f, 2.370831f, 1, 20001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, false, 23.70073f, -0.2958327f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200022, false, 23.67634f, 2.637498f, 1, 20002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// 60001 and 60002 each get a positioned pair ending in 1, 2, the first 6xxxx maps in
			// the file reached this way.
			InputEntranceInfo.SetEntranceInfoData(600011, false, 5.238334f, 3.97083f, 1, 60001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600012, false, 3.750623f, 2.370831f, 1, 60001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600021, false, 4.629985f, 2.370831f, 1, 60002, 3, 3, 1, 2);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600022, false, 3.812721f, 3.97083f, 1, 60002, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Ten monster ids ending with 3011009, with a 1311 id after the 1211 one.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115003);
			StageMonsterList.Add( 7125003);
			StageMonsterList.Add( 2015011);
			StageMonsterList.Add( 3015020);
			StageMonsterList.Add( 2011010);
			StageMonsterList.Add( 1011019);
			StageMonsterList.Add( 1101008);
			StageMonsterList.Add( 1211001);
			StageMonsterList.Add( 1311004);
			StageMonsterList.Add( 3011009);
			
			// Stage id 18. Fourteen entrances cover eight maps.
			SetStageMapData(18, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 19 gives 10001 a background with fifth argument 0 again and gives 20001 a
			// four-part background.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Eight pieces, Forest0190001 to Forest0190071.
			InputMapData.SetMapData(19, 1, "Forest0190001+Forest0190011+Forest0190021+Forest0190031+Forest0190041+Forest0190051+Forest0190061+Forest0190071", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_001002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				InputTeleportMapData.SetMapData(10001, 1, "Cave01910101", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				InputTeleportMapData.SetMapData(50001, 1, "Mini0193001001", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();

				// Four parts joined by "+-", the same length as stage 10's Boss01020101
				// background.
				InputTeleportMapData2.SetMapData(20001, 2, "Inner01920101", "BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				InputTeleportMapData2.SetMapData(20002, 2, "Inner01920201", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(20003, 2, "Inner01920301", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60001, 2, "Mini0192007011", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60002, 2, "Mini0192013001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60003, 2, "Mini0192007021", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			InputEntranceInfo.SetEntranceInfoData(100011, false, 23.51323f, 1.037501f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100012, false, 18.88181f, 1.0375f, 0, 10001, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// A true record for 50001 ending in 1, 2. 200021 and 600021 below take the same
			// ending.
			InputEntranceInfo.SetEntranceInfoData(500011, true, 0f, 0f, 0, 50001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200011, false, 6.829913f, 3.037496f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200012, false, 3.299721f, 1.0375f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200021, true, 0f, 0f, 1, 20002, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200031, false, 21.82191f, -0.2958328f, 1, 20003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);
			
			InputEntranceInfo.SetEntranceInfoData(200032, false, 21.82191f, 1.037499f, 1, 20003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// 60001's pair ends in 2, 2. Its y of 6.370829f is the largest y in the file.
			InputEntranceInfo.SetEntranceInfoData(600011, false, 1.906516f, 6.370829f, 1, 60001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600012, false, 3.499596f, 3.704162f, 1, 60001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Nine monster ids ending with 3011007.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115003);
			StageMonsterList.Add( 7125003);
			StageMonsterList.Add( 2015009);
			StageMonsterList.Add( 3015015);
			StageMonsterList.Add( 2011009);
			StageMonsterList.Add( 1011014);
			StageMonsterList.Add( 1101007);
			StageMonsterList.Add( 1211002);
			StageMonsterList.Add( 3011007);
			
			// Stage id 19. Twelve entrances cover eight maps.
			SetStageMapData(19, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
		
		
		
		{
			// Stage 20 is the last block, and its id equals LimitStageLevel. It has four
			// first-group maps, two of them 5xxxx, and a map named Boss02020101 in the second
			// group.
			MapDataStruct InputMapData;
			
			InputMapData = new MapDataStruct();
			// Nine pieces, Forest0200001 to Forest0200081.
			InputMapData.SetMapData(20, 1, "Forest0200001+Forest0200011+Forest0200021+Forest0200031+Forest0200041+Forest0200051+Forest0200061+Forest0200071+Forest0200081", null, 0);
			
			List<ParallaxBackgroundDataStruct> PBGDS = new List<ParallaxBackgroundDataStruct>();
			ParallaxBackgroundDataStruct PBGDT;
			PBGDT = new ParallaxBackgroundDataStruct();
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002002", 0.30f);
			PBGDS.Add( PBGDT);
			
			PBGDT.SetParallaxBackgroundData(1, "BG_Forest_002001", 0.10f);
			PBGDS.Add( PBGDT);
			
			
			List<MapDataStruct> InnerMapDatas = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData;
				
				InputTeleportMapData = new MapDataStruct();
				
				// 30001 is added before 10001, and both carry "+>" backgrounds with fifth argument
				// 0.
				InputTeleportMapData.SetMapData(30001, 1, "Drop02030101", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				
				InputTeleportMapData.SetMapData(10001, 1, "Cave02010101", "BG_Cave_003001+>BG_Cave_003001", 0);
				InnerMapDatas.Add( InputTeleportMapData);
				
				// 50001, and 50002 on the next call, both use null, 1. Their entrances get ids
				// 500011 and 500021.
				InputTeleportMapData.SetMapData(50001, 1, "Mini0203001001", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
				
				InputTeleportMapData.SetMapData(50002, 1, "Mini0203002001", null, 1);
				InnerMapDatas.Add( InputTeleportMapData);
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT;
			MPBGDT = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG;
			PBG = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS = new List<ParallaxBackgroundDataStruct>();
			
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002002", 0.30f);
			PBGS.Add( PBG);
			PBG.SetParallaxBackgroundData(1, "BG_Cave_002001", 0.10f);
			PBGS.Add( PBG);
			MPBGDT.SetMapParallaxBackgroundData(1, PBGS);
			
			MPBGDS.Add( MPBGDT);
			
			
			List<MapDataStruct> InnerMapDatas2 = new List<MapDataStruct>();
			{
				MapDataStruct InputTeleportMapData2;
				
				InputTeleportMapData2 = new MapDataStruct();
				InputTeleportMapData2.SetMapData(20001, 2, "Inner02020101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				// Id 20002, named Boss02020101, has a two-part background, shorter than stage 10's
				// four-part boss entry.
				InputTeleportMapData2.SetMapData(20002, 2, "Boss02020101", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60001, 2, "Mini0202015001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60002, 2, "Mini0202011001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
				InputTeleportMapData2.SetMapData(60003, 2, "Mini0202012001", "BG_Cave_003001+-BG_Cave_003001", 0);
				InnerMapDatas2.Add( InputTeleportMapData2);
				
			}
			
			List<MapParallaxBackgroundDataStruct> MPBGDS2 = new List<MapParallaxBackgroundDataStruct>();
			MapParallaxBackgroundDataStruct MPBGDT2;
			MPBGDT2 = new MapParallaxBackgroundDataStruct();
			
			ParallaxBackgroundDataStruct PBG2;
			PBG2 = new ParallaxBackgroundDataStruct();
			List<ParallaxBackgroundDataStruct> PBGS2 = new List<ParallaxBackgroundDataStruct>();
			
			PBG2.SetParallaxBackgroundData(1, "BG_Cave_003001", 0.10f);
			PBGS2.Add( PBG2);
			MPBGDT2.SetMapParallaxBackgroundData(1, PBGS2);
			
			MPBGDS2.Add( MPBGDT2);
			
			
			List<EntranceInfoData> InputEntranceInfoData = new List<EntranceInfoData>();
			EntranceInfoData InputEntranceInfo;
			
			InputEntranceInfo = new EntranceInfoData();
			// Unpaired positioned record for 30001 ending 3, 2, 1, 2. Putting 30001 first in the
			// entrance list follows the InnerMapDatas order.
			InputEntranceInfo.SetEntranceInfoData(300011, false, 15.35497f, 0.4375004f, 0, 30001, 3, 2, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100011, false, 18.03942f, 0.9708328f, 0, 10001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(100012, false, 13.94876f, 0.4375f, 0, 10001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(500011, true, 0f, 0f, 0, 50001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(500021, true, 0f, 0f, 0, 50002, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200011, false, 28.56958f, 3.770833f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200012, false, 28.48161f, 1.104166f, 1, 20001, 3, 3, 1, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			// 20002's pair ends in 2, 1. Its x of 39.48544f is the largest x in the file.
			InputEntranceInfo.SetEntranceInfoData(200021, false, 39.48544f, 1.904165f, 1, 20002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(200022, false, 38.48474f, 0.3041664f, 1, 20002, 3, 3, 2, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			InputEntranceInfo.SetEntranceInfoData(600011, true, 0f, 0f, 1, 60001, 3, 3, 2, 2);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600021, true, 0f, 0f, 1, 60002, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);

			InputEntranceInfo.SetEntranceInfoData(600031, true, 0f, 0f, 1, 60003, 3, 3, 1, 1);
			InputEntranceInfoData.Add(  InputEntranceInfo);


			// Ten monster ids ending with 3011009, the same final id as in stages 10, 15 and 18.
			List<int> StageMonsterList = new List<int>();
			StageMonsterList.Add( 7115003);
			StageMonsterList.Add( 7125003);
			StageMonsterList.Add( 2015012);
			StageMonsterList.Add( 3015020);
			StageMonsterList.Add( 2011011);
			StageMonsterList.Add( 1011018);
			StageMonsterList.Add( 1101008);
			StageMonsterList.Add( 1211002);
			StageMonsterList.Add( 1311002);
			StageMonsterList.Add( 3011009);
			
			// Stage id 20, the final call. After it the method returns, having handed twenty
			// stages to SetStageMapData.
			SetStageMapData(20, 3, 0, StageMonsterList, InputMapData, InnerMapDatas, InnerMapDatas2, PBGDS, MPBGDS, MPBGDS2, InputEntranceInfoData);
		}
	}
} // GameBalanceDataManager
