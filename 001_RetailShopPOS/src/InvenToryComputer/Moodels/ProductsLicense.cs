/*
 * Holds a product's name, key and expiry date.
 */
using System;

namespace InvenToryComputer.Moodels {
    public class ProductsLicense {
        public string Name { get; set; }
        public string Productkey { get; set; }
        public DateTime Expdate { get; set; }
    }
}
