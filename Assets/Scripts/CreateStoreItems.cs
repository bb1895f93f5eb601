/*
 * Builds the store's item list at start: each Item in itemList becomes a copy of sampleButton,
 * filled in through its SampleButton fields, stretched to the store panel's width and placed under
 * the content panel. Start looks up both panels by scene object name before PopulateList runs,
 * because the sizing reads storePanel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CreateStoreItems : MonoBehaviour
{
	public GameObject sampleButton;
	public List<Item> itemList;
	public Color buttonBackgroundColor;
	public Transform contentPanel;
	public RectTransform storePanel;

	void Start()
	{
		contentPanel = GameObject.Find("ContentPanel").GetComponent<Transform>();
		storePanel = GameObject.Find("StorePanel").GetComponent<RectTransform>();
		PopulateList();
	}

	void PopulateList()
	{
		foreach (var item in itemList)
		{
			GameObject newButton = Instantiate(sampleButton);
			SampleButton button = newButton.GetComponent<SampleButton>();

			button.GetComponent<LayoutElement>().minWidth = storePanel.rect.width;
			// An empty name or price leaves the template button's own text in place.
			if (item.itemNameAmountText != string.Empty)
			{
				button.itemNameAmountText.text = item.itemNameAmountText;
			}
			button.itemImage.sprite = item.itemImage;
			if (item.itemPriceText != string.Empty)
			{
				button.itemPriceText.text = item.itemPriceText;
			}
			button.itemPriceImage.sprite = item.itemPriceImage;
			button.button.onClick = item.thingToDo;
			newButton.transform.SetParent(contentPanel);
			// SetParent keeps world scale by default, so local scale is reset to one.
			newButton.transform.localScale = new Vector3(1, 1, 1);
			button.GetComponent<Image>().color = ButtonIconsScript.ToOpaqueColor(buttonBackgroundColor);
		}
	}
}
