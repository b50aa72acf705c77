/*
 * Drives a full-screen overlay's fill from player-death, level-start and level-end events, each
 * timed by the game manager's respawn time. Every event stops any running transition coroutine
 * before starting a new one, so only one animation writes the fill at a time. Death fills the
 * overlay, holds it, then empties it. Level start empties the overlay and level end fills it.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UITransitionScreen : MonoBehaviour
{
    private GameManager gameManager;
    private Image imageRenderer;

    private Coroutine coroutine;

    //mono behaviour

    private void OnEnable()
    {
        // If the singleton is not set yet, CheckReferences repeats the lookup before each use.
        gameManager = GameManager.Instance;

        NewDoggoMovement.OnPlayerDie += NewDoggoMovement_OnPlayerDie;

        GameManager.OnLevelStart += GameManager_OnLevelStart;
        GameManager.OnLevelEnd += GameManager_OnLevelEnd;
    }

    private void OnDisable()
    {
        NewDoggoMovement.OnPlayerDie -= NewDoggoMovement_OnPlayerDie;
        GameManager.OnLevelStart -= GameManager_OnLevelStart;
        GameManager.OnLevelEnd -= GameManager_OnLevelEnd;
    }

    private void Start()
    {
        CheckReferences();
        imageRenderer = GetComponent<Image>();

        // The overlay starts fully covered, and a level start event then empties it over half the
        // respawn time.
        imageRenderer.fillAmount = 1f;
    }

    //events

    private void NewDoggoMovement_OnPlayerDie()
    {
        CheckReferences();
        if (coroutine != null) StopCoroutine(coroutine);
        coroutine = StartCoroutine(MakeTransitionAtTime(gameManager.respawnTime));
    }

    private void GameManager_OnLevelStart()
    {
        CheckReferences();

        // A level start can arrive before Start has cached the image, so the image is fetched here
        // as well.
        if (imageRenderer == null) imageRenderer = GetComponent<Image>();

        if (coroutine != null) StopCoroutine(coroutine);
        coroutine = StartCoroutine(TransitionToAlpha(gameManager.respawnTime));
    }

    private void GameManager_OnLevelEnd()
    {
        CheckReferences();
        if (coroutine != null) StopCoroutine(coroutine);
        coroutine = StartCoroutine(TransitionToBlack(gameManager.respawnTime));
    }

    //methods

    IEnumerator MakeTransitionAtTime(float time)
    {
        float elapsed = 0;
        while(elapsed < 1)
        {
            imageRenderer.fillAmount = elapsed;
            // The fill rate is 3/time per second: with time 3, fill 1s, hold 2s, empty 1s, 4s in
            // total.
            elapsed += (1 / (time / 3)) * Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        imageRenderer.fillAmount = 1;
        // The overlay holds full cover for two thirds of the time. WaitForSeconds uses scaled
        // time, so a pause that sets the time scale to zero stalls this hold just as it stalls the
        // deltaTime loops.
        yield return new WaitForSeconds((time / 3) * 2);
        elapsed = 1;
        while (elapsed > 0)
        {
            imageRenderer.fillAmount = elapsed;
            elapsed -= (1 / (time / 3)) * Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        // The fill is set exactly to zero because the last step can overshoot below it.
        imageRenderer.fillAmount = 0;
        yield return null;
    }

    IEnumerator TransitionToAlpha(float time)
    {
        float elapsed = 1;
        while (elapsed > 0)
        {
            imageRenderer.fillAmount = elapsed;
            // The fill empties at 2/time per second. With time 2, elapsed goes from 1 to 0 in one
            // second.
            elapsed -= (1 / (time / 2)) * Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        imageRenderer.fillAmount = 0;
    }

    IEnumerator TransitionToBlack(float time)
    {
        float elapsed = 0;
        while (elapsed < 1)
        {
            imageRenderer.fillAmount = elapsed;
            elapsed += (1 / (time / 2)) * Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        imageRenderer.fillAmount = 1;
    }

    private void CheckReferences()
    {
        if (gameManager == null) gameManager = GameManager.Instance;
    }
}
