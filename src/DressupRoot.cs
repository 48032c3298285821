/*
 * Creates a DressupContext in Awake, passing itself as the context view.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using strange.extensions.context.impl;

public class DressupRoot : ContextView
{	
	private void Awake()
	{
		context = new DressupContext (this);		
	}
}
