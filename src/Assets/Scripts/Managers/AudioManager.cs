/*
 * Plays background music through one shared AudioSource and sound effects through a growing pool
 * of GameAudioObject clones of a template. Awake fills the pool, and each effect request takes the
 * first object whose CheckGameAudioObjectActive returns false, or clones and registers a new one
 * when none is free. Objects are never removed, so the pool only grows. Volumes come from
 * Managers.UserData when it is set, with fixed factors for some tracks and effects, and fall back
 * to 1.0 otherwise. Both clip arrays are indexed by enum value, so their order must match the enum
 * declarations.
 */
using UnityEngine;
using System.Collections.Generic;

public class AudioManager : MonoBehaviour
{
    /*
        BGM Sound
    */
    public enum BGM_SOUND
    {
        /// <summary>
        /// Each value, cast to int, indexes _bgmClipList, so adding or reordering entries needs the
        /// same change in the assigned clip array.
        /// </summary>
        BGM_Title1,
        BGM_Map1,
        BGM_Map2,
        BGM_Stage1,
        BGM_Cave1,
        BGM_Result1
    }

    /*
        FX Sound
    */
    public enum FX_SOUND
    {
        /// <summary>
        /// Each value indexes _fxClipList and is also passed to GameAudioObject as the clip index
        /// that PlayOnlyOneFXSound later compares against AudioClipIndex.
        /// </summary>
        FX_Alarm1,
        FX_BoneSwing1,
        FX_Bullet1Swing,
        FX_Crush1,
        FX_Damaged1,
        FX_Dead1,
        FX_GainBullet1,
        FX_GainCoin1,
        FX_GainCollection1,
        FX_GainItem1,
        FX_Jump1,
        FX_Quake1,
        FX_PopDown1,
        FX_PopUp1,
        FX_Cliff1,
        FX_Eat1,
        FX_Bless1,
        FX_ButtonClick1,
        FX_BuyItem1,
        FX_Congratulation1,
        FX_GameStart,
        FX_ScoreCount1,
        FX_Doong1,
        FX_Change1,
        FX_Change2,
        FX_SpringJump1,
        FX_BubbleClash1,
        FX_Save1,
        FX_Crush2,
    }

    private Transform _thisTransform;

    /// <summary>
    /// Cloned with Instantiate and cast to Transform. The clone's GetComponent result is used
    /// without a null check, so the template needs a GameAudioObject component.
    /// </summary>
    public Transform _gameAudioObject;
    /// <summary>
    /// The initial pool size only: zero or a negative count creates nothing up front, and the pool
    /// then grows one object per request when nothing is free.
    /// </summary>
    public int _numberOfGameAudioObject;
    private List<GameAudioObject> _gameAudioObjectList;

    public AudioClip[] _bgmClipList;
    public AudioSource _bgmSource;

    public AudioClip[] _fxClipList;

    void Awake()
    {
        _thisTransform = transform;
        _gameAudioObjectList = new List<GameAudioObject>();

        for (int cnt = 0; cnt < _numberOfGameAudioObject; cnt++)
        {
            // Parent, subscribe, initialise, add: the same four-step sequence appears in both play
            // methods, so a change to setup must be made in all three places.
            Transform newGameAudioObject = Instantiate(_gameAudioObject) as Transform;
            newGameAudioObject.parent = _thisTransform;

            GameAudioObject tmpGameAudioObject = newGameAudioObject.GetComponent<GameAudioObject>();
            tmpGameAudioObject.GameAudioObjectEvent += this.GameAudioObjectDelegate;
            tmpGameAudioObject.InitSetGameAudioObject();
            _gameAudioObjectList.Add(tmpGameAudioObject);
        }
    }

    /// <summary>
    /// The body is empty, so events raised by pooled objects have no effect here.
    /// </summary>
    private void GameAudioObjectDelegate(GameAudioObject gameAudioObject, int state)
    {
    }

    public void PlayBGMSound(BGM_SOUND soundType, bool isLoop)
    {
        // Compares clip references. If the requested clip is already assigned, playback is neither
        // restarted nor re-looped (isLoop is ignored) and only the volume is recomputed.
        if (_bgmSource.clip != _bgmClipList[(int)soundType])
        {
            float tmpVolume = 1.0f;

            if (Managers.UserData != null)
            {
                // User volume times a per-track factor. For example, BGMSoundVolume 0.8 with
                // BGM_Map2 gives 0.8 * 0.2 = 0.16. BGM_Title1 and BGM_Result1 keep the unscaled
                // value.
                tmpVolume = Managers.UserData.BGMSoundVolume;

                // BGM Sound
                if (soundType == BGM_SOUND.BGM_Map1)
                {
					tmpVolume *= 0.5f;
                }
                else if (soundType == BGM_SOUND.BGM_Map2)
                {
					tmpVolume *= 0.2f;
                }
                else if (soundType == BGM_SOUND.BGM_Stage1)
                {
					tmpVolume *= 0.6f;
                }
                else if (soundType == BGM_SOUND.BGM_Cave1)
                {
					tmpVolume *= 0.6f;
                }
            }

            _bgmSource.clip = _bgmClipList[(int)soundType];
            _bgmSource.volume = tmpVolume;
            _bgmSource.loop = isLoop;
            _bgmSource.Play();
        }
        else
        {
            // Play is not called on this path, so a paused source that already holds this clip
            // stays paused with only its volume updated.
            float tmpVolume = 1.0f;

            if (Managers.UserData != null)
            {
                tmpVolume = Managers.UserData.BGMSoundVolume;

                // BGM Sound
                if (soundType == BGM_SOUND.BGM_Map1)
                {
					tmpVolume *= 0.5f;
                }
                else if (soundType == BGM_SOUND.BGM_Map2)
                {
					tmpVolume *= 0.2f;
                }
                else if (soundType == BGM_SOUND.BGM_Stage1)
                {
					tmpVolume *= 0.6f;
                }
                else if (soundType == BGM_SOUND.BGM_Cave1)
                {
					tmpVolume *= 0.6f;
                }
            }

            _bgmSource.volume = tmpVolume;
        }
    }

