/*
 * Coin product type whose overridden purchase hook has an empty body.
 */
using UnityEngine;

using WelbeVel.IAP;

public class CoinPurchase : DefaultProduct {
    public CoinPurchase ()
    {

    }

	protected override void ProductPurchase()
	{
	}

}
