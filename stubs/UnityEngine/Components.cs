// Part of the engine stand-in (stands in for Animator, Animation, ParticleSystem, AudioSource, CanvasGroup
// and Collider2D): state holders without rendering, sound or physics.
namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        /// <summary>Progress through the current state: 0 at its start, held at 1 at its end.</summary>
        public float normalizedTime { get; internal set; }
    }

    /// <summary>
    /// Plays one one-second clip that does not loop: each frame, while the object is active and the animator
    /// enabled, normalizedTime moves by speed * Time.deltaTime, held within 0..1. Speed 0 freezes it.
    /// </summary>
    public class Animator : Behaviour
    {
        [SerializeField]
        private float m_Speed = 1f;

        internal float m_NormalizedTime;

        public float speed
        {
            get { return m_Speed; }
            set { m_Speed = value; }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { normalizedTime = m_NormalizedTime };
        }

        internal void Step()
        {
            m_NormalizedTime = Mathf.Clamp(m_NormalizedTime + m_Speed * Time.deltaTime, 0f, 1f);
        }
    }

    public class Animation : Behaviour
    {
        [SerializeField]
        private bool m_PlayAutomatically = true;

        public bool playAutomatically
        {
            get { return m_PlayAutomatically; }
            set { m_PlayAutomatically = value; }
        }

        public bool isPlaying { get; private set; }

        public bool Play()
        {
            isPlaying = true;
            return true;
        }

        public void Rewind()
        {
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        [SerializeField]
        private bool m_EnableEmission = true;
        [SerializeField]
        private float m_StartDelay;
        [SerializeField]
        private float m_Duration = 5f;

        public bool enableEmission
        {
            get { return m_EnableEmission; }
            set { m_EnableEmission = value; }
        }

        /// <summary>A handle on the system's main settings: what is set through a copy reaches the system.</summary>
        public MainModule main
        {
            get { return new MainModule(this); }
        }

        public float startDelay
        {
            get { return m_StartDelay; }
            set { m_StartDelay = value; }
        }

        public bool isPlaying { get; private set; }

        public void Play(bool withChildren)
        {
            isPlaying = true;
        }

        public struct MainModule
        {
            private readonly ParticleSystem m_System;

            internal MainModule(ParticleSystem system)
            {
                m_System = system;
            }

            public float duration
            {
                get { return m_System.m_Duration; }
                set { m_System.m_Duration = value; }
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class CanvasGroup : Behaviour
    {
        [SerializeField]
        private float m_Alpha = 1f;
        [SerializeField]
        private bool m_BlocksRaycasts = true;
        [SerializeField]
        private bool m_Interactable = true;

        public float alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = Mathf.Clamp(value, 0f, 1f); }
        }

        public bool blocksRaycasts
        {
            get { return m_BlocksRaycasts; }
            set { m_BlocksRaycasts = value; }
        }

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }
    }

    /// <summary>No physics: trigger messages reach scripts only through EngineHost.SendMessage.</summary>
    public class Collider2D : Behaviour
    {
    }
}