    public void StopBGMSound()
    {
        _bgmSource.Stop();
        // Clearing the clip makes the next PlayBGMSound take the restart branch even for the same
        // track.
        _bgmSource.clip = null;
    }

    public void PauseBGMSound()
    {
        // Paused only while playing, so calling this twice is harmless.
        if (_bgmSource.isPlaying)
        {
            _bgmSource.Pause();
        }
    }

    public void ResumeBGMSound()
    {
        // After StopBGMSound the clip is null, so this cannot bring back the stopped track.
        if (!_bgmSource.isPlaying)
        {
            _bgmSource.Play();
        }
    }

    /// <summary>
    /// Sets the raw user volume without PlayBGMSound's per-track factors. BGM_Map2 at user volume
    /// 0.8 therefore jumps from 0.16 to 0.8. A paused or stopped source is left untouched.
    /// </summary>
    public void ChangeBGMSoundVolume()
    {
        if (_bgmSource.isPlaying)
        {
            float bgmVolume = 1.0f;

            if (Managers.UserData != null)
            {
                bgmVolume = Managers.UserData.BGMSoundVolume;
            }

            _bgmSource.volume = bgmVolume;
        }
    }

    /// <summary>
    /// changeVolume replaces the user volume only when that volume is above zero, so a user setting
    /// of 0 stays silent. Without UserData the volume becomes 1.0 and changeVolume is ignored.
    /// </summary>
    public void ChangeBGMSoundVolume(float changeVolume)
    {
        if (_bgmSource.isPlaying)
        {
            float bgmVolume = 1.0f;

            if (Managers.UserData != null)
            {
                bgmVolume = Managers.UserData.BGMSoundVolume;

                if (bgmVolume > 0.0f)
                {
                    bgmVolume = changeVolume;
                }            
            }

            _bgmSource.volume = bgmVolume;
        }
    }

    public GameAudioObject PlayFXSound(FX_SOUND soundType, bool isLoop = false)
    {
        GameAudioObject resultGameAudioObject = null;

        // Linear scan from the start, so lower-index objects are reused first.
        for (int cnt = 0; cnt < _gameAudioObjectList.Count; cnt++)
        {
            GameAudioObject tmpGameAudioObject = _gameAudioObjectList[cnt];

            if (tmpGameAudioObject.CheckGameAudioObjectActive() == false)
            {
                resultGameAudioObject = tmpGameAudioObject;
                break;
            }
        }

        // No free object: a new one is cloned and kept in the pool for good, so bursts of effects
        // enlarge the pool permanently.
        if (resultGameAudioObject == null)
        {
            Transform newGameAudioObject = Instantiate(_gameAudioObject) as Transform;
            newGameAudioObject.parent = _thisTransform;

            GameAudioObject tmpGameAudioObject = newGameAudioObject.GetComponent<GameAudioObject>();
            tmpGameAudioObject.GameAudioObjectEvent += this.GameAudioObjectDelegate;
            tmpGameAudioObject.InitSetGameAudioObject();

            _gameAudioObjectList.Add(tmpGameAudioObject);
            resultGameAudioObject = tmpGameAudioObject;
        }

        if (resultGameAudioObject != null)
        {
            float fxSoundVolume = 1.0f;

            if (Managers.UserData != null)
            {
                // Listed effects are scaled. For example, FXSoundVolume 1.0 with FX_Alarm1 gives
                // 0.3 and with FX_Damaged1 gives 0.7. Unlisted effects play at the plain user
                // volume.
                fxSoundVolume = Managers.UserData.FXSoundVolume;

                // FX Sound
                if (soundType == FX_SOUND.FX_Alarm1)
                {
					fxSoundVolume *= 0.3f;
                }
                else if (soundType == FX_SOUND.FX_ButtonClick1)
                {
					fxSoundVolume *= 0.4f;
                }
				else if (soundType == FX_SOUND.FX_GameStart)
				{
					fxSoundVolume *= 0.3f;
				}
                else if (soundType == FX_SOUND.FX_ScoreCount1)
                {
					fxSoundVolume *= 0.3f;
                }
                else if (soundType == FX_SOUND.FX_GainCollection1)
                {
					fxSoundVolume *= 0.3f;
                }
                else if (soundType == FX_SOUND.FX_Doong1)
                {
					fxSoundVolume *= 0.4f;
                }
                else if (soundType == FX_SOUND.FX_BuyItem1)
                {
					fxSoundVolume *= 0.4f;
                }
                else if (soundType == FX_SOUND.FX_Bless1)
                {
					fxSoundVolume *= 0.4f;
                }
				else if (soundType == FX_SOUND.FX_Damaged1)
				{
					fxSoundVolume *= 0.7f;
				}
                else if (soundType == FX_SOUND.FX_Dead1)
                {
					fxSoundVolume *= 0.7f;
                }
				else if (soundType == FX_SOUND.FX_Cliff1)
				{
					fxSoundVolume *= 0.7f;
				}
                else if (soundType == FX_SOUND.FX_Crush1)
                {
					fxSoundVolume *= 0.7f;
                }
                else if (soundType == FX_SOUND.FX_Change2)
                {
					fxSoundVolume *= 0.5f;
                }
                else if (soundType == FX_SOUND.FX_SpringJump1)
                {
					fxSoundVolume *= 0.3f;
                }
				else if (soundType == FX_SOUND.FX_BubbleClash1)
				{
					fxSoundVolume *= 0.3f;
				}
                else if (soundType == FX_SOUND.FX_Quake1)
                {
					fxSoundVolume *= 0.6f;
                }
                else if (soundType == FX_SOUND.FX_Save1)
                {
					fxSoundVolume *= 0.3f;
                }
            }

            // The enum value selects the clip, so _fxClipList needs at least as many entries as
            // FX_SOUND has values, or indexing throws.
            resultGameAudioObject.SetGameAudioObject((int)soundType, _fxClipList[(int)soundType], fxSoundVolume, isLoop);
        }

        return resultGameAudioObject;
    }

