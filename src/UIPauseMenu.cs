/*
 * Toggles a pause overlay each time the static pause input event fires. Game time freezes while
 * the overlay is shown and returns to normal speed on the next press.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class UIPauseMenu : MonoBehaviour
{
    private bool pauseActive;
    private Image imageRenderer;

    //mono behaviour

    private void Awake()
    {
        imageRenderer = GetComponent<Image>();
    }

    private void Start()
    {
        DoggoOrdersInputReader.OnPausePressed += DoggoOrdersInputReader_OnPausePressed;

        // The overlay is hidden only after subscribing, because the static event still reaches
        // this handler while the object is inactive, and the handler reactivates it.
        gameObject.SetActive(false);
    }

    private void OnDestroy()
    {
        DoggoOrdersInputReader.OnPausePressed -= DoggoOrdersInputReader_OnPausePressed;
    }

    //events

    private void DoggoOrdersInputReader_OnPausePressed()
    {
        // Returns early if the object was destroyed while still reachable through the static
        // event.
        if (this == null) return;
        
        if (pauseActive)
        {
            gameObject.SetActive(false);
            Time.timeScale = 1f;
            pauseActive = false;
        }
        else
        {
            gameObject.SetActive(true);
            Time.timeScale = 0f;
            pauseActive = true;
        }
    }

    //methods

    public void QuitGame()
    {
        Application.Quit();
    }
}
