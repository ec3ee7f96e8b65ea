/*
 * Extends a sign object with an entrance linked to a second position and with stage map settings
 * read from game balance data. Each Set…CharacterPosition method pins its own end to this object's
 * x and the character's y and z. It then looks up the entry for the current stage level and
 * _entranceID, places the other end and copies six map and direction values. Those values are held
 * as strings passed through LoadingWindows.Encrypt and read back with Decrypt and int.Parse.
 */
using System;
using UnityEngine;

public class StagePatternObjectSignsObjectEntrance : StagePatternObjectSignsObject
{
	/// <summary>
	/// Must be a decimal integer string: both placement methods pass it to int.Parse, which throws
	/// otherwise.
	/// </summary>
	public string _entranceID;

	protected Vector3 _entrancePosition;

	protected Vector3 _exitPosition;

	/// <summary>
	/// Encrypted text form of StageMapType; the five fields below hold the matching properties the
	/// same way.
	/// </summary>
	private string _stageMapType;

	private string _stageMapIndex;

	private string _stageMapEntranceAppearMotionType;

	private string _stageMapExitAppearMotionType;

	private string _comeOutEntranceCharacterDirection;

	private string _comeOutExitCharacterDirection;

	public Vector3 EntrancePosition
	{
		get
		{
			return this._entrancePosition;
		}
	}

	public Vector3 ExitPosition
	{
		get
		{
			return this._exitPosition;
		}
	}

	public int StageMapType
	{
		get
		{
			// Unset reads as 0; otherwise the text is decrypted with the setter's key and parsed,
			// so it must decrypt to an integer.
			if (this._stageMapType == null || this._stageMapType.Equals(string.Empty))
			{
				return 0;
			}
			string value = LoadingWindows.Decrypt(this._stageMapType, Constant.DefalutAppName);
			return int.Parse(value);
		}
		set
		{
			// Stores the value's decimal text after encryption rather than the number.
			string value2 = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			this._stageMapType = value2;
		}
	}

	/// <summary>
	/// Same storage scheme as StageMapType, as are the four properties after it.
	/// </summary>
	public int StageMapIndex
	{
		get
		{
			if (this._stageMapIndex == null || this._stageMapIndex.Equals(string.Empty))
			{
				return 0;
			}
			string value = LoadingWindows.Decrypt(this._stageMapIndex, Constant.DefalutAppName);
			return int.Parse(value);
		}
		set
		{
			string value2 = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			this._stageMapIndex = value2;
		}
	}

	public int StageMapEntranceAppearMotionType
	{
		get
		{
			if (this._stageMapEntranceAppearMotionType == null || this._stageMapEntranceAppearMotionType.Equals(string.Empty))
			{
				return 0;
			}
			string value = LoadingWindows.Decrypt(this._stageMapEntranceAppearMotionType, Constant.DefalutAppName);
			return int.Parse(value);
		}
		set
		{
			string value2 = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			this._stageMapEntranceAppearMotionType = value2;
		}
	}

	public int StageMapExitAppearMotionType
	{
		get
		{
			if (this._stageMapExitAppearMotionType == null || this._stageMapExitAppearMotionType.Equals(string.Empty))
			{
				return 0;
			}
			string value = LoadingWindows.Decrypt(this._stageMapExitAppearMotionType, Constant.DefalutAppName);
			return int.Parse(value);
		}
		set
		{
			string value2 = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			this._stageMapExitAppearMotionType = value2;
		}
	}

	public int ComeOutEntranceCharacterDirection
	{
		get
		{
			if (this._comeOutEntranceCharacterDirection == null || this._comeOutEntranceCharacterDirection.Equals(string.Empty))
			{
				return 0;
			}
			string value = LoadingWindows.Decrypt(this._comeOutEntranceCharacterDirection, Constant.DefalutAppName);
			return int.Parse(value);
		}
		set
		{
			string value2 = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			this._comeOutEntranceCharacterDirection = value2;
		}
	}

	public int ComeOutExitCharacterDirection
	{
		get
		{
			if (this._comeOutExitCharacterDirection == null || this._comeOutExitCharacterDirection.Equals(string.Empty))
			{
				return 0;
			}
			string value = LoadingWindows.Decrypt(this._comeOutExitCharacterDirection, Constant.DefalutAppName);
			return int.Parse(value);
		}
		set
		{
			string value2 = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			this._comeOutExitCharacterDirection = value2;
		}
	}

