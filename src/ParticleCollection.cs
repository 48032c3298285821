/*
 * Plays a set of particle systems after rewriting each one's duration and start delay from either
 * a random range or a fixed override. Awake calls OverrideValues and Start calls PlayAllParticles,
 * so the values are written before the first play. Randomize produces the random numbers, and
 * ParticleData wraps one ParticleSystem with the setters and a Play that skips a missing system.
 */
using UnityEngine;

public class ParticleCollection : MonoBehaviour
{
    /// <summary>
    /// Zero or less means no fixed duration, and it is only used when random duration is off.
    /// </summary>
    [HeaderAttribute("Override Duration for all the particle systems")]
    [SerializeField]
    private float _overrideDuration = 0;
    
    /// <summary>
    /// Zero or less means no fixed delay, and it is only used when random delay is off.
    /// </summary>
    [HeaderAttribute("Override Start Delay  for all the particle systems")]
    [SerializeField]
    private float _overrideStartDelay = 0;

    [HeaderAttribute("Partciles")]
    [SerializeField]
    private ParticleData[] _particles;
    
    [HeaderAttribute("Random Start Delay")]
    [SerializeField]
    private Randomize _randomStartDelay;
    
    [HeaderAttribute("Random Durations")]
    [SerializeField]
    private Randomize _randomDuration;

    private void Awake()
    {
        OverrideValues();
    }

    void Start()
    {
        PlayAllParticles();
    }

    public void PlayAllParticles()
    {
        for (int i = 0; i < _particles.Length; i++)
        {
            _particles[i].Play();
        }
    }

    public void OverrideValues()
    {
        float duration = 0;
        float delay = 0;
        
        for (int i = 0; i < _particles.Length; i++)
        {
            ParticleData particle = _particles[i];
            if (particle == null)
            {
                // Returns at the first null entry, so any entries after it keep their own values.
                return;
            }
            
            // Random value for the duration
            if (_randomDuration.IsEnabled)
            {
                duration = _randomDuration.ReturnRandomValue();
            }

            // Random wins over the fixed value, and the fixed value applies only when random is
            // off and it is positive.
            if (!_randomDuration.IsEnabled && _overrideDuration > 0)
            {
                duration = _overrideDuration;
            }
            
            // Random Delay
            if (_randomStartDelay.IsEnabled)
            {
                delay = _randomStartDelay.ReturnRandomValue();
            }

            if (!_randomStartDelay.IsEnabled && _overrideStartDelay > 0)
            {
                delay = _overrideStartDelay;
            }
            
            // Override the data for the duration with random or Overriden value
            if (duration > 0)
            {
                particle.OverrideDuration(duration);
            }

            // Override the delay for the start
            if (delay > 0)
            {
                particle.OverrideDelay(delay);
            }
        }
    }
}

/// <summary>
/// Random float source for ParticleCollection, with an optional mode that keeps later values near
/// the first one drawn.
/// </summary>
[System.Serializable]
public class Randomize
{
    [HeaderAttribute("Random Durations")]
    [SerializeField]
    private bool _isEnabled = false;
    
    [HeaderAttribute("")]
    [SerializeField]
    private bool _keepInRange = false;

    [HeaderAttribute("Min Value")]
    [SerializeField]
    private float _randomMin = 0;
    
    [HeaderAttribute("Max Value")]
    [SerializeField]
    private float _randomMax = 0;

    [HeaderAttribute("Factor")] 
    [SerializeField] 
    private float _randomFactor = 0;

    private float _lastRandomValue = 0;
    
    public bool IsEnabled
    {
        get => _isEnabled;
    }

    public float ReturnRandomValue()
    {
        // First draw, somewhere between min and max.
        float value = Random.Range(_randomMin, _randomMax);
        float randomMin = _randomMin;
        // Without keepInRange the final draw runs from min up to the first draw, which pulls
        // results toward min; e.g. min 1, max 3 and a first draw of 2 give a result in 1..2.
        float randomMax = value;

        // With keepInRange the first draw becomes a centre that every later call reuses, and
        // results fall within centre ± factor; e.g. centre 2 and factor 0.5 always give 1.5..2.5.
        // A centre of exactly 0 counts as unset and is drawn again.
        if (_keepInRange)
        {
            if (_lastRandomValue != 0)
            {
                value = _lastRandomValue;
            }
            randomMin = value - _randomFactor;
            randomMax = value + _randomFactor;

            _lastRandomValue = value;
        }

        return Random.Range(randomMin, randomMax);
    }
}

/// <summary>
/// Wraps one ParticleSystem with its duration and delay, writing overrides through to the system.
/// </summary>
[System.Serializable]
public class ParticleData
{
    [HeaderAttribute("Duration")]
    [SerializeField]
    private float _duration;
    
    [HeaderAttribute("Start Delay")]
    [SerializeField]
    private float _startDelay;
    
    [HeaderAttribute("ParticleSystem")]
    [SerializeField]
    private ParticleSystem _particleSystem;

    /// <summary>
    /// The stored value is written to the system's duration.
    /// </summary>
    public void OverrideDuration(float duration)
    {
        _duration = duration;
        // MainModule is a struct view onto the system, so assigning through this local copy still
        // changes the system.
        ParticleSystem.MainModule main = _particleSystem.main;
        main.duration = _duration;
    }
    
    public void OverrideDelay(float delay)
    {
        _startDelay = delay;
        // Uses the older startDelay property on the system rather than the main module.
        _particleSystem.startDelay = _startDelay;
    }

    public void Play()
    {
        // Only Play checks for a missing system, and the two override methods assume one is
        // assigned.
        if (_particleSystem != null)
        {
            // Passing true plays child particle systems as well.
            _particleSystem.Play(true);
        }
    }
}
