/*
 * Freezes the Animator on this GameObject at Start by setting its speed to 0, and Stop can freeze
 * it again later.
 */
using UnityEngine;

public class StopAnimation : MonoBehaviour
{
    private Animator m_animator;
    // Use this for initialization
    void Start()
    {
        m_animator = gameObject.GetComponent<Animator>();
        Stop();
    }

    public void Stop()
    {
        m_animator.speed = 0;
    }
}
