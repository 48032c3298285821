/*
 * Jitters a RectTransform by random offsets once per frame after it is enabled. The offset range
 * shrinks by the dampen factor each frame until it is at or below the minimum. Offsets add onto
 * the current position rather than a fixed centre, so the object ends displaced from where it
 * began.
 */
using System.Collections;
using UnityEngine;

public class WobbleAnimation : MonoBehaviour
{
    private RectTransform _transform;
    
    [HeaderAttribute("Wobble Size")]
    [SerializeField]
    private float _wobbleSize = 1.0f;

    [HeaderAttribute("Wobble Dampen")]
    [SerializeField]
    private float _wobbleDampen = 0.9f;

    [HeaderAttribute("Wobble Min")]
    [SerializeField]
    private float _wobbleMin = 0.001f;

    private Coroutine _wobble;

    void OnEnable()
    {
        _transform = GetComponent<RectTransform>();

        StartWobble();
    }

    void OnDisable()
    {
        // Disabling ends the wobble, and enabling again starts a new one at full size.
        StopCoroutine(_wobble);
    }

    void StartWobble()
    {
        _wobble = StartCoroutine(Wobble(_wobbleSize));
    }
    
    IEnumerator Wobble(float size)
    {
        // E.g. size 1, dampen 0.9 and min 0.001 run 66 frames, since 0.9^66 is the first power at
        // or below 0.001. A dampen of 1 or more keeps going until the object is disabled.
        while (size > _wobbleMin)
        {
            size *= _wobbleDampen;

            Vector3 newPosition = _transform.localPosition;
            newPosition.x += Random.Range(-size, size);
            newPosition.y += Random.Range(-size, size);

            _transform.localPosition = newPosition;

            yield return null;
        }
    }
}
