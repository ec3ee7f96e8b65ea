/*
 * Drives a popup that shows the selected stage's current mission, its progress and its reward,
 * then acts on the player's OK press. InitMissionResultContainer caches the TweenScale and hides
 * everything. SetMissionResultContainer fills the labels and records an encoded attain state of
 * GOODJOB, CUMULATIVE or FAILURE, and a Pop method then shows or hides the panel. When the opening
 * tween ends, MissionResultContainerTweenScaleDone reveals the stamp or enables the OK button
 * according to that state. The OK handler grants the reward and draws a new mission, retries a
 * failed one, or does nothing, then closes the panel and notifies the one held handler.
 */
using UnityEngine;

public class MissionResultContainer : MonoBehaviour 
{
	[HideInInspector] public delegate void  MissionResultContainerDelegate(MissionResultContainer missionResultContainer, int state);
	
	private MissionResultContainerDelegate _missionResultContainerDelegate;

	public event MissionResultContainerDelegate MissionResultContainerEvent
	{
		// Each add discards the current handler before adding value, so only the most recent
		// subscriber is called; subscribing twice leaves only the second.
		add {
			_missionResultContainerDelegate = null;
			
			if (_missionResultContainerDelegate == null) {
				_missionResultContainerDelegate += value;
			}
		}
		remove {
			_missionResultContainerDelegate -= value;
		}
	}

	#region Vars

	private TweenScale _missionResultContainerTweenScale;
	/// <summary>
	/// Tells the tween-finished callback which transition ran: Constant.OPEN_POPUP while opening, 2
	/// while closing with animation, and Constant.NOANIMATION otherwise.
	/// </summary>
	private int _popUpState;
	
	public UILabel _missionResultContainerStageInfoTitleLabel;
	
	public UIButton _missionResultContainerOkButtonSprite;

	public UILabel _missionResultContainerOkButtonLabel;
	
	public UILabel _missionInfoTextLabel;
	
	public UISprite _missionInfoResultRewardIconSprite;
	
	public UILabel _missionInfoResultRewardTextLabel;

	public UISprite _missionInfoResultDisplaySignSprite;

	public UILabel _missionInfoResultTextLabel;
	
	public UISprite _missionResultStampIconSprite;

	/// <summary>
	/// The attain state is held only as the string returned by LoadingWindows.Encrypt and is read
	/// and written through MissionAttainState.
	/// </summary>
	private string _missionAttainState;

	private int MissionAttainState 
	{ 
		get {
			// Null or empty storage reads as 0 without calling Decrypt.
			if (_missionAttainState == null || _missionAttainState.Equals(string.Empty)) {
				return 0;
			}
			
			string decryptData = LoadingWindows.Decrypt(_missionAttainState, Constant.DefalutAppName);
			// int.Parse throws if the decrypted text is not an integer; the setter stores only
			// Encrypt applied to an int's ToString.
			int result = int.Parse(decryptData);
			
			return result; 
		}
		
		set {
			string encryptData = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			
			_missionAttainState = encryptData;
		}
	}

	#endregion

	#region Process Functions
	
	/// <summary>
	/// Must run before any Pop method, because it caches the TweenScale they use; with none found,
	/// they skip their tween work. It leaves the OK button disabled, the stamp and the whole panel
	/// hidden, and the attain state at 0.
	/// </summary>
	public void InitMissionResultContainer() 
	{
		this._missionResultContainerTweenScale = this.GetComponent<TweenScale>();
		
		this._missionResultContainerOkButtonSprite.isEnabled = false;
		
		NGUITools.SetActive(this._missionResultStampIconSprite.gameObject, false);
		
		NGUITools.SetActive(this.gameObject, false);
		
		this._popUpState = Constant.NOANIMATION;
		
		this.MissionAttainState = 0;
	}

