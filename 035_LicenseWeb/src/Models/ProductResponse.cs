/*
 * Holds an integer result, a list of product id and name pairs, and a single product name and zone
 * name; GetProductName deserializes its reply into this type.
 */
using System.Collections.Generic;

using LicenseWeb.Enums;

namespace LicenseWeb.Models
{
    public class ProductResponse
    {
        public class Product
        {
            public uint ID { get; set; }
            public string Name { get; set; }
        }

        public int Result { get; set; }
        public List<Product> Products { get; set; }
        public string ProductName { get; set; }
        public string ZoneName { get; set; }
    }
}
