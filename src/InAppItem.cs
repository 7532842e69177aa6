/*
 * Catalog entry for one store product; Type decides the ProductType it is registered with.
 */
using UnityEngine;
using UnityEngine.Purchasing;


[System.Serializable]
public class InAppItem
{
    public int id;
    public enum IAP_Type { Consumable, Non_Consumable, Subscription }
    public IAP_Type Type;
    public string IAP_Title, IAP_Description;
    public string IAP_Price;
    public string IAP_ID;

}
