using UnityEngine;
using UnityEngine.UI;

public class LoadTexture : MonoBehaviour {

	Image m_image;
	Sprite m_sprite;
	public string _textureLocation;

	void OnEnable()
	{
		// The Image is added on the first enable and reused on later ones.
		m_image = GetComponent<Image>();
		if (m_image == null)
		{
			m_image = gameObject.AddComponent<Image>();
		}
		// The path is relative to a Resources folder.
		m_sprite = Resources.Load<Sprite>(_textureLocation);

		m_image.sprite = m_sprite;
	}

}
