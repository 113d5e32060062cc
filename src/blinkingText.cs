/*
 * Pulses a UI group by animating its CanvasGroup alpha.
 */
using UnityEngine;

[RequireComponent(typeof(CanvasGroup))]//implicitly adding a CanvasGroup component
public class blinkingText : MonoBehaviour
{
    CanvasGroup canvasGroupComponent;

    void Awake()
    {
        canvasGroupComponent = GetComponent<CanvasGroup>();
    }

    void Update()
    {
        // Alpha swings between 0.5 and 1 on real time, so blinking continues while timeScale is
        // zero.
        canvasGroupComponent.alpha = Mathf.PingPong(Time.realtimeSinceStartup * 2, 0.5f) + 0.5f;
    }
}
