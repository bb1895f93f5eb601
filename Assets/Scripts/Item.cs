/*
 * Serializable store entry holding name and price texts, their sprites, and a button click event.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

//used for store item purchase
[Serializable]
public class Item
{
    public string itemNameAmountText;
    public Sprite itemImage;
    public string itemPriceText;
    public Sprite itemPriceImage;
    public Button.ButtonClickedEvent thingToDo;
}
