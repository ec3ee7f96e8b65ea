/*
 * Plays the looping title-screen animation of the player's current character and a set of enemies.
 * Awake instantiates the character prefab whose IndexNumber matches the current game character,
 * plus one copy of every enemy prefab. StartTitleMovie sets them all to the current direction and
 * starts TitleMovieSchedule, which keeps picking one of seven scripted sequences for that
 * direction. Each sequence flips the direction and sets how long the schedule waits before the
 * next pick, so runs alternate between right and left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TitleMovieManager : MonoBehaviour
{
    /// <summary>
    /// Prefabs to choose from; only the one whose IndexNumber matches the current game character is
    /// instantiated.
    /// </summary>
    public TitleCharacter[] _titleCharacters;
    private TitleCharacter _currentTitleCharacter;
    public TitleEnemy[] _titleEnemies;
    /// <summary>
    /// Scene copies of _titleEnemies in the same order. The sequences address them by indices 0 to
    /// 3, so at least four enemy prefabs are needed.
    /// </summary>
    private List<TitleEnemy> _titleEnemyList;

    /// <summary>
    /// Direction of the next sequence. Every sequence inverts it, so consecutive picks alternate
    /// between MovieToRight and MovieToLeft.
    /// </summary>
    private bool _isCharacterMoveToRightDirection = true;
    /// <summary>
    /// Seconds the schedule waits before the next pick; each sequence overwrites it with 6, 8 or 9.
    /// </summary>
    private float _moveTime = 1.0f;

    void Awake()
    {
        //캐릭터 인스턴스 생성
        if (Managers.UserData != null) {
            UserDataManager.GameCharacter gameCharacter = Managers.UserData.GetCurrentGameCharacter();
            for (int i = 0; i < _titleCharacters.Length; i++) {
                TitleCharacter titleCharacter = _titleCharacters[i];
                if (titleCharacter.IndexNumber == gameCharacter.IndexNumber) {
                    // Instantiate places a copy of the prefab in the scene, and the loop stops at
                    // the first match.
                    GameObject characterObject = Instantiate(titleCharacter.gameObject) as GameObject;
                    _currentTitleCharacter = characterObject.GetComponent<TitleCharacter>();
                    break;
                }
            }
        }

        //적 인스턴스 생성
        _titleEnemyList = new List<TitleEnemy>();
        for (int i = 0; i < _titleEnemies.Length; i++) {
            TitleEnemy titleEnemy = _titleEnemies[i];
            GameObject enemyObject = Instantiate(titleEnemy.gameObject) as GameObject;
            _titleEnemyList.Add(enemyObject.GetComponent<TitleEnemy>());
        }
    }

    public void StartTitleMovie()
    {
        // The character and all enemies get the same direction flag. It starts as true, so the
        // first sequence is a MovieToRight one.
        _currentTitleCharacter.InitTitleCharacter(_isCharacterMoveToRightDirection);
        for (int i = 0; i < _titleEnemyList.Count; i++) {
            TitleEnemy titleEnemy = _titleEnemyList[i];
            titleEnemy.InitTitleEnemy(_isCharacterMoveToRightDirection);
        }

        // Started by name; the schedule has no exit condition, so it keeps running while this
        // component's coroutines run.
        StartCoroutine("TitleMovieSchedule");
    }

    public IEnumerator TitleMovieSchedule()
    {
        yield return null;
        while (true) {
            // Random.Range with int bounds excludes the upper bound, so 0..6 plus 1 gives 1..7,
            // matching the seven sequence names. For example, 3 with the direction true starts
            // MovieToRight3.
            int movieSceneSelectRandom = Random.Range(0, 7) + 1;
            if (_isCharacterMoveToRightDirection) {
                // StartCoroutine runs the sequence up to its first yield before returning, so its
                // new _moveTime and direction are already set when the wait is created. For
                // example, MovieToRight2 sets 9.0, so the next pick comes 9 s later and goes left.
                StartCoroutine("MovieToRight" + movieSceneSelectRandom.ToString());
            }
            else {
                StartCoroutine("MovieToLeft" + movieSceneSelectRandom.ToString());
            }
            //Title Movie 진행 시간
            yield return new WaitForSeconds(_moveTime);
        }
    }

    /// <summary>
    /// Enemy 0 starts running right and the character follows one second later; the schedule waits
    /// 8 s in total.
    /// </summary>
    private IEnumerator MovieToRight1()
    {
        _isCharacterMoveToRightDirection = false;
        _moveTime = 8.0f;
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetRightRun();
        yield return new WaitForSeconds(1.0f);
        _currentTitleCharacter.SetRightRun();
    }

    /// <summary>
    /// The character runs first. Enemy 3 follows after 1 s, and enemies 0, 1 and 2 then switch to
    /// angry runs 0.1, 0.3 and 0.2 s apart.
    /// </summary>
    private IEnumerator MovieToRight2()
    {
        _isCharacterMoveToRightDirection = false;
        _moveTime = 9.0f;
        _currentTitleCharacter.SetRightRun();
        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetRightRun();

        yield return new WaitForSeconds(0.1f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetRightAngryRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetRightAngryRun();

        yield return new WaitForSeconds(0.2f);
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetRightAngryRun();
    }

    private IEnumerator MovieToRight3()
    {
        _isCharacterMoveToRightDirection = false;
        _moveTime = 9.0f;
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetRightRun();
        yield return new WaitForSeconds(1.0f);
        _currentTitleCharacter.SetRightRun();

        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetRightAngryRun();
    }

    private IEnumerator MovieToRight4()
    {
        _isCharacterMoveToRightDirection = false;
        _moveTime = 8.0f;
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetRightRun();
        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetRightRun();

        yield return new WaitForSeconds(0.1f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetRightAngryRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetRightAngryRun();
    }

    private IEnumerator MovieToRight5()
    {
        _isCharacterMoveToRightDirection = false;
        _moveTime = 9.0f;
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetRightRun();
        // Enemy 2 leads the character by 1.5 s, the longest head start of any sequence.
        yield return new WaitForSeconds(1.5f);
        _currentTitleCharacter.SetRightRun();

        yield return new WaitForSeconds(0.5f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetRightRun();

        yield return new WaitForSeconds(0.1f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetRightAngryRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetRightAngryRun();
    }

    private IEnumerator MovieToRight6()
    {
        _isCharacterMoveToRightDirection = false;
        // The shortest sequence: only the character runs, and the schedule waits 6 s.
        _moveTime = 6.0f;
        _currentTitleCharacter.SetRightRun();
        yield return new WaitForSeconds(0.5f);
    }

    private IEnumerator MovieToRight7()
    {
        _isCharacterMoveToRightDirection = false;
        _moveTime = 8.0f;
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetRightRun();
        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetRightRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        // All four enemies use plain runs here, whereas sequences 2, 4 and 5 switch enemies 0 and
        // 1 to angry runs.
        enemy1.SetRightRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetRightRun();
    }

    /// <summary>
    /// Each MovieToLeft sequence repeats the MovieToRight sequence of the same number with left
    /// runs and the same timings, and sets the direction back to true.
    /// </summary>
    private IEnumerator MovieToLeft1()
    {
        _isCharacterMoveToRightDirection = true;
        _moveTime = 8.0f;
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetLeftRun();
        yield return new WaitForSeconds(1.0f);
        _currentTitleCharacter.SetLeftRun();
    }

    private IEnumerator MovieToLeft2()
    {
        _isCharacterMoveToRightDirection = true;
        _moveTime = 9.0f;
        _currentTitleCharacter.SetLeftRun();
        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetLeftRun();

        yield return new WaitForSeconds(0.1f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetLeftAngryRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetLeftAngryRun();

        yield return new WaitForSeconds(0.2f);
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetLeftAngryRun();
    }

    private IEnumerator MovieToLeft3()
    {
        _isCharacterMoveToRightDirection = true;
        _moveTime = 9.0f;
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetLeftRun();
        yield return new WaitForSeconds(1.0f);
        _currentTitleCharacter.SetLeftRun();

        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetLeftAngryRun();
    }

    private IEnumerator MovieToLeft4()
    {
        _isCharacterMoveToRightDirection = true;
        _moveTime = 8.0f;
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetLeftRun();
        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetLeftRun();

        yield return new WaitForSeconds(0.1f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetLeftAngryRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetLeftAngryRun();
    }

    private IEnumerator MovieToLeft5()
    {
        _isCharacterMoveToRightDirection = true;
        _moveTime = 9.0f;
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetLeftRun();
        yield return new WaitForSeconds(1.5f);
        _currentTitleCharacter.SetLeftRun();

        yield return new WaitForSeconds(0.5f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetLeftRun();

        yield return new WaitForSeconds(0.1f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetLeftAngryRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetLeftAngryRun();
    }

    private IEnumerator MovieToLeft6()
    {
        _isCharacterMoveToRightDirection = true;
        _moveTime = 6.0f;
        _currentTitleCharacter.SetLeftRun();
        yield return new WaitForSeconds(0.5f);
    }

    private IEnumerator MovieToLeft7()
    {
        _isCharacterMoveToRightDirection = true;
        _moveTime = 8.0f;
        TitleEnemy enemy3 = _titleEnemyList[2];
        enemy3.SetLeftRun();
        yield return new WaitForSeconds(1.0f);
        TitleEnemy enemy4 = _titleEnemyList[3];
        enemy4.SetLeftRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy1 = _titleEnemyList[0];
        enemy1.SetLeftRun();

        yield return new WaitForSeconds(0.3f);
        TitleEnemy enemy2 = _titleEnemyList[1];
        enemy2.SetLeftRun();
    }
}
