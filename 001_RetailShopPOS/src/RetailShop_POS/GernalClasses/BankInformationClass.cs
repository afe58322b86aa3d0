/*
 * Plain holder of five string properties with no logic.
 */
namespace RetailShop_POS.GernalClasses
{
   internal class BankInformationClass
    {
      /// <summary>
      /// DisplayName sets the label that data-bound grids show; properties without it show their
      /// own name.
      /// </summary>
      [System.ComponentModel.DisplayName("Name")]

      public string bankName { set; get; }
      public string IBAN { set; get; }
      public string Swift { set; get; }
        [System.ComponentModel.DisplayName("Sort No")]

        public string sortNo { set; get; }
        [System.ComponentModel.DisplayName("AC.No")]

        public string AcountNo { set; get; }

    }
}
