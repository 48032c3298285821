/*
 * Cycles one Image through an array of border sprites, wrapping at both ends. position starts at
 * 0, but no sprite is assigned until the first step.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwitchBorder : MonoBehaviour {

	public Image _border;
	public Sprite[] _borders;
	private int position = 0;

	public void NextBorder(){
		position ++;
		if(position >= _borders.Length){
			position = 0;
		}
		_border.sprite = _borders[position];
	}

	public void PreviousBorder(){
		position --;
		if(position < 0){
			position = _borders.Length -1;
		}
		_border.sprite = _borders[position];
	}
}
