/*
 * While active, each frame checks the first touch's movement and raises ActionEvent with a
 * completed progress when the movement points within _errorBuffer degrees of the desired swipe
 * direction. The desired angle is computed once in Awake from _desiredSwipe.
 */
using System;
using UnityEngine;
using WelbeVel.Modules.Objectives.Config;

public class SwipeAction : EventAction
{
	[SerializeField] private float _deadZoneSize = 1F;
	[SerializeField] private float _errorBuffer = 0F;
	[SerializeField] private Vector2 _desiredSwipe;

	private float m_desiredAngle;

	public override bool ActiveState
	{
		get { return m_isActive; }
		set { m_isActive = value; }
	}

	public override bool IsComplete
	{
		get { return m_progress.Percentage >= 100F; }
	}

	private bool m_isActive = true;
	private Progress m_progress;

	public override event Action<Progress> ActionEvent;

	private void OnValidate()
	{
		_desiredSwipe = ClampVector(_desiredSwipe, 0F, 1F);
		_errorBuffer = Mathf.Clamp(_errorBuffer, 0F, 360F);
	}

	private void Awake()
	{
		// Atan2(x, y) measures degrees from the +Y axis toward +X, so (0,1) gives 0, (1,1) gives
		// 45 and (1,0) gives 90.
		m_desiredAngle = Mathf.Atan2(_desiredSwipe.x, _desiredSwipe.y) * Mathf.Rad2Deg;
	}

	private void Update()
	{
		GetSwipe();
	}

	private void GetSwipe()
	{
		if (!ActiveState) return;

		if (Input.touchCount > 0)
		{
			var touch = Input.GetTouch(0).deltaPosition;
			// Moves whose x plus y sum is below the dead zone are ignored for this frame.
			if (touch.x + touch.y < _deadZoneSize)
				return;

			var angle = Mathf.Atan2(touch.x, touch.y) * Mathf.Rad2Deg;
			// Both bounds are strict, so a desired angle of 45 with a buffer of 10 accepts angles
			// between 35 and 55 but not 35 or 55 themselves.
			if (angle < m_desiredAngle + _errorBuffer && angle > m_desiredAngle - _errorBuffer)
			{
				m_progress = new Progress(0, 1, 1);
				if (ActionEvent != null)
					ActionEvent(m_progress);
			}
		}
	}

	private Vector2 ClampVector(Vector2 value, float min, float max)
	{
		var x = Mathf.Clamp(value.x, min, max);
		var y = Mathf.Clamp(value.y, min, max);

		return new Vector2(x, y);
	}
}