	public void SetMissionResultContainer() 
	{
		// Without both managers nothing is updated, so the labels and the attain state keep their
		// previous values.
		if (Managers.UserData != null && Managers.GameBalanceData != null) {
			this._popUpState = Constant.NOANIMATION;
			
			int stageLevel = Managers.UserData.SelectStageLevel;
			
			this._missionResultContainerStageInfoTitleLabel.text = "Stage " + stageLevel.ToString();
			
			UserDataManager.StageMissionData stageMissionData = Managers.UserData.GetStageMissionData(stageLevel);
		
			// For a stage with no mission record (IndexNumber equals NoData), the labels and the
			// attain state are left as they were.
			if (stageMissionData.IndexNumber != Constant.NoData) {
				this._missionInfoTextLabel.text = Managers.GameBalanceData.GetMissionMessage(stageMissionData.IndexNumber, Managers.UserData.LanguageCode);
				// Other compensation types leave the icon's previous sprite in place.
				if (stageMissionData.CompensationType == Constant.SOFTCURRENCY) {
					this._missionInfoResultRewardIconSprite.spriteName = "Img_GameMoney1";
				} else if (stageMissionData.CompensationType == Constant.HARDCURRENCY) {
					this._missionInfoResultRewardIconSprite.spriteName = "Img_GameCoin1";
				}
				
				// The "#,#" format groups digits, so 1500 shows as 1,500 where the culture uses
				// commas, but it renders 0 as an empty string; zero and negative amounts therefore
				// fall back to plain ToString.
				if (stageMissionData.CompensationNumber > 0) {
					this._missionInfoResultRewardTextLabel.text = stageMissionData.CompensationNumber.ToString("#,#");
				} else {
					this._missionInfoResultRewardTextLabel.text = stageMissionData.CompensationNumber.ToString();
				}
				
				this._missionInfoResultTextLabel.text = stageMissionData.CumulativeNumber.ToString() + "/" + stageMissionData.MissionCondition.ToString();
				
				// Both sides are cast to float before dividing, so 3 of 10 gives a fillAmount of
				// 0.3 instead of the integer result 0.
				float amtPercentDisplay = (float)stageMissionData.CumulativeNumber / (float)stageMissionData.MissionCondition;
				
				this._missionInfoResultDisplaySignSprite.fillAmount = amtPercentDisplay;
				
				// IsAttain is checked before IsCumulative. Only the GOODJOB and FAILURE branches
				// set a stamp sprite, which matches the later reveal: it shows the stamp for those
				// two states and enables the button directly for CUMULATIVE.
				if (stageMissionData.IsAttain) {
					this.MissionAttainState = Constant.GOODJOB;
					this._missionResultStampIconSprite.spriteName = "Img_CompleteStamp";
					this._missionResultContainerOkButtonLabel.text = Constant.ButtonTitleRewardString(Managers.UserData.LanguageCode);
				} else if (stageMissionData.IsCumulative) {
					this.MissionAttainState = Constant.CUMULATIVE;
					this._missionResultContainerOkButtonLabel.text = Constant.ButtonTitleOkString(Managers.UserData.LanguageCode);
				} else {
					this.MissionAttainState = Constant.FAILURE;
					this._missionResultStampIconSprite.spriteName = "Img_FailureStamp";
					this._missionResultContainerOkButtonLabel.text = Constant.ButtonTitleOkString(Managers.UserData.LanguageCode);
				}
			}
		}
	}
	
