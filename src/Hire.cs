/*
 * A hire button for one character. On enable it shows Hired in green if the stored OwnedGirl
 * preference equals girlID, and shows its cost otherwise. Pressing it passes girlID and cost to
 * HirePanel unless the character is already hired.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hire : MonoBehaviour
{
    public int girlID;
    public int cost;
    public bool hired = false;
    public Image button;
    public Text text;
    public HirePanel hirePanel;

    private void OnEnable()
    {
        CheckHire();
    }

    private void CheckHire()
    {
        if (PlayerPrefs.GetInt("OwnedGirl", 0) == girlID)
        {
            hired = true;
            text.text = "Hired";
            button.color = new Color(0.1f, 1f, 0, 1);
        }
        else
        {
            hired = false;
            text.text = cost + " Gold";
            button.color = Color.white;
        }
    }

    public void HireGirl()
    {
        if (!hired)
        {
            hirePanel.BuyGirl(girlID, cost);
        }
    }
}
