/*
 * Expense row holding date, name, description and decimal charges, with column captions set
 * through DisplayName for grid binding.
 */
using System;
using System.ComponentModel;

namespace InvenToryComputer.Moodels
{
    class ExpItems
    {
        [DisplayName("Expens Date")]
        public DateTime Expdate { get; set; }
        [DisplayName("Expens Name")]
        public string ExpName { get; set; }
        [DisplayName("Desciption")]
        public string Desciption{ get; set; }
        [DisplayName("Charges")]
        public Decimal Charges { get; set; }
    }
}
