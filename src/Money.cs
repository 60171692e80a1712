/*
 * Holds the coin balance, loading it from PlayerPrefs in Start and writing it back after each
 * change. SubtractMoney spends only when the balance covers the cost, and otherwise shows a
 * NoMoney dialog. AddMoney plays the coin sound if one is set, caps the balance at 9999 and
 * redraws DrawWindowMoney when that object exists.
 */
using UnityEngine;

public class Money : MonoBehaviour 
{
    private const int MAX_MONEY = 9999;
    public int money;
    public int videoRewardedMoney = 40;
	public string moneySumOption_Name;
    public string coinsSound;

    void Start()
    {
        // A first start saves the coins set in the inspector, so the balance is kept from then on.
        if (!PlayerPrefs.HasKey(moneySumOption_Name))
        {
            PlayerPrefs.SetInt(moneySumOption_Name, money);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.HasKey(moneySumOption_Name))
        {
            money = PlayerPrefs.GetInt(moneySumOption_Name);
        }  
    }

    public bool SubtractMoney(int _money)
    {
        bool isSubtract = false;
        // Equal amounts are allowed: a balance of 30 can pay 30, leaving 0. Paying 31 returns
        // false and leaves the balance unchanged.
        if (money >= _money)
        {
            money -= _money;
            if(GameObject.Find("DrawWindowMoney"))
                GameObject.Find("DrawWindowMoney").GetComponent<DrawNumber>().DrawValue(money);
            if (PlayerPrefs.HasKey(moneySumOption_Name))
            {
                PlayerPrefs.SetInt(moneySumOption_Name, money);
                PlayerPrefs.Save();
            }
            isSubtract = true;
        }
        else
        {
            GameObject.FindGameObjectWithTag("DialogBoxManager").GetComponent<DialogBoxManager>().ShowDialog("NoMoney");
        }
        return isSubtract;
    }

    public void AddMoney(int _money)
    {
        money += _money;

        if (GameObject.Find("Sound") && coinsSound != null && !coinsSound.Equals(string.Empty))
        {
            GameObject.Find("Sound").GetComponent<Sound>().PlaySound(coinsSound);
        }

        // The cap is applied after adding, so 9990 + 40 = 10030 is saved and shown as 9999.
        if (money > MAX_MONEY)
        {
            money = MAX_MONEY;
        }
        if (PlayerPrefs.HasKey(moneySumOption_Name))
        {
            PlayerPrefs.SetInt(moneySumOption_Name, money);
            PlayerPrefs.Save();
        }       
        if (GameObject.Find("DrawWindowMoney"))
            GameObject.Find("DrawWindowMoney").GetComponent<DrawNumber>().DrawValue(money);
    }
}
