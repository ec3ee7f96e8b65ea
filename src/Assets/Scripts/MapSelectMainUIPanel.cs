/*
 * Drives the map-selection screen. It owns a set of map containers and shows the one that holds
 * the player's current or chosen stage. The arrow buttons slide between neighbouring maps, and the
 * money, coin, healing-potion and recharge-timer labels are filled from Managers.UserData.
 * InitMapSelectMainUIPanel must run first, because it records the screen size, builds the
 * container list and hooks each container's event; SetCurrentMapContainer then picks the current
 * container, which the arrow handlers and slide coroutines depend on. An arrow click moves the
 * current container into _previousMapSelectMainUIMapContainer, places the new one off-screen and
 * restarts a coroutine that animates both. Container events with state 1, and clicks on the money,
 * coin and settings buttons, are passed upward through the single-subscriber
 * MapSelectMainUIPanelEvent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MapSelectMainUIPanel : MonoBehaviour {

	/// <summary>
	/// Handler subscribed to every map container in InitMapSelectMainUIPanel. Only state 1 is
	/// forwarded to the panel's subscriber, with the container and stage info unchanged. Any other
	/// state stops here.
	/// </summary>
	void MapSelectMainUIMapContainerEvent( MapSelectMainUIMapContainer mapSelectMainUIMapContainer, StageInfoInMapContainer stageInfoInMapContainer, int state ) {

		if( state == 1 ) {

			if( _mapSelectMainUIPanelDelegate != null ) {

				_mapSelectMainUIPanelDelegate( this, mapSelectMainUIMapContainer, stageInfoInMapContainer, state );
			}
		}
	}
	
	// Class Methods.
	
	public void InitMapSelectMainUIPanel( Vector2 screenSize ) {

		// Kept for the off-screen x offsets used when a map slides in or out, so it must be set
		// before any arrow click.
		_screenSize = screenSize;

		// Rebuilt on every call from the inspector-assigned array. All later searches scan the
		// containers in this order, and the first match wins.
		_mapSelectMainUIMapContainerList = new List< MapSelectMainUIMapContainer >();

		for( int i=0; i<_mapSelectMainUIMapContainerObjects.Length; i++ ) {

			MapSelectMainUIMapContainer loadingAreaMapContainer = _mapSelectMainUIMapContainerObjects[ i ];

			// Routes each container's events into MapSelectMainUIMapContainerEvent, which filters
			// them down to state 1.
			loadingAreaMapContainer.MapSelectMainUIMapContainerEvent += new MapSelectMainUIMapContainer.MapSelectMainUIMapContainerDelegate( MapSelectMainUIMapContainerEvent );

			loadingAreaMapContainer.InitMapSelectMainUIMapContainer();

			_mapSelectMainUIMapContainerList.Add( loadingAreaMapContainer );

			// Every container starts hidden. SetCurrentMapContainer and the arrow handlers
			// activate the container they choose to show.
			NGUITools.SetActive( loadingAreaMapContainer.gameObject, false );
		}

		// Init.
		_gameMoneyDisplayInfoLabel.text = "0";
		
		// Init.
		_gameCoinDisplayInfoLabel.text = "0";
	}

	/// <summary>
	/// Chooses and shows the map container. When mapSelecSceneData is 0, the container holding the
	/// saved last stage level is shown; any other value shows the container holding
	/// selectStageLevel. Before that, a set IsLastStage flag can advance LastStageLevel by one and
	/// store a random mission for the new level. Arrow visibility is set at the end from the chosen
	/// container. If no container matches, _currentMapSelectMainUIMapContainer keeps whatever value
	/// it had.
	/// </summary>
	public void SetCurrentMapContainer( int mapSelecSceneData, int selectStageLevel ) {
		
		if( Managers.UserData != null && Managers.GameBalanceData != null ) {

			if( Managers.UserData.IsLastStage == true ) {

				// Read data.
				int lastStageLevel = Managers.UserData.LastStageLevel;

				// The level only advances below LimitStageLevel. For example, LastStageLevel 14
				// with a limit of 40 becomes 15. At or above the limit, nothing changes here and
				// IsLastStage stays set.
				if( lastStageLevel < Managers.GameBalanceData.LimitStageLevel ) {

					// Increase level.
					int nextLastStageLevel = lastStageLevel + 1;

					// Save data.
					Managers.UserData.LastStageLevel = nextLastStageLevel;

					// Check.
					if( Managers.UserData.CheckExistStagePlayInfo( nextLastStageLevel ) == false ) {

						// Create ~ Save data.
						Managers.UserData.CreateStagePlayInfo( nextLastStageLevel );

						// Stage map data.
						GameBalanceDataManager.StageMapData stageMapData = Managers.GameBalanceData.GetStageMapData( nextLastStageLevel );

						// Random.Range with int arguments excludes the maximum, so a list of 3
						// missions yields index 0, 1 or 2.
						int missionInfoIndex = Random.Range( 0, stageMapData.StageMissionInfoList.Count );

						// The list entry is a mission id, which GetMissionInfoData resolves to the
						// full mission record.
						int stageMissionData = stageMapData.StageMissionInfoList[ missionInfoIndex ];

						// The mission's fields are stored for the new level with progress 0 and a
						// false flag, and then IsLastStage is cleared. When play info already
						// existed for that level, the level still advances but IsLastStage stays
						// set.
						GameBalanceDataManager.MissionInfoData missionInfoData = Managers.GameBalanceData.GetMissionInfoData( stageMissionData );

						// Create ~ Save data.
						Managers.UserData.SetStageMissionDataList( nextLastStageLevel, missionInfoData.IndexNumber, missionInfoData.IsCumulative, missionInfoData.MissionType, missionInfoData.MissionCondition, missionInfoData.CompensationType, missionInfoData.CompensationNumber, 0, false );

						// Init.
						Managers.UserData.IsLastStage = false;
					}
				}
			}

			// Scene data 0 shows the map whose stage range contains the saved last stage level.
			if( mapSelecSceneData == 0 ) {
				
				// Last stage level.
				int lastStageLevel = Managers.UserData.LastStageLevel;

				for( int i=0; i<_mapSelectMainUIMapContainerList.Count; i++ ) {

					MapSelectMainUIMapContainer mapSelectMainUIMapContainer = _mapSelectMainUIMapContainerList[ i ];

					// Check.
					if( mapSelectMainUIMapContainer.CheckExistStageLevelInMapContainer( lastStageLevel ) == true ) {

						// Assigned before the calls below, because all of them act on the newly
						// chosen container.
						_currentMapSelectMainUIMapContainer = mapSelectMainUIMapContainer;

						NGUITools.SetActive( _currentMapSelectMainUIMapContainer.gameObject, true );

						_currentMapSelectMainUIMapContainer.SetMapSelectMainUIMapContainer();

						
						// A completed last stage stops the container's stage arrow animation.
						// Otherwise the container receives the last stage level through
						// SetMapSelectMainUILastMapContainer.
						if( Managers.UserData.CheckCompleteStage( lastStageLevel ) == true ) {

							_currentMapSelectMainUIMapContainer.StopStageArrowAnimation();
							
						} else {
							
							_currentMapSelectMainUIMapContainer.SetMapSelectMainUILastMapContainer( lastStageLevel );
							
						}
						
						// Stops at the first matching container, so the others stay hidden.
						break;
					}
				}
				
			} else {

				// Use selectStageLevel.
				int lastStageLevel = Managers.UserData.LastStageLevel;
				
				// Here the container is found by selectStageLevel, and lastStageLevel only decides
				// the arrow marking.
				for( int i=0; i<_mapSelectMainUIMapContainerList.Count; i++ ) {
					
					MapSelectMainUIMapContainer mapSelectMainUIMapContainer = _mapSelectMainUIMapContainerList[ i ];
					
					// Check.
					if( mapSelectMainUIMapContainer.CheckExistStageLevelInMapContainer( selectStageLevel ) == true ) {
						
						_currentMapSelectMainUIMapContainer = mapSelectMainUIMapContainer;
						
						NGUITools.SetActive( _currentMapSelectMainUIMapContainer.gameObject, true );
						
						_currentMapSelectMainUIMapContainer.SetMapSelectMainUIMapContainer();

						// The last-stage marking applies only when the selected map also holds the
						// last stage level. On any other map nothing is marked.
						if( _currentMapSelectMainUIMapContainer.CheckExistStageLevelInMapContainer( lastStageLevel ) == true ) {

							if( Managers.UserData.CheckCompleteStage( lastStageLevel ) == true ) {
								
								_currentMapSelectMainUIMapContainer.StopStageArrowAnimation();
								
							} else {
								
								_currentMapSelectMainUIMapContainer.SetMapSelectMainUILastMapContainer( lastStageLevel );
								
							}
						}
						
						break;
					}
				}
			}

			
			// Arrow visibility rule. Below LimitMapNumber, map 1 shows only the right arrow, and a
			// map index at or above the container count shows only the left. A middle map shows
			// both when lastStageLevel exceeds index * 10, or when IsLastStage is set and
			// LimitMapNumber is at least the container count; otherwise it shows only the left. At
			// or beyond the limit, only the left shows. The same rule is repeated in both arrow
			// handlers and both coroutines, so a change must be made in all five places.
			if( Managers.UserData != null && Managers.GameBalanceData != null ) {
				
				// Read data.
				int lastStageLevel = Managers.UserData.LastStageLevel;

				int limitMapNumber = Managers.GameBalanceData.LimitMapNumber;

				if( _currentMapSelectMainUIMapContainer.MapIndexNumber < limitMapNumber ) {

					// Map indices are treated as starting at 1, so index 1 is the leftmost map and
					// has no left arrow.
					if( _currentMapSelectMainUIMapContainer.MapIndexNumber <= 1 ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, false );
						
					} else if( _currentMapSelectMainUIMapContainer.MapIndexNumber >= _mapSelectMainUIMapContainerList.Count ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
						
					} else {

						// Example with LimitMapNumber 5, four containers and IsLastStage false: on
						// map 2 with lastStageLevel 21, 21 > 20 shows both arrows, while
						// lastStageLevel 18 shows only the left arrow.
						if( lastStageLevel > _currentMapSelectMainUIMapContainer.MapIndexNumber * 10 ) {

							NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
							
							NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );

						} else {

							if( limitMapNumber >= _mapSelectMainUIMapContainerList.Count ) {
								
								// Check.
								if( Managers.UserData.IsLastStage == true ) {
									
									NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
									
									NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
									
								} else {

									if( lastStageLevel > _currentMapSelectMainUIMapContainer.MapIndexNumber * 10 ) {
										
										NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
										
										NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
										
									} else {
										
										NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
										
										NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
									}
								}
								
							} else {
								
								NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
								
								NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
							}
						}
					}

				} else {
					
					// At or beyond LimitMapNumber, the right arrow is hidden regardless of
					// progress.
					NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
					
					NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
				}
			}
		}
	}

	/// <summary>
	/// Reads the counts for item ids 1 and 2 into the money and coin labels.
	/// </summary>
	public void SetGameMoneyNCoinDisplayInfo() {
		
		if( Managers.UserData != null ) {
			
			// Read data.
			int gameMoneyCount = Managers.UserData.GetGameItemCount( 1 );
			
			// Positive counts use the "#,#" custom format, which adds the culture's group
			// separators, so 12345 becomes "12,345". Zero and negative counts use plain ToString,
			// because "#,#" renders 0 as an empty string.
			if( gameMoneyCount > 0 ) {
				
				_gameMoneyDisplayInfoLabel.text = gameMoneyCount.ToString( "#,#" );
				
			} else {
				
				_gameMoneyDisplayInfoLabel.text = gameMoneyCount.ToString();
			}

			int gameCoinCount = Managers.UserData.GetGameItemCount( 2 );

			if( gameCoinCount > 0 ) {
				
				_gameCoinDisplayInfoLabel.text = gameCoinCount.ToString( "#,#" );
				
			} else {
				
				_gameCoinDisplayInfoLabel.text = gameCoinCount.ToString();
			}
		}
	}
	
	/// <summary>
	/// Shows the healing potion count (item 8801) and, while it is below the cap, the time until
	/// the next recharge as minutes:seconds.
	/// </summary>
	public void SetHealingPotionItemDisplayInfo() {
		
		if( Managers.UserData != null ) {
			
			// Read data.
			int healingPotionItemCount = Managers.UserData.GetGameItemCount( 8801 );
			
			// Only an exact 0 skips the "#,#" format, since that format would print nothing for
			// it.
			if( healingPotionItemCount == 0 ) {
				
				_healingPotionItemDisplayInfoLabel.text = healingPotionItemCount.ToString();
				
			} else {
				
				_healingPotionItemDisplayInfoLabel.text = healingPotionItemCount.ToString( "#,#" );
			}
			
			// At or above HealingPotionItemMaxCount from GameBalanceData, the timer label shows
			// MAX instead of a countdown.
			if( healingPotionItemCount >= Managers.GameBalanceData.HealingPotionItemMaxCount ) {
				
				_rechargeTimeDisplayInfoLabel.text = "MAX";
				
			} else {
				
				// The countdown is shown only while ServerTimeToLocalTimeGap is above this
				// threshold. Otherwise the label shows Load.
				if( Managers.UserData.ServerTimeToLocalTimeGap > -1400000000 ) {
					
					// Seconds left until HealingPotionItemRechargeNextTime, measured against
					// GetSyncServerTime. A time already passed gives a negative gap, which is
					// clamped to 0 below.
					int nextRechargeTimeGap = Managers.UserData.HealingPotionItemRechargeNextTime - Managers.UserData.GetSyncServerTime();
					
					if( nextRechargeTimeGap < 0 ) {
						
						nextRechargeTimeGap = 0;
					}
					
					if( nextRechargeTimeGap > 0 ) {
						
						// Example: a gap of 125 gives 125 / 60.0 = 2.08, floored to 2 minutes, and
						// 125 % 60 = 5 seconds. It shows as "2:05" because {1:00} pads seconds to
						// two digits.
						int nextRechargeTimeGapMinute = Mathf.FloorToInt( nextRechargeTimeGap / 60.0f );
						int nextRechargeTimeGapSecond = nextRechargeTimeGap % 60;
						
						_rechargeTimeDisplayInfoLabel.text = string.Format( "{0:0}:{1:00}", nextRechargeTimeGapMinute, nextRechargeTimeGapSecond );
						
					} else {
						
						// A gap that was clamped and a gap that was exactly zero both display
						// 0:00.
						_rechargeTimeDisplayInfoLabel.text = "0:00";
					}
					
				} else {
					
					_rechargeTimeDisplayInfoLabel.text = "Load";
				}
			}
		}
	}

	// Button event.
	
	public void OnClickMapChangeLeftArrowButton() {

		// Set only when a container with the lower index is found. It decides between starting a
		// slide and just refreshing the arrows.
		bool moveFlag = false;
		int nextMapIndex = _currentMapSelectMainUIMapContainer.MapIndexNumber - 1;

		// There is no map to the left of index 1, so asking for index 0 plays the alarm sound
		// instead of moving.
		if( nextMapIndex < 1 ) {
			
			if ( Managers.Audio != null ) {
				
				Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_Alarm1, false );
			}

		} else {

			for( int i=0; i<_mapSelectMainUIMapContainerList.Count; i++ ) {
				
				MapSelectMainUIMapContainer mapSelectMainUIMapContainer = _mapSelectMainUIMapContainerList[ i ];
				
				if( mapSelectMainUIMapContainer.MapIndexNumber == nextMapIndex ) {

					_previousMapSelectMainUIMapContainer = _currentMapSelectMainUIMapContainer;
					// The outgoing map is snapped to the centre (0, 5, 0), which
					// MapLeftChangeModule reads as the start of its slide.
					_previousMapSelectMainUIMapContainer.ThisTransform.localPosition = new Vector3( 0, 5, 0 );

					_currentMapSelectMainUIMapContainer = mapSelectMainUIMapContainer;

					NGUITools.SetActive( _currentMapSelectMainUIMapContainer.gameObject, true );

					_currentMapSelectMainUIMapContainer.SetMapSelectMainUIMapContainer();
					
					// The incoming map is placed off to the left at x = screenSize.x * 0.5 * -480,
					// e.g. -240 for a screenSize.x of 1. The coroutine slides it from there to the
					// centre.
					_currentMapSelectMainUIMapContainer.ThisTransform.localPosition = new Vector3( _screenSize.x * 0.5f * -480.0f, 5, 0 );

					if( Managers.UserData != null ) {
						
						int lastStageLevel = Managers.UserData.LastStageLevel;
						
						// Same last-stage marking as in SetCurrentMapContainer, applied only if
						// this map holds the last stage level.
						if( _currentMapSelectMainUIMapContainer.CheckExistStageLevelInMapContainer( lastStageLevel ) == true ) {
							
							if( Managers.UserData.CheckCompleteStage( lastStageLevel ) == true ) {
								
								_currentMapSelectMainUIMapContainer.StopStageArrowAnimation();
								
							} else {
								
								_currentMapSelectMainUIMapContainer.SetMapSelectMainUILastMapContainer( lastStageLevel );
								
							}
						}
					}
					
					moveFlag = true;

					break;
				}
			}
			
		}

		// StopCoroutine with a string only stops coroutines started with the same string, which is
		// why StartCoroutine also uses the method name. Stopping first keeps a single left slide
		// running.
		if( moveFlag == true ) {

			// Stop.
			StopCoroutine( "MapLeftChangeModule" );
			
			// Start.
			StartCoroutine( "MapLeftChangeModule" );

		} else {
			
			// No move happened, so only the arrow visibility is refreshed for the unchanged
			// current map.
			if( Managers.UserData != null && Managers.GameBalanceData != null ) {
				
				// Read data.
				int lastStageLevel = Managers.UserData.LastStageLevel;
				
				int limitMapNumber = Managers.GameBalanceData.LimitMapNumber;
				
				if( _currentMapSelectMainUIMapContainer.MapIndexNumber < limitMapNumber ) {
					
					if( _currentMapSelectMainUIMapContainer.MapIndexNumber <= 1 ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, false );
						
					} else if( _currentMapSelectMainUIMapContainer.MapIndexNumber >= _mapSelectMainUIMapContainerList.Count ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
						
					} else {
						
						if( lastStageLevel > _currentMapSelectMainUIMapContainer.MapIndexNumber * 10 ) {
							
							NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
							
							NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
							
						} else {
							
							if( limitMapNumber >= _mapSelectMainUIMapContainerList.Count ) {
								
								// Check.
								if( Managers.UserData.IsLastStage == true ) {
									
									NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
									
									NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
									
								} else {

									NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
									
									NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
								}
								
							} else {
								
								NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
								
								NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
							}
						}
					}
					
				} else {
					
					NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
					
					NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
				}
			}
		}
	}

	public void OnClickMapChangeRightArrowButton() {

		bool moveFlag = false;
		// The right limit is the container count. With four containers, map 4 has nothing to its
		// right, so asking for index 5 plays the alarm.
		int nextMapIndex = _currentMapSelectMainUIMapContainer.MapIndexNumber + 1;

		if( nextMapIndex > _mapSelectMainUIMapContainerList.Count ) {
			
			if ( Managers.Audio != null ) {
				
				Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_Alarm1, false );
			}

		} else {

			for( int i=0; i<_mapSelectMainUIMapContainerList.Count; i++ ) {
				
				MapSelectMainUIMapContainer mapSelectMainUIMapContainer = _mapSelectMainUIMapContainerList[ i ];
				
				if( mapSelectMainUIMapContainer.MapIndexNumber == nextMapIndex ) {

					_previousMapSelectMainUIMapContainer = _currentMapSelectMainUIMapContainer;
					// Snapped to the centre so that MapRightChangeModule starts the outgoing map's
					// slide from there.
					_previousMapSelectMainUIMapContainer.ThisTransform.localPosition = new Vector3( 0, 5, 0 );
					
					_currentMapSelectMainUIMapContainer = mapSelectMainUIMapContainer;
					
					NGUITools.SetActive( _currentMapSelectMainUIMapContainer.gameObject, true );
					
					_currentMapSelectMainUIMapContainer.SetMapSelectMainUIMapContainer();
					
					// The incoming map starts off to the right at the positive offset, the mirror
					// of the left handler.
					_currentMapSelectMainUIMapContainer.ThisTransform.localPosition = new Vector3( _screenSize.x * 0.5f * 480.0f, 5, 0 );

					if( Managers.UserData != null ) {
						
						int lastStageLevel = Managers.UserData.LastStageLevel;
						
						if( _currentMapSelectMainUIMapContainer.CheckExistStageLevelInMapContainer( lastStageLevel ) == true ) {
							
							if( Managers.UserData.CheckCompleteStage( lastStageLevel ) == true ) {
								
								_currentMapSelectMainUIMapContainer.StopStageArrowAnimation();
								
							} else {
								
								_currentMapSelectMainUIMapContainer.SetMapSelectMainUILastMapContainer( lastStageLevel );
								
							}
						}
					}

					moveFlag = true;

					break;
				}
			}
			
		}

		// Restarted by name for the same reason as in the left handler.
		if( moveFlag == true ) {

			// Stop.
			StopCoroutine( "MapRightChangeModule" );
			
			// Start.
			StartCoroutine( "MapRightChangeModule" );

		} else {
			
			// No move happened, so only the arrows are refreshed with the shared rule.
			if( Managers.UserData != null && Managers.GameBalanceData != null ) {
				
				// Read data.
				int lastStageLevel = Managers.UserData.LastStageLevel;
				
				int limitMapNumber = Managers.GameBalanceData.LimitMapNumber;
				
				if( _currentMapSelectMainUIMapContainer.MapIndexNumber < limitMapNumber ) {
					
					if( _currentMapSelectMainUIMapContainer.MapIndexNumber <= 1 ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, false );
						
					} else if( _currentMapSelectMainUIMapContainer.MapIndexNumber >= _mapSelectMainUIMapContainerList.Count ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
						
					} else {
						
						if( lastStageLevel > _currentMapSelectMainUIMapContainer.MapIndexNumber * 10 ) {
							
							NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
							
							NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
							
						} else {
							
							if( limitMapNumber >= _mapSelectMainUIMapContainerList.Count ) {
								
								// Check.
								if( Managers.UserData.IsLastStage == true ) {
									
									NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
									
									NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
									
								} else {

									NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
									
									NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
								}
								
							} else {
								
								NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
								
								NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
							}
						}
					}
					
				} else {
					
					NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
					
					NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
				}
			}
		}
	}
	
	public void OnClickGameMoneyButton() {
		
		if( _mapSelectMainUIPanelDelegate != null ) {
			
			// Reports state 101 with a null container and null stage info.
			_mapSelectMainUIPanelDelegate( this, null, null, 101 );
		}
	}
	
	public void OnClickGameCoinButton() {
		
		if( _mapSelectMainUIPanelDelegate != null ) {
			
			// Reports state 102 with a null container and null stage info.
			_mapSelectMainUIPanelDelegate( this, null, null, 102 );
		}
	}
	
	public void OnClickGameSettingButton() {
		
		if( _mapSelectMainUIPanelDelegate != null ) {
			
			// Reports state 201 with a null container and null stage info.
			_mapSelectMainUIPanelDelegate( this, null, null, 201 );
		}
	}
	
	// Coroutine methods.
	
	IEnumerator MapRightChangeModule() {
		
		// Animates a rightward change. It plays the change sound and sets arrow visibility for the
		// new current map. It then slides the previous map from the centre off to the left while
		// the new map moves from its right-side start to (0, 5, 0).
		if ( Managers.Audio != null ) {
			
			Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_Change2, false );
		}
		
		if( Managers.UserData != null && Managers.GameBalanceData != null ) {
			
			// Read data.
			int lastStageLevel = Managers.UserData.LastStageLevel;
			
			int limitMapNumber = Managers.GameBalanceData.LimitMapNumber;
			
			if( _currentMapSelectMainUIMapContainer.MapIndexNumber < limitMapNumber ) {
				
				if( _currentMapSelectMainUIMapContainer.MapIndexNumber <= 1 ) {
					
					NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
					
					NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, false );
					
				} else if( _currentMapSelectMainUIMapContainer.MapIndexNumber >= _mapSelectMainUIMapContainerList.Count ) {
					
					NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
					
					NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
					
				} else {
					
					if( lastStageLevel > _currentMapSelectMainUIMapContainer.MapIndexNumber * 10 ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
						
					} else {
						
						if( limitMapNumber >= _mapSelectMainUIMapContainerList.Count ) {
							
							// Check.
							if( Managers.UserData.IsLastStage == true ) {
								
								NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
								
								NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
								
							} else {

								NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
								
								NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
							}
							
						} else {
							
							NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
							
							NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
						}
					}
				}
				
			} else {
				
				NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
				
				NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
			}
		}
		
		// Both arrows stay disabled for the whole slide, so no further map change can start until
		// the end of this coroutine re-enables them.
		_mapChangeRightArrowButton.isEnabled = false;
		_mapChangeLeftArrowButton.isEnabled = false;
		
		bool isMoveDone = false;
		
		// Start points are read here, after the click handler has placed both maps.
		Vector3 startPreviousMapPosition = _previousMapSelectMainUIMapContainer.ThisTransform.localPosition;
		Vector3 endPreviousMapPosition = new Vector3( _screenSize.x * 0.5f * -480.0f, 5, 0 );
		
		Vector3 startCurrentMapPosition = _currentMapSelectMainUIMapContainer.ThisTransform.localPosition;
		Vector3 endCurrentMapPosition = new Vector3( 0, 5, 0 );
		
		float t = 0.0f;

		// One frame passes before the first step, so movement begins on the following frame.
		yield return null;
		
		while( isMoveDone != true ) {
			
			// t grows by three times the frame time, so the slide takes about a third of a second.
			// At 60 frames per second, t gains about 0.05 per frame and reaches 1 after roughly 20
			// frames.
			t += ( Time.deltaTime * 3.0f );

			_previousMapSelectMainUIMapContainer.ThisTransform.localPosition = Vector3.Lerp( startPreviousMapPosition, endPreviousMapPosition, t );
			
			_currentMapSelectMainUIMapContainer.ThisTransform.localPosition = Vector3.Lerp( startCurrentMapPosition, endCurrentMapPosition, t );

			// Vector3.Lerp clamps t at 1, so the current map lands on its end point. Unity's
			// Vector3 equality tolerates tiny differences, which lets the loop end.
			if( _currentMapSelectMainUIMapContainer.ThisTransform.localPosition == endCurrentMapPosition ) {
				
				t = 0.0f;
				isMoveDone = true;
			}
			
			yield return null;
		}

		// Snapping both maps removes any small remainder that the approximate comparison allowed.
		_currentMapSelectMainUIMapContainer.ThisTransform.localPosition = endCurrentMapPosition;
		
		_previousMapSelectMainUIMapContainer.ThisTransform.localPosition = endPreviousMapPosition;
		
		// The outgoing map is hidden once it is off-screen.
		NGUITools.SetActive( _previousMapSelectMainUIMapContainer.gameObject, false );
		
		_mapChangeRightArrowButton.isEnabled = true;
		_mapChangeLeftArrowButton.isEnabled = true;
	}
	
	IEnumerator MapLeftChangeModule() {
		
		// Mirror of MapRightChangeModule. The outgoing map leaves to the right, and the incoming
		// map arrives from the left.
		if ( Managers.Audio != null ) {
			
			Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_Change2, false );
		}
		
		if( Managers.UserData != null && Managers.GameBalanceData != null ) {
			
			// Read data.
			int lastStageLevel = Managers.UserData.LastStageLevel;
			
			int limitMapNumber = Managers.GameBalanceData.LimitMapNumber;
			
			if( _currentMapSelectMainUIMapContainer.MapIndexNumber < limitMapNumber ) {
				
				if( _currentMapSelectMainUIMapContainer.MapIndexNumber <= 1 ) {
					
					NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
					
					NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, false );
					
				} else if( _currentMapSelectMainUIMapContainer.MapIndexNumber >= _mapSelectMainUIMapContainerList.Count ) {
					
					NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
					
					NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
					
				} else {
					
					if( lastStageLevel > _currentMapSelectMainUIMapContainer.MapIndexNumber * 10 ) {
						
						NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
						
						NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
						
					} else {
						
						if( limitMapNumber >= _mapSelectMainUIMapContainerList.Count ) {
							
							// Check.
							if( Managers.UserData.IsLastStage == true ) {
								
								NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, true );
								
								NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
								
							} else {

								NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
								
								NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
							}
							
						} else {
							
							NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
							
							NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
						}
					}
				}
				
			} else {
				
				NGUITools.SetActive( _mapChangeRightArrowButton.gameObject, false );
				
				NGUITools.SetActive( _mapChangeLeftArrowButton.gameObject, true );
			}
		}
		
		_mapChangeRightArrowButton.isEnabled = false;
		_mapChangeLeftArrowButton.isEnabled = false;
		
		bool isMoveDone = false;
		
		Vector3 startPreviousMapPosition = _previousMapSelectMainUIMapContainer.ThisTransform.localPosition;
		// Positive offset, the opposite of the rightward slide's end point.
		Vector3 endPreviousMapPosition = new Vector3( _screenSize.x * 0.5f * 480.0f, 5, 0 );
		
		Vector3 startCurrentMapPosition = _currentMapSelectMainUIMapContainer.ThisTransform.localPosition;
		Vector3 endCurrentMapPosition = new Vector3( 0, 5, 0 );
		
		float t = 0.0f;
		
		yield return null;
		
		while( isMoveDone != true ) {
			
			t += ( Time.deltaTime * 3.0f );
			
			_previousMapSelectMainUIMapContainer.ThisTransform.localPosition = Vector3.Lerp( startPreviousMapPosition, endPreviousMapPosition, t );
			
			_currentMapSelectMainUIMapContainer.ThisTransform.localPosition = Vector3.Lerp( startCurrentMapPosition, endCurrentMapPosition, t );
			
			if( _currentMapSelectMainUIMapContainer.ThisTransform.localPosition == endCurrentMapPosition ) {
				
				t = 0.0f;
				isMoveDone = true;
			}
			
			yield return null;
		}
		
		_currentMapSelectMainUIMapContainer.ThisTransform.localPosition = endCurrentMapPosition;
		
		_previousMapSelectMainUIMapContainer.ThisTransform.localPosition = endPreviousMapPosition;
		
		NGUITools.SetActive( _previousMapSelectMainUIMapContainer.gameObject, false );
		
		_mapChangeRightArrowButton.isEnabled = true;
		_mapChangeLeftArrowButton.isEnabled = true;
	}

	/// <summary>
	/// Signature for panel events. State 1 comes from a map container with its stage info, while
	/// 101, 102 and 201 come from the money, coin and settings buttons with a null container and
	/// null stage info.
	/// </summary>
	[HideInInspector] public delegate void MapSelectMainUIPanelDelegate( MapSelectMainUIPanel mapSelectMainUIPanel, MapSelectMainUIMapContainer mapSelectMainUIMapContainer, StageInfoInMapContainer stageInfoInMapContainer, int state );

	MapSelectMainUIPanelDelegate _mapSelectMainUIPanelDelegate;

	public event MapSelectMainUIPanelDelegate MapSelectMainUIPanelEvent
	{
		add
		{
			// Clearing before adding makes each subscription replace the previous one, so at most
			// one handler receives panel events. The null check that follows then always passes.
			_mapSelectMainUIPanelDelegate = null;
			
			if( _mapSelectMainUIPanelDelegate == null ) 
			{
				_mapSelectMainUIPanelDelegate += value;
			}
		}
		remove
		{
			_mapSelectMainUIPanelDelegate -= value;
		}
	}

	/// <summary>
	/// Set in InitMapSelectMainUIPanel. Its x value scales the ±480 off-screen offsets used for
	/// sliding maps.
	/// </summary>
	Vector2 _screenSize;

	/// <summary>
	/// Filled by the two display-info methods. The money and coin labels start at "0" in Init.
	/// </summary>
	public UILabel _gameMoneyDisplayInfoLabel;
	public UILabel _gameCoinDisplayInfoLabel;
	public UILabel _healingPotionItemDisplayInfoLabel;
	/// <summary>
	/// Shows MAX, a minutes:seconds countdown, or Load.
	/// </summary>
	public UILabel _rechargeTimeDisplayInfoLabel;

	/// <summary>
	/// Arrow buttons. Their visibility follows the shared arrow rule, and their isEnabled is turned
	/// off during a slide.
	/// </summary>
	public UIButton _mapChangeRightArrowButton;
	public UIButton _mapChangeLeftArrowButton;

	/// <summary>
	/// Assigned in the inspector. Init copies it into the list below and hooks each entry's event.
	/// </summary>
	public MapSelectMainUIMapContainer[] _mapSelectMainUIMapContainerObjects;
	List< MapSelectMainUIMapContainer > _mapSelectMainUIMapContainerList;
	/// <summary>
	/// The map on screen. It is set by SetCurrentMapContainer and the arrow handlers, and read by
	/// the coroutines.
	/// </summary>
	MapSelectMainUIMapContainer _currentMapSelectMainUIMapContainer;
	/// <summary>
	/// The map being slid out. An arrow handler sets it just before starting a slide coroutine,
	/// which hides it at the end.
	/// </summary>
	MapSelectMainUIMapContainer _previousMapSelectMainUIMapContainer;
}
