/*
 * Wraps one AudioSource as a reusable sound slot. InitSetGameAudioObject caches the source and
 * parks the object inactive, and SetGameAudioObject activates it, plays a clip and starts a
 * coroutine that waits for playback to end. Whether the sound ends by itself or through
 * StopGameAudioObject, EndGameAudioObject clears the clip and index, sends state 1 to the handler
 * and deactivates the object so the slot can be handed out again.
 */
using UnityEngine;
using System.Collections;

public class GameAudioObject : MonoBehaviour
{
    /*
        Delegate
    */
    [HideInInspector]
    public delegate void GameAudioObjectDelegate(GameAudioObject gameAudioObject, int state);

    private GameAudioObjectDelegate _gameAudioObjectDelegate;

    public event GameAudioObjectDelegate GameAudioObjectEvent
    {
        add
        {
            // Each add drops the handler added before, so the event holds at most one handler.
            _gameAudioObjectDelegate = null;

            if (_gameAudioObjectDelegate == null)
            {
                _gameAudioObjectDelegate += value;
            }
        }
        remove
        {
            _gameAudioObjectDelegate -= value;
        }
    }

    private GameObject _thisGameObject;
    private AudioSource _thisAudioSource;

    /// <summary>
    /// -1 marks a free slot with no clip.
    /// </summary>
    private int _audioClipIndex = -1;

    public int AudioClipIndex
    {
        get { return _audioClipIndex; }
    }

    public void InitSetGameAudioObject()
    {
        _thisGameObject = gameObject;
        _thisAudioSource = GetComponent<AudioSource>();

        _audioClipIndex = -1;
        _thisGameObject.SetActive(false);
    }

    public bool CheckGameAudioObjectActive()
    {
        return _thisGameObject.activeSelf;
    }

    public void SetGameAudioObject(int clipIndex, AudioClip audioClip, float volume, bool isLoop)
    {
        _audioClipIndex = clipIndex;
        _thisGameObject.SetActive(true);

        _thisAudioSource.clip = audioClip;
        _thisAudioSource.volume = volume;
        _thisAudioSource.loop = isLoop;
        _thisAudioSource.Play();

        // Stopping first keeps a single watcher running when a playing slot gets a new clip.
        StopCoroutine("CheckPlayingGameAudioObject");
        StartCoroutine("CheckPlayingGameAudioObject");
    }

    public void SetOnlyOneGameAudioObject(int clipIndex, AudioClip audioClip, float volume, bool isLoop)
    {
        // Same sound already playing: keep it playing, only one at a time
        if (CheckGameAudioObjectActive() == true && _audioClipIndex == clipIndex)
        {
            // The same clip index is still active, so only volume and loop change and playback is
            // not restarted.
            _thisAudioSource.volume = volume;
            _thisAudioSource.loop = isLoop;
        }
        else
        {
            SetGameAudioObject(clipIndex, audioClip, volume, isLoop);
        }
    }

    public void StopGameAudioObject()
    {
        StopCoroutine("CheckPlayingGameAudioObject");
        _thisAudioSource.Stop();

        EndGameAudioObject();
    }

    private IEnumerator CheckPlayingGameAudioObject()
    {
        // The first isPlaying check comes one frame after Play.
        yield return null;

        while (_thisAudioSource.isPlaying)
        {
            yield return null;
        }

        EndGameAudioObject();
    }

    private void EndGameAudioObject()
    {
        _thisAudioSource.clip = null;
        _audioClipIndex = -1;

        // Sound End (free for reuse)
        if (_gameAudioObjectDelegate != null)
        {
            _gameAudioObjectDelegate(this, 1);
        }

        _thisGameObject.SetActive(false);
    }
}
