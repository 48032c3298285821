/// <summary>
/// An item pool that can store its current item into a clothing category with this ID.
/// </summary>
public class Catagory : Zenrodor.ItemPool
{
    public int ID;
    
    ClothingCatagory _catagory;

    /// <summary>
    /// The category is created in Awake with the serialized ID, so the ID must be set before that.
    /// </summary>
    void Awake()
    {
        _catagory = new ClothingCatagory();
        _catagory.ID = ID;
    }

    /// <summary>
    /// Saves the current item into this catagory
    /// </summary>
    public void SaveState()
    {
        _catagory.item = CurrentItem;
    }

    /// <summary>
    /// Gets a catagory with all the chosen clothes
    /// </summary>
    public ClothingCatagory GetCatagory()
    {
        return _catagory;
    }
}
