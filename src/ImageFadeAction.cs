/*
 * Fades an Image in or out once a linked action reports exactly 100, then reports its own
 * completion. DisplayImage arms the fade once and makes this action inactive. Each FixedUpdate
 * then steps the alpha and writes it into the progress value, and when that progress reads 100 the
 * fade stops and ActionEvent is raised.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WelbeVel.Modules.Objectives.Config;

public class ImageFadeAction : EventAction
{
    [SerializeField]
    private EventAction _activationAction;
    [SerializeField]
    private Image _image;
    [SerializeField]
    private float _fadeSpeed = 0.1f;
    [SerializeField]
    private bool _fadeIn = true;
    
    private float m_startAlpha;
    private bool m_fade;
    private Progress m_progress;

    private bool m_activeState = true;
    public override bool ActiveState
    {
        get => m_activeState;
        set => m_activeState = value;
    }

    public override bool IsComplete => m_progress.Percentage >= 100;

    public override event Action<Progress> ActionEvent;


    /// <summary>
    /// Editor menu helper that fills both references from components on this same GameObject.
    /// </summary>
    [ContextMenu("Initialize")]
    private void Initialize()
    {
        _activationAction = GetComponent<EventAction>();
        _image = GetComponent<Image>();
    }

    private void OnEnable()
    {
        _activationAction.ActionEvent += DisplayImage;
        m_startAlpha = _image.color.a;
    }

    private void OnDisable()
    {
        _activationAction.ActionEvent -= DisplayImage;
    }

    private void DisplayImage(Progress progress)
    {
        if (!ActiveState) return;

        if (progress.Percentage != 100) return;

        m_progress = new Progress(0, 1, 0);
        m_fade = true;

        ActiveState = false;
    }

    private void FixedUpdate()
    {
        if (m_fade)
        {
            Fade();
        }
    }

    private void Fade()
    {
        float alpha = _image.color.a;


        if (m_progress.Percentage != 100)
        {
            
            if (_fadeIn)
            {
                // Lerping toward 1.1 instead of 1 lets alpha reach full in finite steps. For
                // example, from 0 with speed 0.1 and a 0.02 s fixed step, t is 0.002 and alpha
                // becomes 0.0022.
                alpha = Mathf.Lerp(alpha, 1.1f, Time.deltaTime * _fadeSpeed);
                m_progress.Value = alpha;
            }
            else
            {
                alpha = Mathf.Lerp(alpha, -0.1f, Time.deltaTime * _fadeSpeed);
                // When fading out, progress is 1 minus alpha, so it grows as the image vanishes.
                m_progress.Value = 1 - alpha;
            }
            
            _image.color = new Color(_image.color.r, _image.color.g, _image.color.b, alpha);
        }
        else
        {
            m_fade = false;
            ActionEvent?.Invoke(m_progress);
        }
    }

}
