/*
 * Credits bought currency: each purchase stores its amount as a pending PlayerPrefs reward, which
 * CashADs or MedalAdds then add to the saved total and show in a label.
 */
using UnityEngine;
using UnityEngine.UI;
public class BuyProdectIAP : MonoBehaviour
{
	public Text TxtDoller, TxtMedal;
	void Awake()
	{
		string encodedPublicKey = "your public key from the Android developer portal here";
		encodedPublicKey = "YOUR_ANDROID_LICENSE_PUBLIC_KEY";
		Invoke("InitialCall",1.0f);
	}
	void InitialCall()
	{
		string[] products =
		{
			"cash210",
	"cash450","cash1150",
			"cash2400",
			"cash5000",
			"45medals",
			"97medals",
			"250medals",
			"520medals",
			"1200medals",

			"removeads"
		};
	}
	private void Start()
	{
		// Pending rewards start at zero each run.
		PlayerPrefs.SetInt("RewardCash", 0);
		PlayerPrefs.SetInt("RewardMedal", 0);
	}
	private void Update()
	{
    }
	public void BuyItemCash(int cash)
	{
		Debug.Log("cash" + cash);
		// Product id is "cash" plus the amount, e.g. 450 gives "cash450".
		Billing.Store.Purchase("cash" + cash, delegate {
			PlayerPrefs.SetInt("RewardCash", cash);
			CashADs();
		});
	}
	public void BuyItemMedal(int Medal)
	{
		Debug.Log(Medal + "medals");
		// Amount comes first here: 97 gives "97medals".
		Billing.Store.Purchase(Medal + "medals", delegate {
			PlayerPrefs.SetInt("RewardMedal", Medal);
			MedalAdds();
		});
	}
	public void Removeads()
	{
	}
	public void CashADs()
	{
		PlayerPref.TotalDoller = PlayerPrefs.GetInt("TotalDoller");
		// E.g. a saved total of 100 plus a pending 450 becomes 550.
		PlayerPref.TotalDoller += PlayerPrefs.GetInt("RewardCash");
		PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
		TxtDoller.text = PlayerPref.TotalDoller.ToString();
		// Clearing the pending reward keeps a second call from adding it again.
		PlayerPrefs.SetInt("RewardCash", 0);
	}
	public void MedalAdds()
	{
		PlayerPref.TotalMedal = PlayerPrefs.GetInt("TotalMedal");
		PlayerPref.TotalMedal += PlayerPrefs.GetInt("RewardMedal");
		PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
		PlayerPrefs.SetInt("RewardMedal", 0);
		TxtMedal.text = PlayerPref.TotalMedal.ToString();
	}
}
