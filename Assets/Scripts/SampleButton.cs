/*
 * Holds the UI references CreateStoreItems fills in per store entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class SampleButton : MonoBehaviour
{
	public Button button;
	public Text itemNameAmountText;
	public Image itemImage;
	public Text itemPriceText;
	public Image itemPriceImage;
}
