using UnityEngine;
using UnityEngine.UI;

public class LoadTexture : MonoBehaviour {

	Image m_image;
	Sprite m_sprite;
	public string _textureLocation;

	void OnEnable()
	{
		// Each enable adds another Image component to this object.
		m_image = gameObject.AddComponent<Image>();
		// The path is relative to a Resources folder.
		m_sprite = (Sprite)Resources.Load(_textureLocation);

		m_image.sprite = m_sprite;
	}

}
