/*
 * Passes clicks on its Button on as OnClick with this door's id, set through SetID. The button
 * listener is added in OnEnable and removed in OnDisable, so each enable period adds it exactly
 * once. SetDoorSprite rejects a null sprite.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StableDoor : MonoBehaviour, IStableDoor
{

	[SerializeField, Header("Button")] private Button _button;
	[SerializeField, Header("Image")] private Image _image;

	private int _id;

    public StableDoor()
    {
        
    }

	public void SetID(int id) {
		_id = id;
	}

	public event Action<int> OnClick;

	public void SetDoorSprite(Sprite sprite)
	{
		if (sprite == null)
		{
			throw new ArgumentNullException("sprite");
		}

		// Needs _image to be set in the inspector; the method checks only the sprite.
		_image.sprite = sprite;
	}

	void OnEnable()
	{
		// If no button was set in the inspector, falls back to a Button on the same object; if
		// there is none, clicks are not wired.
		if (_button == null)
		{
			_button = GetComponent<Button>();
		}

		if (_button != null)
		{
			_button.onClick.AddListener(Click);
		}
	}

	void OnDisable()
	{
		if (_button != null)
		{
			_button.onClick.RemoveListener(Click);
		}
	}

	void Click()
	{
		// The local copy keeps the handler in hand even if a subscriber leaves between the check
		// and the call.
		Action<int> tmpHandler = OnClick;

		if (tmpHandler != null)
		{
			tmpHandler(_id);
		}
	}
}