	protected override void Awake()
	{
		base.Awake();
	}

	public override void ResetPatternObject(float settingValue)
	{
		base.ResetPatternObject(settingValue);
	}

	public virtual void SetEntranceCharacterPosition(Vector3 entranceCharacterPosition, float coordinateCorrectionX)
	{
		// Example: this object at x 12 with the character at y 3 gives an entrance of (12, 3,
		// character z).
		this._entrancePosition = new Vector3(this.ThisTransform.position.x, entranceCharacterPosition.y, entranceCharacterPosition.z);
		// Stage level 1 is used when no user data manager exists.
		int selectStageLevel = 1;
		if (Managers.UserData != null)
		{
			selectStageLevel = Managers.UserData.SelectStageLevel;
		}
		// Without balance data only the entrance is set; the exit and map values keep their
		// previous contents.
		if (Managers.GameBalanceData != null)
		{
			GameBalanceDataManager.EntranceInfoData entranceInfoDataInStage = Managers.GameBalanceData.GetEntranceInfoDataInStage(selectStageLevel, int.Parse(this._entranceID));
			if (entranceInfoDataInStage.IsSameEntrancePositoin)
			{
				this._exitPosition = this._entrancePosition;
			}
			else
			{
				// Example: ExitPositionX 30 with correction 5 gives x 35, with y from the data and
				// z from the character.
				this._exitPosition = new Vector3(entranceInfoDataInStage.ExitPositionX + coordinateCorrectionX, entranceInfoDataInStage.ExitPositionY, entranceCharacterPosition.z);
			}
			// Each assignment goes through the encrypting setters above.
			this.StageMapType = entranceInfoDataInStage.StageMapType;
			this.StageMapIndex = entranceInfoDataInStage.StageMapIndex;
			this.StageMapEntranceAppearMotionType = entranceInfoDataInStage.StageMapEntranceAppearMotionType;
			this.StageMapExitAppearMotionType = entranceInfoDataInStage.StageMapExitAppearMotionType;
			this.ComeOutEntranceCharacterDirection = entranceInfoDataInStage.ComeOutEntranceCharacterDirection;
			this.ComeOutExitCharacterDirection = entranceInfoDataInStage.ComeOutExitCharacterDirection;
		}
	}

	/// <summary>
	/// Mirror of SetEntranceCharacterPosition: the exit is pinned to this object, and the entrance
	/// comes from the same ExitPositionX and ExitPositionY data shifted by coordinateCorrectionX.
	/// </summary>
	public virtual void SetExitCharacterPosition(Vector3 entranceCharacterPosition, float coordinateCorrectionX)
	{
		this._exitPosition = new Vector3(this.ThisTransform.position.x, entranceCharacterPosition.y, entranceCharacterPosition.z);
		int selectStageLevel = 1;
		if (Managers.UserData != null)
		{
			selectStageLevel = Managers.UserData.SelectStageLevel;
		}
		if (Managers.GameBalanceData != null)
		{
			GameBalanceDataManager.EntranceInfoData entranceInfoDataInStage = Managers.GameBalanceData.GetEntranceInfoDataInStage(selectStageLevel, int.Parse(this._entranceID));
			if (entranceInfoDataInStage.IsSameEntrancePositoin)
			{
				this._entrancePosition = this._exitPosition;
			}
			else
			{
				this._entrancePosition = new Vector3(entranceInfoDataInStage.ExitPositionX + coordinateCorrectionX, entranceInfoDataInStage.ExitPositionY, entranceCharacterPosition.z);
			}
			this.StageMapType = entranceInfoDataInStage.StageMapType;
			this.StageMapIndex = entranceInfoDataInStage.StageMapIndex;
			this.StageMapEntranceAppearMotionType = entranceInfoDataInStage.StageMapEntranceAppearMotionType;
			this.StageMapExitAppearMotionType = entranceInfoDataInStage.StageMapExitAppearMotionType;
			this.ComeOutEntranceCharacterDirection = entranceInfoDataInStage.ComeOutEntranceCharacterDirection;
			this.ComeOutExitCharacterDirection = entranceInfoDataInStage.ComeOutExitCharacterDirection;
		}
	}
}