    /// <summary>
    /// Prefers an object that is already active with this effect's clip index, so a repeated
    /// request reuses that object instead of layering another copy. Otherwise it falls back to the
    /// first free object, then to a new clone.
    /// </summary>
    public GameAudioObject PlayOnlyOneFXSound(FX_SOUND soundType, bool isLoop)
    {
        GameAudioObject resultGameAudioObject = null;

        for (int cnt = 0; cnt < _gameAudioObjectList.Count; cnt++)
        {
            GameAudioObject tmpGameAudioObject = _gameAudioObjectList[cnt];

            // Takes the first active match; if several objects play this clip, only the
            // lowest-index one is reused.
            if ((tmpGameAudioObject.CheckGameAudioObjectActive() == true) && (tmpGameAudioObject.AudioClipIndex == (int)soundType))
            {
                resultGameAudioObject = tmpGameAudioObject;
                break;
            }
        }

        if (resultGameAudioObject == null)
        {
            for (int cnt = 0; cnt < _gameAudioObjectList.Count; cnt++)
            {
                GameAudioObject tmpGameAudioObject = _gameAudioObjectList[cnt];

                if (tmpGameAudioObject.CheckGameAudioObjectActive() == false)
                {
                    resultGameAudioObject = tmpGameAudioObject;
                    break;
                }
            }

            if (resultGameAudioObject == null)
            {
                Transform newGameAudioObject = Instantiate(_gameAudioObject) as Transform;
                newGameAudioObject.parent = _thisTransform;

                GameAudioObject tmpGameAudioObject = newGameAudioObject.GetComponent<GameAudioObject>();
                tmpGameAudioObject.GameAudioObjectEvent += this.GameAudioObjectDelegate;
                tmpGameAudioObject.InitSetGameAudioObject();

                _gameAudioObjectList.Add(tmpGameAudioObject);
                resultGameAudioObject = tmpGameAudioObject;
            }
        }

        if (resultGameAudioObject != null)
        {
            float fxSoundVolume = 1.0f;

            if (Managers.UserData != null)
            {
                // Unlike PlayFXSound, no per-effect factor is applied here, so the same effect can
                // play louder through this path.
                fxSoundVolume = Managers.UserData.FXSoundVolume;
            }

            resultGameAudioObject.SetOnlyOneGameAudioObject((int)soundType, _fxClipList[(int)soundType], fxSoundVolume, isLoop);
        }

        return resultGameAudioObject;
    }


    /// <summary>
    /// Stops every active pooled effect but keeps the objects in the pool for reuse. Background
    /// music is not affected.
    /// </summary>
    public void PlayAllFXSoundStop()
    {
        for (int cnt = 0; cnt < _gameAudioObjectList.Count; cnt++)
        {
            GameAudioObject tmpGameAudioObject = _gameAudioObjectList[cnt];

            // Inactive objects are skipped, so StopGameAudioObject is called only on objects that
            // report themselves active.
            if (tmpGameAudioObject.CheckGameAudioObjectActive() == true)
            {
                tmpGameAudioObject.StopGameAudioObject();
            }
        }
    }

	
}
