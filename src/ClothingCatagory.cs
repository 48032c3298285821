/// <summary>
/// One clothing category of a girl and the ItemPool index chosen in it (-1 for none). A struct, so
/// a missing category reads as the default one.
/// </summary>
[System.Serializable]
public struct ClothingCatagory
{
    public int ID;
    public int item;
}
