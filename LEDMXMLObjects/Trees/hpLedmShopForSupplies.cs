using System;

namespace Com.HP.HPXML.DD.LEDMObjects
{
    /// <summary>
    /// What the printer tells the supplies-ordering site about itself and its cartridges
    /// (ShopForSupplies); the program passes the document on as it is.
    /// </summary>
    public class hpLedmShopForSupplies : LowEndDataModel
    {
        public hpLedmShopForSupplies()
        {
        }

        public hpLedmShopForSupplies(hpLedmDiscoveryTree discoveryTree)
            : base(discoveryTree)
        {
        }

        public hpLedmShopForSupplies(byte[] xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }

        public hpLedmShopForSupplies(string xml, hpLedmDiscoveryTree discoveryTree)
            : base(xml, discoveryTree)
        {
        }
    }
}
