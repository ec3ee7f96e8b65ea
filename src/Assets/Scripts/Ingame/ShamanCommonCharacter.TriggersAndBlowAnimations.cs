/*
 * Handles the character's trigger contacts and the callbacks that end its blow-attack animations.
 * OnTriggerEnter sorts each collider by tag. Traps and enemies show a floating damage number, set
 * a crash state and are reported through _shamanCharacterGetObjectDelegate with a numeric code.
 * Pickups and drops are consumed through ClashPatternObject or ClashDropObject and reported
 * through their own delegate. OnTriggerStay and OnTriggerExit handle contacts that depend on
 * staying in the collider: swipe signs and their enter button, save and end points, and
 * information objects. The BlowAttack handlers are tk2dSpriteAnimator callbacks that chain an
 * extra swing or return to the looping clip for the current state, resetting _blowAttackCount and
 * _isBlowAttackAction.
 */
using UnityEngine;
using System.Collections;

public partial class ShamanCommonCharacter : MonoBehaviour
{
	/// <summary>
	/// Unity calls this once when a collider starts overlapping. If the state fails the check below
	/// at that moment, the contact is not handled again until the collider leaves and re-enters.
	/// </summary>
	protected void OnTriggerEnter (Collider coll)
	{
		// Only these movement states react to new contacts, so a character already in Crash1,
		// Bubble or any other state is not hit or given pickups again by objects it touches.
		if (_characterState == CharacterState.Wait
			|| _characterState == CharacterState.Run
			|| _characterState == CharacterState.Jump
			|| _characterState == CharacterState.Down
			|| _characterState == CharacterState.HighJump
			|| _characterState == CharacterState.HighDown
			|| _characterState == CharacterState.Crash1AfterDown) {

			// On entry only the Entrance_Drop sign acts; the swipe, come-out and moment sign types
			// are handled while the character stays inside them in OnTriggerStay.
			if (coll.CompareTag ("SIGNS_OBJECT")) {
			
				StagePatternObjectSignsObject signsObject = coll.GetComponent<StagePatternObjectSignsObject> ();
				
				if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Entrance_Drop) {
					// The code 9101 tells GetInfoEntranceMode which kind of entrance this is,
					// apart from the 92xx to 96xx codes passed from OnTriggerStay.
					GetInfoEntranceMode (signsObject, 9101);
				}

			} else if (coll.CompareTag ("PLATFORM_SINKEN")) {
			
				// A sinking platform causes no damage and no state change here; it is only passed
				// on to the delegate with its code.
				StagePatternObjectPlatformSinken platformSinkenObject = coll.GetComponent<StagePatternObjectPlatformSinken> ();
				
				if (_shamanCharacterGetObjectDelegate != null) {
					_shamanCharacterGetObjectDelegate (platformSinkenObject, 201f);
				}
			} else if (coll.CompareTag ("DAMAGED_OBJECT")) {
			
				StagePatternObjectDamagedTrap damagedTrap = coll.GetComponent<StagePatternObjectDamagedTrap> ();
			
				// Only Stone1 and Bonfire1 show damage and crash the character; any other trap
				// type does nothing here except the report at the end of this branch.
				if (damagedTrap._damagedTrapType == StagePatternObjectDamagedTrap.DamagedTrapType.Stone1) {
					// The number only feeds the floating text; the trap itself goes to the
					// delegate. With defense up it is scaled, e.g. 30 damage with a DefenseUPValue
					// of 0.5 shows as 15.
					float damageValue = damagedTrap.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}

					// The cast truncates toward zero, so a scaled 12.5 is shown as "12" and 0.9 as
					// "0".
					string damageText = ((int)damageValue).ToString ();
				
					// Takes a damage-number effect from the pool and places it at the character's
					// x and y. The effect keeps its own z.
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
				
					// Stored for the crash state set on the next line. A stone 1.0 wide gives 2.3,
					// slightly more than the 2.0 factor used by bonfires and enemies.
					_clashDamagedTrapSize = damagedTrap.SpriteSize.x * 2.3f;
					SetCharacterStateCrash1 ();
				
				} else if (damagedTrap._damagedTrapType == StagePatternObjectDamagedTrap.DamagedTrapType.Bonfire1) {
					float damageValue = damagedTrap.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}
                
					string damageText = ((int)damageValue).ToString ();
                
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
                
					// Bonfires use the factor 2, so a sprite 1.5 wide stores 3.0.
					_clashDamagedTrapSize = damagedTrap.SpriteSize.x * 2f;
					SetCharacterStateCrash1 ();
				}

