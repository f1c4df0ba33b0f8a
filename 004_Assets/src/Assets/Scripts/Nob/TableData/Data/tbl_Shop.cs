/*
 * A serializable shop row with no behavior: goods type and display strings, a visibility flag and
 * buyMax, inventory check fields, buy type and price fields, reward and mileage values, freeTime
 * and freeIndex, per-store SKU strings and a retAddIndex.
 */
using System;
using UnityEngine;
using NobDefine;
using SerializableCollections;

namespace NobTableData
{
    [Serializable]
    public class ShopTableData : TableBase
    {
        [SerializeField, HideInInspector]
        public SHOP_TYPE goodsType;
        [SerializeField, HideInInspector]
        public bool isShowShop;
        [SerializeField, HideInInspector]
        public int buyMax;
        [SerializeField, HideInInspector]
        public string goodsIcon;
        [SerializeField, HideInInspector]
        public string goodsName;
        [SerializeField, HideInInspector]
        public INVENTORY_TYPE InventoryType;
        [SerializeField, HideInInspector]
        public int invenCheckValue;
        [SerializeField, HideInInspector]
        public ITEM_TYPE goodsBuyType;
        [SerializeField, HideInInspector]
        public ITEM_TYPE SubType;
        /// <summary>
        /// goodsBuyValue and goodsBuyValueiOS are separate ints, so the two prices can differ, and
        /// nothing in this row chooses between them.
        /// </summary>
        [SerializeField, HideInInspector]
        public int goodsBuyValue;
		[SerializeField, HideInInspector]
        public int goodsBuyValueiOS;
        [SerializeField, HideInInspector]
        public int rewardIndex;
        [SerializeField, HideInInspector]
        public int getMileageValue;
        [SerializeField, HideInInspector]
        public bool isGetByMail;
        [SerializeField, HideInInspector]
        public float freeTime;
        [SerializeField, HideInInspector]
        public int freeIndex;
        /// <summary>
        /// The three SKU strings, one per store, sit side by side; none has an initializer, so each
        /// is null on a new instance until it is assigned.
        /// </summary>
        [SerializeField, HideInInspector]
        public string sku_android;
        [SerializeField, HideInInspector]
        public string sku_ios;
        [SerializeField, HideInInspector]
        public string sku_oneStore;
        [SerializeField, HideInInspector]
        public int retAddIndex;

    }
}
