/*
 * Runs a timed action: a Start trigger launches a coroutine that adds frame time to a counter and
 * reports progress every frame until the counter reaches Timer, and a Stop trigger halts it. Stop
 * leaves the counter as it is, so a later Start resumes where it stopped; only ResetAction sets it
 * back to zero.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using WelbeVel.HorseBraiding.Drag;
using WelbeVel.Modules.Objectives.Config;
using WelbeVel.Modules.Objectives.Views;

namespace Assets.PrinsesCastleStory.Scripts.Modules.Objectives.Views
{
    public class TimerActionView : BaseActionView
    {
        private bool _isEnabled;
        /// <summary>
        /// Seconds counted so far; it can overshoot Timer by part of a frame, e.g. Timer 2 with
        /// counter 1.98 and a 0.033 s frame ends at 2.013.
        /// </summary>
        private float _counter;
        private Coroutine _countingRoutine;
        public float Timer;

        internal void Init()
        {
        }

        public override void ResetAction()
        {
            base.ResetAction();
            _counter = 0f;
            _isEnabled = false;
        }

        public override void Act(TriggerState state)
        {
            base.Act(state);

            // StartCoroutine runs Counting up to its first yield, which sets _isEnabled, so a
            // second Start in the same frame does not launch another routine.
            if (state == TriggerState.Start && !_isEnabled)
            {
                _countingRoutine = StartCoroutine(Counting());
            }

            if (state == TriggerState.Stop && _isEnabled)
            {
                Stop();
            }
        }

        System.Collections.IEnumerator Counting()
        {
            _isEnabled = true;
            var progress = new Progress(0, Timer, _counter);
            SubmitProgress(progress);

            // If Timer is zero or less the loop never runs, so progress is reported twice and
            // onCompleted is called in the first frame.
            while (_counter < Timer)
            {
                if (_isEnabled)
                {
                    _counter += Time.deltaTime;
                }

                progress = new Progress(0, Timer, _counter);
                SubmitProgress(progress);

                if (_counter >= Timer)
                {
                    _isCompleted = true;
                }
                yield return null;
            }


            progress = new Progress(0, Timer, _counter);
            SubmitProgress(progress);

            onCompleted();
            _isEnabled = false;
            StopCoroutine(Counting());
        }

        private void SubmitProgress(Progress progress)
        {
            onAct(progress);
        }

        private void Stop()
        {
            if (_countingRoutine != null)
            {
                StopCoroutine(_countingRoutine);
                _countingRoutine = null;
            }
            _isEnabled = false;
        }
    }
}