				// Runs for every DAMAGED_OBJECT, including trap types that neither showed damage
				// nor crashed the character.
				if (_shamanCharacterGetObjectDelegate != null) {
					_shamanCharacterGetObjectDelegate (damagedTrap, 301f);
				}
			
			} else if (coll.CompareTag ("ENEMY_MOVE")) {
			
				StagePatternObjectEnemyMove enemyMove = coll.GetComponent<StagePatternObjectEnemyMove> ();
			
				if (enemyMove != null) {
				
					// Same scaling and truncation as the trap branch: 40 damage at a
					// DefenseUPValue of 0.75 shows "30".
					float damageValue = enemyMove.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}
		
					string damageText = ((int)damageValue).ToString ();
			
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
				
					// Every enemy branch uses the enemy sprite width times 2 for the crash that
					// follows.
					_clashDamagedTrapSize = enemyMove.SpriteSize.x * 2f;
				
					// Picks the crash by facing. With the character at x=2 and the enemy at x=5
					// the enemy is to the right: facing Right gives Crash2, facing Left gives
					// Crash1. A direction that is neither Right nor Left sets no crash state, but
					// the enemy still gets its clash call.
					if (_thisTransform.position.x < enemyMove.ThisTransform.position.x) {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash2 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash1 ();
						}
					
						// The enemy is told which side was hit: 21 when the character is on its
						// left, 11 when on its right.
						enemyMove.ClashPatternObject (21);
					}
					else {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash1 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash2 ();
						}
					
						enemyMove.ClashPatternObject (11);
					}

					// Reported after the crash state is set, with code 401 for this enemy kind.
					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (enemyMove, 401f);
					}
				}
			
			} else if (coll.CompareTag ("ENEMY_BOUND")) {
			
				// Bouncing enemies follow the same damage and crash rules as moving ones, but
				// their clash call takes 0 on either side.
				StagePatternObjectEnemyBound enemyBound = coll.GetComponent<StagePatternObjectEnemyBound> ();
			
				if (enemyBound != null) {
				
					float damageValue = enemyBound.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}
		
					string damageText = ((int)damageValue).ToString ();
			
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
				
					_clashDamagedTrapSize = enemyBound.SpriteSize.x * 2f;
				
					if (_thisTransform.position.x < enemyBound.ThisTransform.position.x) {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash2 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash1 ();
						}
					
						enemyBound.ClashPatternObject (0);
					}
					else {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash1 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash2 ();
						}
					
						enemyBound.ClashPatternObject (0);
					}

					if (_shamanCharacterGetObjectDelegate != null) {
						// Code 402 marks this enemy kind for the delegate.
						_shamanCharacterGetObjectDelegate (enemyBound, 402f);
					}
				}
			
			} else if (coll.CompareTag ("ENEMY_ELEVATOR")) {
			
				// Elevator enemies match the bouncing ones: side-dependent crash, clash argument 0
				// on both sides, and code 403.
				StagePatternObjectEnemyElevator enemyElevator = coll.GetComponent<StagePatternObjectEnemyElevator> ();
			
				if (enemyElevator != null) {
				
					float damageValue = enemyElevator.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}
		
					string damageText = ((int)damageValue).ToString ();
			
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
				
					_clashDamagedTrapSize = enemyElevator.SpriteSize.x * 2f;
				
					if (_thisTransform.position.x < enemyElevator.ThisTransform.position.x) {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash2 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash1 ();
						}
					
						enemyElevator.ClashPatternObject (0);
					}
					else {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash1 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash2 ();
						}
					
						enemyElevator.ClashPatternObject (0);
					}

					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (enemyElevator, 403f);
					}
				}
			
			} else if (coll.CompareTag ("ENEMY_THROW")) {
			
				// Throwing enemies match the moving ones, including the side codes 21 and 11, and
				// report with code 404.
				StagePatternObjectEnemyThrow enemyThrow = coll.GetComponent<StagePatternObjectEnemyThrow> ();
			
				if (enemyThrow != null) {
				
					float damageValue = enemyThrow.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}
		
					string damageText = ((int)damageValue).ToString ();
			
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
				
					_clashDamagedTrapSize = enemyThrow.SpriteSize.x * 2f;
				
					if (_thisTransform.position.x < enemyThrow.ThisTransform.position.x) {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash2 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash1 ();
						}
					
						enemyThrow.ClashPatternObject (21);
					}
					else {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash1 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash2 ();
						}
					
						enemyThrow.ClashPatternObject (11);
					}

					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (enemyThrow, 404f);
					}
				}
			} else if (coll.CompareTag ("ENEMY_GHOST")) {
			
				// Ghost enemies follow the same rules and report with code 406.
				StagePatternObjectEnemyGhost enemyGhost = coll.GetComponent<StagePatternObjectEnemyGhost> ();
			
				if (enemyGhost != null) {
				
					float damageValue = enemyGhost.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}
		
					string damageText = ((int)damageValue).ToString ();
			
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
				
					_clashDamagedTrapSize = enemyGhost.SpriteSize.x * 2f;
				
					if (_thisTransform.position.x < enemyGhost.ThisTransform.position.x) {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash2 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash1 ();
						}
					
						enemyGhost.ClashPatternObject (21);
					}
					else {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash1 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash2 ();
						}
					
						enemyGhost.ClashPatternObject (11);
					}

					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (enemyGhost, 406f);
					}
				}
			} else if (coll.CompareTag ("ENEMY_BOSS")) {
			
				// The boss follows the same damage, crash and side-code rules as the other
				// enemies, reporting with code 901.
				StagePatternObjectEnemyBoss enemyBoss = coll.GetComponent<StagePatternObjectEnemyBoss> ();
			
				if (enemyBoss != null) {
				
					float damageValue = enemyBoss.ObjectAttackDamage;
					if (IsDefenseUP) {
						damageValue *= DefenseUPValue;
					}
		
					string damageText = ((int)damageValue).ToString ();
			
					GameObject damageEffectObject = PoolManager.Spawn ("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 damageEffect = damageEffectObject.GetComponent<FontEffectObjectDamagedType1> ();	
					damageEffect.ResetFontEffectObject (new Vector3 (_thisTransform.position.x, _thisTransform.position.y, damageEffect.ThisTransform.position.z), damageText);		
					damageEffect.StartAction ();
				
					_clashDamagedTrapSize = enemyBoss.SpriteSize.x * 2f;
				
					if (_thisTransform.position.x < enemyBoss.ThisTransform.position.x) {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash2 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash1 ();
						}
					
						enemyBoss.ClashPatternObject (21);
					}
					else {
						if (CharacterDirection == CharacterDirectionType.Right) {
							SetCharacterStateCrash1 ();
						} else if (CharacterDirection == CharacterDirectionType.Left) {
							SetCharacterStateCrash2 ();
						}
					
						enemyBoss.ClashPatternObject (11);
					}

					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (enemyBoss, 901f);
					}
				}
			} else if (coll.CompareTag ("FOOD")) {
			
				// Pickups are consumed first and then reported with their CharacterInfoObjectType
				// value cast to the delegate's numeric code.
				StagePatternObjectFood food = coll.GetComponent<StagePatternObjectFood> ();
			
				if (food != null) {
					food.ClashPatternObject (0);
				
					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (food, (int)CharacterInfoObjectType.Food);
					}
				}
			
			} else if (coll.CompareTag ("COIN")) {
			
				StagePatternObjectCoin coin = coll.GetComponent<StagePatternObjectCoin> ();
			
				if (coin != null) {
					coin.ClashPatternObject (0);
				
					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (coin, (int)CharacterInfoObjectType.Coin);
					}
				}
			
			} else if (coll.CompareTag ("BULLETWEAPON")) {
			
				// Bullet weapons, collections, special collections and key collections follow the
				// same consume-then-report order, each with its own CharacterInfoObjectType.
				StagePatternObjectBulletWeapon bulletWeapon = coll.GetComponent<StagePatternObjectBulletWeapon> ();
			
				if (bulletWeapon != null) {
					bulletWeapon.ClashPatternObject (0);
				
					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (bulletWeapon, (int)CharacterInfoObjectType.BulletWeapon);
					}
				}
			} else if (coll.CompareTag ("COLLECTIONS")) {
			
				StagePatternObjectCollections collections = coll.GetComponent<StagePatternObjectCollections> ();
			
				if (collections != null) {
					collections.ClashPatternObject (0);
				
					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (collections, (int)CharacterInfoObjectType.Collections);
					}
				}
			
			} else if (coll.CompareTag ("SPECIAL_COLLECTIONS")) {
			
				StagePatternObjectSpecialCollections collections = coll.GetComponent<StagePatternObjectSpecialCollections> ();
			
				if (collections != null) {
					collections.ClashPatternObject (0);
				
					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (collections, (int)CharacterInfoObjectType.CollectionsSpecial);
					}
				}
			
			} else if (coll.CompareTag ("KEY_COLLECTIONS")) {
			
				StagePatternObjectKeyCollections keyCollections = coll.GetComponent<StagePatternObjectKeyCollections> ();
			
				if (keyCollections != null) {
					keyCollections.ClashPatternObject (0);
				
					if (_shamanCharacterGetObjectDelegate != null) {
						_shamanCharacterGetObjectDelegate (keyCollections, (int)CharacterInfoObjectType.CollectionsKey);
					}
				}
			
			} else if (coll.CompareTag ("DROP_FOOD")) {
			
				// Dropped items use ClashDropObject and the separate drop delegate. They reuse the
				// same CharacterInfoObjectType values as the placed items, so the receiver sees
				// the same kinds.
				DropObjectFood dropFood = coll.GetComponent<DropObjectFood> ();
			
				if (dropFood != null) {
					dropFood.ClashDropObject (0);
				
					if (_shamanCharacterGetDropObjectDelegate != null) {
						_shamanCharacterGetDropObjectDelegate (dropFood, (int)CharacterInfoObjectType.Food);
					}
				}
			
			} else if (coll.CompareTag ("DROP_COIN")) {
			
				DropObjectCoin dropCoin = coll.GetComponent<DropObjectCoin> ();
			
				if (dropCoin != null) {
					dropCoin.ClashDropObject (0);
				
					if (_shamanCharacterGetDropObjectDelegate != null) {
						_shamanCharacterGetDropObjectDelegate (dropCoin, (int)CharacterInfoObjectType.Coin);
					}
				}
			
			} else if (coll.CompareTag ("DROP_BULLETWEAPON")) {
			
				DropObjectBulletWeapon dropBulletWeapon = coll.GetComponent<DropObjectBulletWeapon> ();
			
				if (dropBulletWeapon != null) {
					dropBulletWeapon.ClashDropObject (0);
				
					if (_shamanCharacterGetDropObjectDelegate != null) {
						_shamanCharacterGetDropObjectDelegate (dropBulletWeapon, (int)CharacterInfoObjectType.BulletWeapon);								
					}
				}
			
			} else if (coll.CompareTag ("DROP_KEY")) {
			
				DropObjectKeyCollection dropObjectKeyCollection = coll.GetComponent<DropObjectKeyCollection> ();
				
				if (dropObjectKeyCollection != null) {
					dropObjectKeyCollection.ClashDropObject (0);
					
					if (_shamanCharacterGetDropObjectDelegate != null) {
						_shamanCharacterGetDropObjectDelegate (dropObjectKeyCollection, (int)CharacterInfoObjectType.CollectionsKey);						
					}
				}
			} else if (coll.CompareTag ("BUBBLE_ITEM")) {
				// A bubble pickup is ignored while the character is already in a bubble, and while
				// the flower is not idle, so one flower cannot start it twice.
				if (!CheckCharacterStateBubble ()) {
					StagePatternObjectBubbleFlower bubbleFlower = coll.GetComponent<StagePatternObjectBubbleFlower> ();
					if (bubbleFlower.CheckIdleState ()) {
						bubbleFlower.ClashPatternObject (0);
						BubbleAction ();
					}
				}
			}
		}
	}

	/// <summary>
	/// Unity calls this every physics step while the overlap lasts. Anything here that lacks a
	/// guard flag repeats on each step.
	/// </summary>
	protected void OnTriggerStay (Collider coll)
	{
		// During the bubble no stay contacts count, so signs, points and information objects are
		// ignored.
		if (_characterState == CharacterState.Bubble) {
			return;
		}

		// Stay contacts act only while waiting or running. A jumping or falling character passes
		// through these objects without using them.
		if (_characterState == CharacterState.Wait || _characterState == CharacterState.Run) {
			if (coll.CompareTag ("SIGNS_OBJECT")) {
			
				StagePatternObjectSignsObject signsObject = coll.GetComponent<StagePatternObjectSignsObject> ();
			
				// The four swipe sign types need an up-swipe to act, so the enter button is shown
				// for them.
				if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Entrance_Swipe ||
					signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Exit_Swipe ||
					signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutEntrance_Swipe ||
					signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutExit_Swipe) {

					// The flag makes the show request 1001 go out once per visit instead of every
					// physics step.
					if (!_isDisplayEnterButton) {					
						// Clears a swipe made before reaching the sign, so only a swipe made while
						// the button is shown triggers the entrance.
						_isInputUpSwipeGesture = false;
						_isDisplayEnterButton = true;
					
						if (_shamanCharacterStateDelegate != null) {
							_shamanCharacterStateDelegate (this, 1001);
						}
					}
				}
			
				// A pending swipe takes this branch for any sign type. The Right, Left and Moment
				// types below are therefore handled only on steps with no pending swipe.
				if (_isInputUpSwipeGesture) {
					if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Entrance_Swipe) {
						GetInfoEntranceMode (signsObject, 9201);
					} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Exit_Swipe) {
						GetInfoEntranceMode (signsObject, 9211);
					} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutEntrance_Swipe) {
						GetInfoEntranceMode (signsObject, 9301);
					} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutExit_Swipe) {
						GetInfoEntranceMode (signsObject, 9311);
					}
				
					// The swipe is used up here even if the sign type matched none of the four
					// swipe codes.
					_isInputUpSwipeGesture = false;
				
					// Hides the button with request 1002, the same request OnTriggerExit sends.
					if (_isDisplayEnterButton) {
						_isDisplayEnterButton = false;
					
						if (_shamanCharacterStateDelegate != null) {
							_shamanCharacterStateDelegate (this, 1002);
						}
					}
				
				
				} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutEntrance_Right) {
					// These come-out and moment signs need no input and call GetInfoEntranceMode
					// on each stay step while the character waits or runs inside them.
					GetInfoEntranceMode (signsObject, 9401);
				} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutEntrance_Left) {
					GetInfoEntranceMode (signsObject, 9411);
				} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutExit_Right) {
					GetInfoEntranceMode (signsObject, 9501);
				} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutExit_Left) {
					GetInfoEntranceMode (signsObject, 9511);
				} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Entrance_Moment) {
					GetInfoEntranceMode (signsObject, 9601);
				} else if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Exit_Moment) {
					GetInfoEntranceMode (signsObject, 9602);
				}
			} else if (coll.CompareTag ("POINT_OBJECT")) {
			
				StagePatternObjectPointObject pointObject = coll.GetComponent<StagePatternObjectPointObject> ();
				// The clash call repeats on every stay step, not only on first contact.
				pointObject.ClashPatternObject (0);
			
				if (pointObject._pointObjectType == StagePatternObjectPointObject.PointObjectType.SavePoint) {
					// The save position takes the point's x but keeps the character's own y and z.
					_characterSavePosition = new Vector3 (pointObject.ThisTransform.position.x, _thisTransform.position.y, _thisTransform.position.z);
				
				} else if (pointObject._pointObjectType == StagePatternObjectPointObject.PointObjectType.EndPoint) {
				
					if (_shamanCharacterStateDelegate != null) {
						// Reaching the end point reports CharacterState.GameSuccess as an int
						// through the state delegate, not by changing _characterState here.
						_shamanCharacterStateDelegate (this, (int)CharacterState.GameSuccess);
					}
				}
			
			} else if (coll.CompareTag ("INFORMATION_OBJECT")) {
			
				StagePatternObjectInformationObject informationObject = coll.GetComponent<StagePatternObjectInformationObject> ();
				informationObject.ClashPatternObject (0);
			
				if (_shamanCharacterGetObjectDelegate != null) {
					// Reported with code 221 on every stay step while the character waits or runs
					// inside the object.
					_shamanCharacterGetObjectDelegate (informationObject, 221f);
				}
			}
		}
	}
	
	/// <summary>
	/// Unlike the enter and stay handlers, this one has no state check apart from Bubble, so
	/// leaving a swipe sign while jumping still hides the button.
	/// </summary>
	protected void OnTriggerExit (Collider coll)
	{
		// In a bubble, leaving a collider is ignored, so the button flags keep their values.
		if (_characterState == CharacterState.Bubble) {
			return;
		}

		if (coll.CompareTag ("SIGNS_OBJECT")) {
		
			StagePatternObjectSignsObject signsObject = coll.GetComponent<StagePatternObjectSignsObject> ();
		
			if (signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Entrance_Swipe ||
				signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.Exit_Swipe ||
				signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutEntrance_Swipe ||
				signsObject._signsObjectType == StagePatternObjectSignsObject.SignsObjectType.ComeOutExit_Swipe) {

				// Acts only if the button is shown, so no hide request is sent for a visit that
				// never showed it.
				if (_isDisplayEnterButton) { 
					_isInputUpSwipeGesture = false;
					_isDisplayEnterButton = false;
				
					if (_shamanCharacterStateDelegate != null) {
						_shamanCharacterStateDelegate (this, 1002);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Coroutine for the bubble float: it rises with reduced speed and gravity, then sinks at a
	/// fixed rate.
	/// </summary>
	protected IEnumerator BubbleMoveAction ()
	{
		// Starts the rise at a quarter of JumpSpeed. The x and z parts of _jumpMoveDirection are
		// left unchanged and are applied by Translate too.
		_jumpMoveDirection.y = JumpSpeed * 0.25f;
		_isBubbleUp = true;

		bool isDone = false;
		// Waits one frame before the first move.
		yield return null;

		// Nothing in this method sets isDone, so the loop keeps running each frame until the
		// coroutine is stopped from outside.
		while (!isDone) {
			if (_isBubbleUp) {
				// With JumpSpeed 20 and Gravity 40 the rise starts at 5 and loses 10 per second,
				// reaching 0 after about 0.5 seconds.
				_jumpMoveDirection.y -= Gravity * 0.25f * Time.deltaTime;
				_thisTransform.Translate (_jumpMoveDirection * Time.deltaTime);
				
				// Clamps at zero and switches to sinking, so the rise never turns into a
				// gravity-driven fall.
				if (_jumpMoveDirection.y <= 0f) {
					_jumpMoveDirection.y = 0f;
					_isBubbleUp = false;
				}
			} else {
				// After the peak, the vertical speed is fixed at -0.5 units per second instead of
				// accelerating.
				_jumpMoveDirection.y = -0.5f;
				_thisTransform.Translate (_jumpMoveDirection * Time.deltaTime);
			}
			
			yield return null;
		}
	}
	
	/// <summary>
	/// Ends the chained swing started from BlowAttack2AnimationCompleted by going back to the
	/// looping clip for the current state.
	/// </summary>
	protected void BlowAttack3AnimationCompleted (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		if (_characterState == CharacterState.Wait) {
			// A new clip starts, and the callbacks are cleared, only if that clip is not already
			// playing; otherwise the callbacks stay as they were.
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_wait")) {
				_thisTk2dSpriteAnimator.Play ("basic_wait");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;			
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		} else if (_characterState == CharacterState.Run) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
				_thisTk2dSpriteAnimator.Play ("basic_run");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;			
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		} else if (_characterState == CharacterState.Jump || _characterState == CharacterState.Down) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_jumping")) {
				_thisTk2dSpriteAnimator.Play ("basic_jumping");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;			
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		}
        
		// The combo counter and action flag are reset in every state, including states with no
		// matching clip.
		_blowAttackCount = 0;
		_isBlowAttackAction = false;
	}
	
	/// <summary>
	/// Assigned with the chained swing but does nothing, so frame events in that clip make no hit
	/// check.
	/// </summary>
	protected void BlowAttack3AnimationEventTriggered (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNum)
	{
	}
	
	/// <summary>
	/// Decides, when the second attack clip ends, whether a further press is pending.
	/// </summary>
	protected void BlowAttack2AnimationCompleted (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		// With _blowAttackCount at 2, basic_attack1 plays again with the attack-3 callbacks and
		// the count drops to 1. When that clip ends, BlowAttack3AnimationCompleted sets it to 0.
		if (_blowAttackCount > 1) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_attack1")) {
				_thisTk2dSpriteAnimator.Play ("basic_attack1");
				_thisTk2dSpriteAnimator.AnimationCompleted = BlowAttack3AnimationCompleted;			
				_thisTk2dSpriteAnimator.AnimationEventTriggered = BlowAttack3AnimationEventTriggered;
				_blowAttackCount = 1;
				_isBlowAttackAction = true;
			} else {
				// If basic_attack1 is already playing, the combo ends without changing the clip or
				// callbacks.
				_blowAttackCount = 0;
				_isBlowAttackAction = false;
			}
		} else {
			// With no pending press, the character goes back to the looping clip for its state,
			// the same way as after the other attacks.
			if (_characterState == CharacterState.Wait) {
				if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_wait")) {
					_thisTk2dSpriteAnimator.Play ("basic_wait");
					_thisTk2dSpriteAnimator.AnimationCompleted = null;			
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}
			} else if (_characterState == CharacterState.Run) {
				if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
					_thisTk2dSpriteAnimator.Play ("basic_run");
					_thisTk2dSpriteAnimator.AnimationCompleted = null;			
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}
			} else if (_characterState == CharacterState.Jump || _characterState == CharacterState.Down) {
				if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_jumping")) {
					_thisTk2dSpriteAnimator.Play ("basic_jumping");
					_thisTk2dSpriteAnimator.AnimationCompleted = null;			
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}
			}
            
			_blowAttackCount = 0;
			_isBlowAttackAction = false;
		}
	}
	
	/// <summary>
	/// Does nothing, so frame events in the second attack clip make no hit check.
	/// </summary>
	protected void BlowAttack2AnimationEventTriggered (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNum)
	{
	}
	
	/// <summary>
	/// Returns to the state's looping clip after the first attack and resets the combo counter and
	/// flag.
	/// </summary>
	protected void BlowAttack1AnimationCompleted (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		if (_characterState == CharacterState.Wait) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_wait")) {
				_thisTk2dSpriteAnimator.Play ("basic_wait");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;			
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		} else if (_characterState == CharacterState.Run) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
				_thisTk2dSpriteAnimator.Play ("basic_run");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;			
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		} else if (_characterState == CharacterState.Jump || _characterState == CharacterState.Down) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_jumping")) {
				_thisTk2dSpriteAnimator.Play ("basic_jumping");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;			
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		}
        
		_blowAttackCount = 0;
		_isBlowAttackAction = false;
	}
	
	/// <summary>
	/// The frame number is ignored, so every event fired in the clip that uses this handler runs
	/// one hit check with BlowAttackDamage.
	/// </summary>
	protected void BlowAttack1AnimationEventTriggered (tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNum)
	{
		CheckBlowAttackedObject (BlowAttackDamage);
	}
}
