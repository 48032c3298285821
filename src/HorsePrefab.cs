/*
 * Unity UI view of one horse: it tints body and mane images, shows optional markings and spots
 * sprites, and displays the name in an input field. HorseFactory calls Instantiation with the
 * body, mane and persistent logic objects before setting markings, and that stored persistent
 * object is what SetName writes through when told to override. Colour setters keep each image's
 * existing alpha, and the sprite setters reject null sprites but tolerate unassigned optional
 * images.
 */
using UnityEngine.UI;
using System;
using UnityEngine;
using WelbeVel.HorseBraiding.SaveLoad;

public class HorsePrefab : MonoBehaviour, IHorse {

	#region Properties
	public GameObject GetGameObject
	{
		get{ return this.gameObject;}
	}

  	/// <summary>
  	/// Must be assigned in the Inspector, because SetBodyColor iterates it without a null check.
  	/// </summary>
  	[SerializeField]
    [Header("Body Image")]
	private Image[] _bodyImages;

    [SerializeField]
    [Header("Mane Images")]
    private Image[] _maneImages;

    [SerializeField]
    [Header("Markings Image Head (Optional)")]
    private Image _markingsImageHead;

    [SerializeField]
    [Header("Markings Image Body (Optional)")]
    private Image _markingsImageBody;

    [SerializeField]
    [Header("Spots Image Head (Optional)")]
    private Image _spotsImageHead;

    [SerializeField]
    [Header("Spots Image Body (Optional)")]
    private Image _spotsImageBody;

    [SerializeField]
    [Header("Horse Name")]
    private InputField _nameText;

    private IHorsePersitent _persitent;
    private IHorseBody _body;
    private IHorseMane _mane;
    private IHorseSpots _spots;
    private IHorseMarkings _markings;
    
    private BaseHorse m_baseHorse;

    public BaseHorse HorseBase
    {
        get { return m_baseHorse; }
        set { m_baseHorse = value; }
    }

    public InputField NameText
    {
        get { return _nameText; }
        set { _nameText = value; }
    }

    public bool IsInputFieldFocused
    {
        // Returns false when no input field is assigned instead of touching a null reference.
        get { return _nameText != null ? _nameText.isFocused : false; }
    }
    #endregion

    #region Instantion
    /// <summary>
    /// All three parts are required; body and mane colours are applied at once, and the name is
    /// shown without being written back because overrideName is false.
    /// </summary>
    public void Instantiation(IHorseBody body, IHorseMane mane, IHorsePersitent persitent)
    {
        if(body == null)
        {
            throw new ArgumentNullException("body");
        }

        if(mane == null)
        {
            throw new ArgumentNullException("mane");
        }

        if(persitent == null)
        {
            throw new ArgumentNullException("persitent");
        }
        _body = body;
        _mane = mane;
        _persitent = persitent;

		SetBodyColor (_body.Color);
		SetManeColor (_mane.Color);
		SetName(_persitent.Name,false);
    }

    public void SetHorseSpots(IHorseSpots horseSpots)
    {
        if(horseSpots == null)
        {
            throw new ArgumentNullException("horseSpots");
        }

        // _spots is replaced before the sprites are set, so a null sprite throws from its setter
        // after the stored spots have already changed.
        _spots = horseSpots;             

        SetSpotsHeadSprite(_spots.HeadSpots);
        SetSpotsBodySprite(_spots.BodySpots);

        if(_spotsImageHead != null)
        {
            _spotsImageHead.enabled = true;
        }

        if(_spotsImageBody != null)
        {
            _spotsImageBody.enabled = true;
        }
    }

    public void SetHorseMarkings(IHorseMarkings horseMarkings)
    {
        if(horseMarkings == null)
        {
            throw new ArgumentNullException("horseMarkings");
        }
        _markings = horseMarkings;

        SetMarkingsHeadSprite(_markings.HeadMarkings);
        SetMarkingsBodySprite(_markings.BodyMarkings);
        // Sprites and colour are applied first; afterwards each image is shown unless its sprite's
        // name is the literal string "null", in which case that image is hidden.
        SetMarkingsColor(_markings.MarkingColor);

        //Turn on here for marking
		if(_markingsImageHead != null && horseMarkings.HeadMarkings.name != "null")
        {
			_markingsImageHead.enabled = true;
		}
		else if(_markingsImageHead != null)
		{
			_markingsImageHead.enabled = false;
		}
		if(_markingsImageBody != null && horseMarkings.BodyMarkings.name != "null")
        {
			_markingsImageBody.enabled = true;
		}
		else if(_markingsImageBody != null)
		{
			_markingsImageBody.enabled = false;
		}
    }

