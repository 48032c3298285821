/*
 * On each enable, waits _time seconds and then turns its own object off and on; turning it back on
 * runs OnEnable again, which schedules the next toggle.
 */
using UnityEngine;

public class BatchSprites : MonoBehaviour
{
    [SerializeField] private float _time = 0.5f;

	void OnEnable()
    {
        Invoke("Batch", _time);
	}

    public void Batch()
    {
        gameObject.SetActive(false);
        gameObject.SetActive(true);

    }
}
