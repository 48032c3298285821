/*
 * Runs a two-step hire. BuyGirl checks the balance and, if it covers the cost, remembers the
 * choice and opens a confirmation; otherwise it fires OnFailedPurchase. Purchase then stores the
 * ID under OwnedGirl, removes the currency and respawns the character.
 */
using UnityEngine;
using UnityEngine.Events;
using WelbeVel.Modules.Database.Views;

public class HirePanel : MonoBehaviour 
{
    public GirlSpawn girlSpawn;
    public AddCurrencyView currencyView;
    public GameObject hireConfirmation;
    public UnityEvent OnFailedPurchase;
    private int ID;
    private int cost;


    public void BuyGirl(int girlID, int gold)
    {
        if(gold <= currencyView._currency.Amount)
        {
            ID = girlID;
            cost = gold;
            hireConfirmation.SetActive(true);
        }
        else
        {
            if(OnFailedPurchase != null)
            {
                OnFailedPurchase.Invoke();
            }
        }
    }

    /// <summary>
    /// Uses the ID and cost remembered by BuyGirl, so BuyGirl must have succeeded first.
    /// </summary>
    public void Purchase()
    {
        PlayerPrefs.SetInt("OwnedGirl", ID);
        currencyView.RemoveCurrency(cost);
        SwitchGirls(ID);
    }

    private void SwitchGirls(int i)
    {
        girlSpawn.SpawnGirl(i);
    }
}