    /// <summary>
    /// With overrideName false only the text field changes; true also stores the name in the
    /// persistent object, which needs Instantiation to have run first.
    /// </summary>
    public void SetName(string name, bool overrideName = false)
    {
        if(name == null)
        {
            throw new ArgumentNullException("name");
        }

        if(_nameText != null)
        {
            _nameText.text = name;
        }

        //Set new name
        if(overrideName)
        {
            _persitent.SetName(name, overrideName);
        }
    }
    #endregion
    #region Private
    private void SetBodyColor(Color color)
    {
		// Only the alpha comes from each image while rgb stays from the argument, e.g. red
		// (1,0,0,1) on an image with alpha 0.5 gives (1,0,0,0.5).
		foreach(Image image in _bodyImages)
		{
			color = new Color(color.r,color.g,color.b,image.color.a);
			image.color = color;
		}
    }

    private void SetManeColor(Color color)
    {
		// Same per-image alpha rule as the body; a null _maneImages, as left by RemoveManeImages,
		// makes this foreach throw.
		foreach(Image image in _maneImages)
		{
			color = new Color(color.r,color.g,color.b,image.color.a);
			image.color = color;
		}
    }

    private void SetMarkingsColor(Color color)
    {
		if(_markingsImageHead!= null)
		{
        	_markingsImageHead.color = color;
		}

		if(_markingsImageBody!= null)
		{
			_markingsImageBody.color = color;
		}
    }

    private void SetBodySprites(Sprite[] sprites)
    {
        if(sprites == null)
        {
            throw new ArgumentNullException("sprites");
        }

        if(_bodyImages == null)
        {
            throw new NullReferenceException("_bodyImages");
        }

        // Pairs images and sprites by index, so sprites needs at least as many entries as
        // _bodyImages; a null image is skipped and a null sprite clears the image.
        for (int i = 0; i < _bodyImages.Length; i++)
        {
            Image image = _bodyImages[i];
            Sprite sprite = sprites[i];

            if (image != null && sprite != null)
            {
                image.sprite = sprite;
            }

            if (image != null && sprite == null)
            {
                image.sprite = null;
            }
        }
    }

    private void SetManeSprites(Sprite[] sprites)
    {
        if(sprites == null)
        {
            throw new ArgumentNullException("sprites");
        }

        if(_maneImages == null)
        {
            throw new NullReferenceException("_maneImages");
        }

        // Same index pairing as SetBodySprites, applied to the mane images.
        for (int i = 0; i < _maneImages.Length; i++)
        {
            Image image = _maneImages[i];
            Sprite sprite = sprites[i];
            if (image != null && sprite != null)
            {
                image.sprite = sprite;
            }

            if (image != null && sprite == null )
            {
                image.sprite = null;
            }
        }
    }
	public void AddManeImages(Image[] images)
	{
		// The new images come first and the existing ones after them: [a, b] added to existing [c]
		// gives [a, b, c].
		_maneImages = MergeArrays<Image>(images,_maneImages);
	}

	public void RemoveManeImages()
	{
		_maneImages = null;
	}
	/// <summary>
	/// Both arrays are read for Length, so a null argument throws NullReferenceException, including
	/// AddManeImages after RemoveManeImages.
	/// </summary>
	T[] MergeArrays<T>(T[] array1, T[] array2)
	{
        var mergedArray = new T[array1.Length + array2.Length];
        for (int i = 0; i < array1.Length; ++i)
        {
            mergedArray[i] = array1[i];
        }
        for (int i = 0; i < array2.Length; ++i)
        {
            mergedArray[array1.Length + i] = array2[i];
        }
        return mergedArray;
	}
    private void SetMarkingsHeadSprite(Sprite sprite)
    {
        if(sprite == null)
        {
            throw new ArgumentNullException("sprite");
        }

        if (_markingsImageHead != null)
        {
            _markingsImageHead.sprite = sprite;
            // Resizes the image to the sprite's native pixel size; spots images keep their size.
            _markingsImageHead.SetNativeSize(); 
        }
    }

    private void SetMarkingsBodySprite(Sprite sprite)
    {
        if(sprite == null)
        {
            throw new ArgumentNullException("sprite");
        }

         if (_markingsImageBody != null)
        {
            _markingsImageBody.sprite = sprite;
            _markingsImageBody.SetNativeSize();
        }
    }

    /// <summary>
    /// Throws on a null sprite even when no spots head image is assigned.
    /// </summary>
    private void SetSpotsHeadSprite(Sprite sprite)
    {
        if(sprite == null)
        {
            throw new ArgumentNullException("sprite");
        }

        if (_spotsImageHead != null)
        {
            _spotsImageHead.sprite = sprite;
        }
    }

    private void SetSpotsBodySprite(Sprite sprite)
    {
        if(sprite == null)
        {
            throw new ArgumentNullException("sprite");
        }

        if (_spotsImageBody != null)
        {
            _spotsImageBody.sprite = sprite;
        }
    }
    #endregion
}
