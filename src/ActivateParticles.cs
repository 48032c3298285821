/*
 * Switches one particle system's emission on and off as an activation action, with emission
 * already off from Awake until ActivateFunction runs.
 */
using UnityEngine;

public class ActivateParticles : ActivationAction
{
    public ParticleSystem _particles;

    void Awake()
    {
        _particles.enableEmission = false;
    }

    public override void ActivateFunction()
    {
        _particles.enableEmission = true;
    }

    public override void DeActivateFunction()
    {
        _particles.enableEmission = false;
    }
}
