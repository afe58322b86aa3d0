/*
 * Service record pairing a service type with a company name and description, captioned for grid
 * binding.
 */
using System;
using System.ComponentModel;

namespace InvenToryComputer.Moodels
{
    class ServicesNameClass
    {
        [DisplayName("Service Type")]
        public string ServicName { get; set; }
        [DisplayName("Company Name")]
        public string ComName { get; set; }
        [DisplayName("Description")]
        public string Description { get; set; }
    }

}