	public void PopUpAnimation() 
	{
		// The panel is activated before the null check, so without a cached TweenScale it still
		// appears at once, but _popUpState and the button are left untouched.
		NGUITools.SetActive(this.gameObject, true);

		if (this._missionResultContainerTweenScale != null) {
			this._popUpState = Constant.OPEN_POPUP;
			
			// The button stays disabled while the panel scales in until a tween-finished callback
			// enables it.
			this._missionResultContainerOkButtonSprite.isEnabled = false;
			
			this._missionResultContainerTweenScale.duration = 0.35f;
			
			this._missionResultContainerTweenScale.Play(true);

			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
			}
		}
	}
	
	public void PopDownAnimation() 
	{
		if (this._missionResultContainerTweenScale != null) {
			// 2 is the marker that MissionResultContainerTweenScaleDone compares against to
			// deactivate the panel once the reverse tween ends.
			this._popUpState = 2;
			
			this._missionResultContainerOkButtonSprite.isEnabled = false;
			
			this._missionResultContainerTweenScale.duration = 0.35f;
			
			this._missionResultContainerTweenScale.Play(false);
			
			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
			}
		}
	}
	
	/// <summary>
	/// Handles the end of either tween direction by checking _popUpState, and does nothing under
	/// NOANIMATION. For GOODJOB and FAILURE it only shows the stamp and leaves the button disabled
	/// until MissionResultStampIconSpriteTweenScaleDone runs.
	/// </summary>
	public void MissionResultContainerTweenScaleDone() 
	{
		if (this._popUpState == Constant.OPEN_POPUP) {
			if (this.MissionAttainState == Constant.GOODJOB) {
				NGUITools.SetActive(this._missionResultStampIconSprite.gameObject, true);
			} else if (this.MissionAttainState == Constant.FAILURE) {
				NGUITools.SetActive(this._missionResultStampIconSprite.gameObject, true);
			} else if (this.MissionAttainState == Constant.CUMULATIVE) {
				this._missionResultContainerOkButtonSprite.isEnabled = true;
			}
		} else if (this._popUpState == 2) {
			NGUITools.SetActive(this.gameObject, false);
		}
	}
	
	/// <summary>
	/// In the animated open path this is the only place that enables the OK button for GOODJOB and
	/// FAILURE.
	/// </summary>
	public void MissionResultStampIconSpriteTweenScaleDone() 
	{
		this._missionResultContainerOkButtonSprite.isEnabled = true;

		if (Managers.Audio != null) {
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1, false);
		}
	}

	/// <summary>
	/// A zero-duration tween plays forward at once, and NOANIMATION makes any finishing callback a
	/// no-op. The button is therefore enabled here directly, while the stamp stays hidden until a
	/// SetPause...Widget method runs.
	/// </summary>
	public void PopUpNoAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);
		
		if (this._missionResultContainerTweenScale != null) {
			this._popUpState = Constant.NOANIMATION;
			
			this._missionResultContainerOkButtonSprite.isEnabled = true;
			
			this._missionResultContainerTweenScale.duration = 0.0f;
			
			this._missionResultContainerTweenScale.Play(true);
		}
	}
	
	public void PopDownNoAnimation()
	{	
		// The panel is deactivated after this block whether or not a TweenScale was cached.
		if (this._missionResultContainerTweenScale != null) {
			this._popUpState = Constant.NOANIMATION;
			
			this._missionResultContainerOkButtonSprite.isEnabled = false;
			
			this._missionResultContainerTweenScale.duration = 0.0f;
			
			this._missionResultContainerTweenScale.Play(false);
		}
		
		NGUITools.SetActive(this.gameObject, false);
	}

	/// <summary>
	/// Performs the same reveal as the OPEN_POPUP branch of MissionResultContainerTweenScaleDone,
	/// but is gated on the panel being active instead of on _popUpState, so it also applies after
	/// PopUpNoAnimation.
	/// </summary>
	public void SetPauseGameResultSuccessUIMissionResultContainerWidget()
	{
		if (this.gameObject.activeSelf) {
			if (this.MissionAttainState == Constant.GOODJOB) {
				NGUITools.SetActive(this._missionResultStampIconSprite.gameObject, true);
			} else if (this.MissionAttainState == Constant.FAILURE) {
				NGUITools.SetActive(this._missionResultStampIconSprite.gameObject, true);
			} else if (this.MissionAttainState == Constant.CUMULATIVE) {
				this._missionResultContainerOkButtonSprite.isEnabled = true;
			}
		}
	}
	
	/// <summary>
	/// Same logic as the success variant: the reveal depends on the attain state alone.
	/// </summary>
	public void SetPauseGameResultFailureUIMissionResultContainerWidget()
	{
		if (this.gameObject.activeSelf) {
			if (this.MissionAttainState == Constant.GOODJOB) {
				NGUITools.SetActive(this._missionResultStampIconSprite.gameObject, true);
			} else if (this.MissionAttainState == Constant.FAILURE) {
				NGUITools.SetActive(this._missionResultStampIconSprite.gameObject, true);
			} else if (this.MissionAttainState == Constant.CUMULATIVE) {
				this._missionResultContainerOkButtonSprite.isEnabled = true;
			}
		}
	}
	
	public void OnClickMissionResultContainerOkButton() 
	{
		if (Managers.UserData != null && Managers.GameBalanceData != null) {
			int stageLevel = Managers.UserData.SelectStageLevel;
			
			// Branches on the state recorded by SetMissionResultContainer, not on freshly read
			// mission data.
			if (this.MissionAttainState == Constant.GOODJOB) {
				UserDataManager.StageMissionData stageMissionData = Managers.UserData.GetStageMissionData(stageLevel);
				
				if (stageMissionData.IndexNumber != Constant.NoData) {
					// Compensation types other than soft or hard currency leave gainType at
					// NoData, so no item is granted.
					int gainType = Constant.NoData;
					if (stageMissionData.CompensationType == Constant.SOFTCURRENCY) {
						gainType = Constant.SOFTGAIN;
					} else if (stageMissionData.CompensationType == Constant.HARDCURRENCY) {
						gainType = Constant.HARDGAIN;
					}
					
					if (gainType != Constant.NoData) {
						Managers.UserData.SetGainGameItem(gainType, stageMissionData.CompensationNumber);
					}
				}
				
				GameBalanceDataManager.StageMapData stageMapData = Managers.GameBalanceData.GetStageMapData(stageLevel);
				
				// Random.Range with int bounds excludes the maximum, so a list of 3 yields index
				// 0, 1 or 2. The list needs at least one entry, because Range(0,0) returns 0 and
				// indexing an empty list throws.
				int range = Random.Range(0, stageMapData.StageMissionInfoList.Count);
				int missionDataIndexNumber = stageMapData.StageMissionInfoList[range];
				
				GameBalanceDataManager.MissionInfoData missionInfoData = Managers.GameBalanceData.GetMissionInfoData(missionDataIndexNumber);
				
				// Replaces the stage's mission with the newly drawn one, copying its definition
				// from missionInfoData.
				Managers.UserData.SetStageMissionDataList(stageLevel,
				                                          missionInfoData.IndexNumber,
				                                          missionInfoData.IsCumulative,
				                                          missionInfoData.MissionType,
				                                          missionInfoData.MissionCondition,
				                                          missionInfoData.CompensationType,
				                                          missionInfoData.CompensationNumber,
				                                          Constant.NoData,
				                                          false);
				
			} else if (this.MissionAttainState == Constant.FAILURE) {
				Managers.UserData.RetryStageMissionData(stageLevel);
			} else if (this.MissionAttainState == Constant.CUMULATIVE) {
			}
		}

		// Runs even when the managers are missing, and before the handler is invoked, so the
		// handler sees the panel already hidden.
		this.PopDownNoAnimation();
		
		if (_missionResultContainerDelegate != null) {
			_missionResultContainerDelegate(this, Constant.COMPPAUSEGAMERESULTMISSIONRESULTCONATINEROKBUTTONSPRITE);
		}
	}

	#endregion
}
