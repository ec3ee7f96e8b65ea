/*
 * Resolves a blow attack by casting horizontal rays from the character's front edge in the
 * direction it faces. Each recognised object a ray passes through gets crash and damage calls, a
 * pooled hit effect and a crush sound. Up to three rays are tried in a fixed order: middle height
 * first, then upper, then lower. Each later ray is cast only when the earlier ones hit nothing.
 * All rays read the same shared state: the sprite flip flag, the transform position, SpriteCenter,
 * SpriteSize, BlowAttackRange and CharacterDirection. Each hit is sorted by collider tag, and the
 * tag decides which component is fetched and which calls it receives.
 */
using UnityEngine;

public partial class ShamanCommonCharacter : MonoBehaviour
{
	/// <summary>
	/// The damage amount goes unchanged to every DamageToObject call. Ray length is SpriteSize.x *
	/// BlowAttackRange, so with a sprite 2 units wide and a range of 1.5, each ray reaches 3 units
	/// beyond its origin.
	/// </summary>
	protected void CheckBlowAttackedObject(float blowAttackDamage)
	{
		// Shared by all three ray passes, it decides whether the upper and lower rays are cast at
		// all. Any enemy tag sets it, even when the expected component is missing. A broken object
		// or useful object sets it only when that object actually took damage.
		bool hasHit = false;
		RaycastHit[] hits;
		// FlipX means the character faces left: the origin sits half a sprite width left of the
		// position, with SpriteCenter.x added, and the ray points along -X. Otherwise the origin
		// sits half a width right, with SpriteCenter.x subtracted, and the ray points along +X.
		if (_thisSprite.FlipX)
		{
			// The y offsets of 0.5, 0.1 and 0.8 times SpriteSize.y below position.y +
			// SpriteCenter.y give the middle, upper and lower rays. All three are drawn as debug
			// lines here, but only the middle one is cast at this point.
			Debug.DrawRay(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right * (SpriteSize.x * BlowAttackRange), Color.magenta);
			// This is the middle ray. With position.y 0, SpriteCenter.y 1 and SpriteSize.y 2, its
			// origin height is 0 - 1 + 1 = 0.
			hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right, SpriteSize.x * BlowAttackRange);
			Debug.DrawRay(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.1f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right * (SpriteSize.x * BlowAttackRange), Color.magenta);
			Debug.DrawRay(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.8f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right * (SpriteSize.x * BlowAttackRange), Color.magenta);
		}
		else
		{
			// Mirror of the left-facing branch for an unflipped sprite: the same three heights are
			// drawn, and only the middle ray is cast.
			Debug.DrawRay(new Vector3(_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), Vector3.right * (SpriteSize.x * BlowAttackRange), Color.magenta);
			hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), Vector3.right, SpriteSize.x * BlowAttackRange);
			Debug.DrawRay(new Vector3(_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.1f + SpriteCenter.y, _thisTransform.position.z), Vector3.right * (SpriteSize.x * BlowAttackRange), Color.magenta);
			Debug.DrawRay(new Vector3(_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.8f + SpriteCenter.y, _thisTransform.position.z), Vector3.right * (SpriteSize.x * BlowAttackRange), Color.magenta);
		}
		// RaycastAll returns every collider along the ray, in no guaranteed order, so several
		// objects lined up in front of the character can all be struck by one blow.
		for (int i = 0; i < hits.Length; i++)
		{
			RaycastHit hit = hits[i];
			Collider collider = hit.collider;
			// Moving enemies take a crash call whose code depends on facing: 21 when facing right,
			// 11 when facing left. If CharacterDirection is neither, no crash call is made, but
			// damage still applies.
			if (collider.CompareTag("ENEMY_MOVE"))
			{
				// A collider carrying the tag but not this component gets no crash, damage, effect
				// or sound, yet still counts as a hit below.
				StagePatternObjectEnemyMove enemyMove = collider.GetComponent<StagePatternObjectEnemyMove>();
				if (enemyMove != null)
				{
					if (CharacterDirection == CharacterDirectionType.Right)
					{
						enemyMove.CrashPatternObject(21);
					}
					else if (CharacterDirection == CharacterDirectionType.Left)
					{
						enemyMove.CrashPatternObject(11);
					}
					// Damage is applied after the crash call, the same order used in every enemy
					// branch.
					enemyMove.DamageToObject(blowAttackDamage);
					// The pooled hit effect is spawned by name on every landed hit in all passes.
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					// The effect is moved to the hit point's x and y but keeps its own z, so its
					// depth is unchanged before it starts.
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					// The crush sound is skipped without error when no audio manager exists.
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				// Marks the swing as landed even when the component was missing, which suppresses
				// the upper and lower rays. The continue stops the later tag checks for this
				// collider.
				hasHit = true;
				continue;
			}
			// Bounding enemies take crash code 0 regardless of the character's facing.
			if (collider.CompareTag("ENEMY_BOUND"))
			{
				StagePatternObjectEnemyBound enemyBound = collider.GetComponent<StagePatternObjectEnemyBound>();
				if (enemyBound != null)
				{
					// Crash before damage, as in the moving-enemy branch.
					enemyBound.CrashPatternObject(0);
					enemyBound.DamageToObject(blowAttackDamage);
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			// Elevator enemies follow the same facing-independent rule as bounding enemies: crash
			// code 0, then damage.
			if (collider.CompareTag("ENEMY_ELEVATOR"))
			{
				StagePatternObjectEnemyElevator enemyElevator = collider.GetComponent<StagePatternObjectEnemyElevator>();
				if (enemyElevator != null)
				{
					enemyElevator.CrashPatternObject(0);
					enemyElevator.DamageToObject(blowAttackDamage);
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			// Throwing enemies use the same facing-dependent 21/11 crash codes as moving enemies.
			if (collider.CompareTag("ENEMY_THROW"))
			{
				StagePatternObjectEnemyThrow enemyThrow = collider.GetComponent<StagePatternObjectEnemyThrow>();
				if (enemyThrow != null)
				{
					if (CharacterDirection == CharacterDirectionType.Right)
					{
						enemyThrow.CrashPatternObject(21);
					}
					else if (CharacterDirection == CharacterDirectionType.Left)
					{
						enemyThrow.CrashPatternObject(11);
					}
					enemyThrow.DamageToObject(blowAttackDamage);
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			// A boss takes the crash call and damage only when its EnemyDirection matches the
			// character's direction. For example, a character facing right hurts a boss whose
			// EnemyDirection is Right. On a mismatch, nothing is damaged.
			if (collider.CompareTag("ENEMY_BOSS"))
			{
				StagePatternObjectEnemyBoss enemyBoss = collider.GetComponent<StagePatternObjectEnemyBoss>();
				if (enemyBoss != null)
				{
					if (CharacterDirection == CharacterDirectionType.Right)
					{
						if (enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right)
						{
							enemyBoss.CrashPatternObject(21);
							enemyBoss.DamageToObject(blowAttackDamage);
						}
					}
					else if (CharacterDirection == CharacterDirectionType.Left)
					{
						if (enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left)
						{
							enemyBoss.CrashPatternObject(11);
							enemyBoss.DamageToObject(blowAttackDamage);
						}
					}
					// The effect and sound play for any boss hit, including one that took no
					// damage because the directions differed.
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				// Counts as a hit whether or not the boss was damaged, so a boss hit that deals no
				// damage also stops the fallback rays.
				hasHit = true;
				continue;
			}
			// Breakable objects that are already broken are ignored and, unlike enemies, do not
			// mark the swing as landed.
			if (collider.CompareTag("BROKEN_OBJECT"))
			{
				StagePatternObjectBrokenTrap brokenTrap = collider.GetComponent<StagePatternObjectBrokenTrap>();
				if (brokenTrap != null && !brokenTrap.IsBroken)
				{
					// Only the DropEntranceCave trap type reacts; other trap types leave the
					// switch without damage or hasHit.
					switch (brokenTrap._brokenTrapType)
					{
					case StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave:
					{
						// This trap is damaged without a crash call, unlike the enemies.
						StagePatternObjectBrokenTrapDropEntranceCave dropEntranceCave = brokenTrap as StagePatternObjectBrokenTrapDropEntranceCave;
						dropEntranceCave.DamageToObject(blowAttackDamage);
						GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
						EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
						effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
						effect.StartAction();
						if (Managers.Audio != null)
						{
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
						}
						hasHit = true;
						break;
					}
					}
				}
				// Reached whether or not the trap reacted, so a broken-object collider is never
				// checked against the useful-object tag.
				continue;
			}
			// Colliders with no recognised tag are skipped without effect.
			if (!collider.CompareTag("USEFUL_OBJECT"))
			{
				continue;
			}
			StagePatternObjectUseful useful = collider.GetComponent<StagePatternObjectUseful>();
			if (useful == null)
			{
				continue;
			}
			// Only the Tamago type reacts. It gets crash code 0 and damage, like a bounding enemy.
			// Other useful types leave the switch without setting hasHit.
			switch (useful._usefulObjectType)
			{
			case StagePatternObjectUseful.UsefulObjectType.Tamago:
			{
				StagePatternObjectUsefulTamago tamago = useful as StagePatternObjectUsefulTamago;
				tamago.CrashPatternObject(0);
				tamago.DamageToObject(blowAttackDamage);
				GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
				EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
				effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
				effect.StartAction();
				if (Managers.Audio != null)
				{
					Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
				}
				hasHit = true;
				break;
			}
			}
		}
		// Fallback pass: the upper ray, at 0.1 of the sprite height, is cast only when the middle
		// ray landed on nothing. It reuses the hits array and applies the same tag rules.
		if (!hasHit)
		{
			if (_thisSprite.FlipX)
			{
				hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.1f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right, SpriteSize.x * BlowAttackRange);
			}
			else
			{
				hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.1f + SpriteCenter.y, _thisTransform.position.z), Vector3.right, SpriteSize.x * BlowAttackRange);
			}
			// Same dispatch as the middle pass; any hit here also prevents the lower ray.
			for (int j = 0; j < hits.Length; j++)
			{
				RaycastHit hit = hits[j];
				Collider collider = hit.collider;
				// Moving enemies again use 21 for right-facing and 11 for left-facing crashes.
				if (collider.CompareTag("ENEMY_MOVE"))
				{
					StagePatternObjectEnemyMove enemyMove = collider.GetComponent<StagePatternObjectEnemyMove>();
					if (enemyMove != null)
					{
						if (CharacterDirection == CharacterDirectionType.Right)
						{
							enemyMove.CrashPatternObject(21);
						}
						else if (CharacterDirection == CharacterDirectionType.Left)
						{
							enemyMove.CrashPatternObject(11);
						}
						enemyMove.DamageToObject(blowAttackDamage);
						GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
						EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
						effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
						effect.StartAction();
						if (Managers.Audio != null)
						{
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
						}
					}
					hasHit = true;
					continue;
				}
				// Bounding enemies take crash code 0 here too.
				if (collider.CompareTag("ENEMY_BOUND"))
				{
					StagePatternObjectEnemyBound enemyBound = collider.GetComponent<StagePatternObjectEnemyBound>();
					if (enemyBound != null)
					{
						enemyBound.CrashPatternObject(0);
						enemyBound.DamageToObject(blowAttackDamage);
						GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
						EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
						effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
						effect.StartAction();
						if (Managers.Audio != null)
						{
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
						}
					}
					hasHit = true;
					continue;
				}
				if (collider.CompareTag("ENEMY_ELEVATOR"))
				{
					StagePatternObjectEnemyElevator enemyElevator = collider.GetComponent<StagePatternObjectEnemyElevator>();
					if (enemyElevator != null)
					{
						enemyElevator.CrashPatternObject(0);
						enemyElevator.DamageToObject(blowAttackDamage);
						GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
						EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
						effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
						effect.StartAction();
						if (Managers.Audio != null)
						{
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
						}
					}
					hasHit = true;
					continue;
				}
				// Throwing enemies use the facing-dependent codes, as in the middle pass.
				if (collider.CompareTag("ENEMY_THROW"))
				{
					StagePatternObjectEnemyThrow enemyThrow = collider.GetComponent<StagePatternObjectEnemyThrow>();
					if (enemyThrow != null)
					{
						if (CharacterDirection == CharacterDirectionType.Right)
						{
							enemyThrow.CrashPatternObject(21);
						}
						else if (CharacterDirection == CharacterDirectionType.Left)
						{
							enemyThrow.CrashPatternObject(11);
						}
						enemyThrow.DamageToObject(blowAttackDamage);
						GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
						EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
						effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
						effect.StartAction();
						if (Managers.Audio != null)
						{
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
						}
					}
					hasHit = true;
					continue;
				}
				// The boss direction match still gates the crash and damage; the effect and sound
				// play either way.
				if (collider.CompareTag("ENEMY_BOSS"))
				{
					StagePatternObjectEnemyBoss enemyBoss = collider.GetComponent<StagePatternObjectEnemyBoss>();
					if (enemyBoss != null)
					{
						if (CharacterDirection == CharacterDirectionType.Right)
						{
							if (enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right)
							{
								enemyBoss.CrashPatternObject(21);
								enemyBoss.DamageToObject(blowAttackDamage);
							}
						}
						else if (CharacterDirection == CharacterDirectionType.Left)
						{
							if (enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left)
							{
								enemyBoss.CrashPatternObject(11);
								enemyBoss.DamageToObject(blowAttackDamage);
							}
						}
						GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
						EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
						effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
						effect.StartAction();
						if (Managers.Audio != null)
						{
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
						}
					}
					hasHit = true;
					continue;
				}
				// Already-broken traps and types other than DropEntranceCave leave hasHit
				// unchanged, so the lower ray can still be tried.
				if (collider.CompareTag("BROKEN_OBJECT"))
				{
					StagePatternObjectBrokenTrap brokenTrap = collider.GetComponent<StagePatternObjectBrokenTrap>();
					if (brokenTrap != null && !brokenTrap.IsBroken)
					{
						switch (brokenTrap._brokenTrapType)
						{
						case StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave:
						{
							StagePatternObjectBrokenTrapDropEntranceCave dropEntranceCave = brokenTrap as StagePatternObjectBrokenTrapDropEntranceCave;
							dropEntranceCave.DamageToObject(blowAttackDamage);
							GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
							EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
							effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
							effect.StartAction();
							if (Managers.Audio != null)
							{
								Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
							}
							hasHit = true;
							break;
						}
						}
					}
					continue;
				}
				// Here the Tamago check is an explicit guard instead of a switch, with the same
				// outcome: other useful types and missing components are skipped.
				if (!collider.CompareTag("USEFUL_OBJECT"))
				{
					continue;
				}
				StagePatternObjectUseful useful = collider.GetComponent<StagePatternObjectUseful>();
				if (useful == null || useful._usefulObjectType != StagePatternObjectUseful.UsefulObjectType.Tamago)
				{
					continue;
				}
				// Tamago handling matches the middle pass: crash code 0, damage, effect, sound and
				// hasHit.
				StagePatternObjectUsefulTamago tamago = useful as StagePatternObjectUsefulTamago;
				tamago.CrashPatternObject(0);
				tamago.DamageToObject(blowAttackDamage);
				GameObject tamagoEffectObject = PoolManager.Spawn("EffectObjectDamagedType1");
				EffectObjectDamagedType tamagoEffect = tamagoEffectObject.GetComponent<EffectObjectDamagedType>();
				tamagoEffect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, tamagoEffect.ThisTransform.position.z));
				tamagoEffect.StartAction();
				if (Managers.Audio != null)
				{
					Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
				}
				hasHit = true;
			}
		}
		// Stop after the upper pass if either earlier pass landed a hit; otherwise try the lowest
		// of the three rays.
		if (hasHit)
		{
			return;
		}
		// A separate array holds the last fallback ray, at 0.8 of the sprite height below the
		// centre reference.
		RaycastHit[] lowerHits;
		if (_thisSprite.FlipX)
		{
			// Left-facing origin uses the same x rule as the earlier passes, so all three rays
			// start on one vertical line.
			lowerHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.8f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right, SpriteSize.x * BlowAttackRange);
		}
		else
		{
			lowerHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, _thisTransform.position.y - SpriteSize.y * 0.8f + SpriteCenter.y, _thisTransform.position.z), Vector3.right, SpriteSize.x * BlowAttackRange);
		}
		// Same tag rules as the other passes. hasHit is still updated here, but nothing reads it
		// after this loop.
		for (int k = 0; k < lowerHits.Length; k++)
		{
			RaycastHit hit = lowerHits[k];
			Collider collider = hit.collider;
			// Moving enemies keep the 21/11 facing codes on this ray as well.
			if (collider.CompareTag("ENEMY_MOVE"))
			{
				StagePatternObjectEnemyMove enemyMove = collider.GetComponent<StagePatternObjectEnemyMove>();
				if (enemyMove != null)
				{
					if (CharacterDirection == CharacterDirectionType.Right)
					{
						enemyMove.CrashPatternObject(21);
					}
					else if (CharacterDirection == CharacterDirectionType.Left)
					{
						enemyMove.CrashPatternObject(11);
					}
					enemyMove.DamageToObject(blowAttackDamage);
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			if (collider.CompareTag("ENEMY_BOUND"))
			{
				StagePatternObjectEnemyBound enemyBound = collider.GetComponent<StagePatternObjectEnemyBound>();
				if (enemyBound != null)
				{
					enemyBound.CrashPatternObject(0);
					enemyBound.DamageToObject(blowAttackDamage);
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			if (collider.CompareTag("ENEMY_ELEVATOR"))
			{
				StagePatternObjectEnemyElevator enemyElevator = collider.GetComponent<StagePatternObjectEnemyElevator>();
				if (enemyElevator != null)
				{
					enemyElevator.CrashPatternObject(0);
					enemyElevator.DamageToObject(blowAttackDamage);
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			if (collider.CompareTag("ENEMY_THROW"))
			{
				StagePatternObjectEnemyThrow enemyThrow = collider.GetComponent<StagePatternObjectEnemyThrow>();
				if (enemyThrow != null)
				{
					if (CharacterDirection == CharacterDirectionType.Right)
					{
						enemyThrow.CrashPatternObject(21);
					}
					else if (CharacterDirection == CharacterDirectionType.Left)
					{
						enemyThrow.CrashPatternObject(11);
					}
					enemyThrow.DamageToObject(blowAttackDamage);
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			// The boss direction match still decides whether damage is dealt on the lowest ray.
			if (collider.CompareTag("ENEMY_BOSS"))
			{
				StagePatternObjectEnemyBoss enemyBoss = collider.GetComponent<StagePatternObjectEnemyBoss>();
				if (enemyBoss != null)
				{
					if (CharacterDirection == CharacterDirectionType.Right)
					{
						if (enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right)
						{
							enemyBoss.CrashPatternObject(21);
							enemyBoss.DamageToObject(blowAttackDamage);
						}
					}
					else if (CharacterDirection == CharacterDirectionType.Left)
					{
						if (enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left)
						{
							enemyBoss.CrashPatternObject(11);
							enemyBoss.DamageToObject(blowAttackDamage);
						}
					}
					GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
					EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
					effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
					effect.StartAction();
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
					}
				}
				hasHit = true;
				continue;
			}
			// Only unbroken DropEntranceCave traps react here, damaged without a crash call.
			if (collider.CompareTag("BROKEN_OBJECT"))
			{
				StagePatternObjectBrokenTrap brokenTrap = collider.GetComponent<StagePatternObjectBrokenTrap>();
				if (brokenTrap != null && !brokenTrap.IsBroken)
				{
					switch (brokenTrap._brokenTrapType)
					{
					case StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave:
					{
						StagePatternObjectBrokenTrapDropEntranceCave dropEntranceCave = brokenTrap as StagePatternObjectBrokenTrapDropEntranceCave;
						dropEntranceCave.DamageToObject(blowAttackDamage);
						GameObject effectObject = PoolManager.Spawn("EffectObjectDamagedType1");
						EffectObjectDamagedType effect = effectObject.GetComponent<EffectObjectDamagedType>();
						effect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, effect.ThisTransform.position.z));
						effect.StartAction();
						if (Managers.Audio != null)
						{
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
						}
						hasHit = true;
						break;
					}
					}
				}
				continue;
			}
			// Untagged or unrecognised colliders on the lowest ray are ignored.
			if (!collider.CompareTag("USEFUL_OBJECT"))
			{
				continue;
			}
			StagePatternObjectUseful useful = collider.GetComponent<StagePatternObjectUseful>();
			if (useful == null || useful._usefulObjectType != StagePatternObjectUseful.UsefulObjectType.Tamago)
			{
				continue;
			}
			// The guard above has already confirmed the Tamago type before this cast.
			StagePatternObjectUsefulTamago tamago = useful as StagePatternObjectUsefulTamago;
			tamago.CrashPatternObject(0);
			tamago.DamageToObject(blowAttackDamage);
			GameObject tamagoEffectObject = PoolManager.Spawn("EffectObjectDamagedType1");
			EffectObjectDamagedType tamagoEffect = tamagoEffectObject.GetComponent<EffectObjectDamagedType>();
			tamagoEffect.ResetEffectObject(new Vector3(hit.point.x, hit.point.y, tamagoEffect.ThisTransform.position.z));
			tamagoEffect.StartAction();
			if (Managers.Audio != null)
			{
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1);
			}
			// Kept for symmetry with the other passes; the method returns after this loop either
			// way.
			hasHit = true;
		}
	}
}
