/*
 * Pairs a category index with an item index, which GirlController.ChangeClothes(ClothesID)
 * unpacks.
 */
using UnityEngine;

public class ClothesID : MonoBehaviour
{
    public int catagoryID;
    public int itemID;
}
