/*
 * When disabled, destroys each listed Image component and then this component, so the cleanup runs
 * only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnLoadTexture : MonoBehaviour {

	public Image[] m_images;

	void OnDisable()
	{
		foreach (var item in m_images) {
			Destroy(item);
		}
		Destroy (this);
	}
}
