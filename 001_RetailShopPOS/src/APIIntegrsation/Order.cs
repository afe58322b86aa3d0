/*
 * A flat record of one order's header: totals, delivery, voucher, commission and status fields,
 * plus the customer's and merchant's names and contact details. Every member is an auto-property.
 * All but three are strings, so amounts, flags and dates arrive as text and must be parsed by
 * whoever uses them. Product nests one of these under its order property.
 */
namespace APIIntegrsation
{
    public class Order
    {
        public string order_id { get; set; }
        public string merchant_id { get; set; }
        public string client_id { get; set; }
        /// <summary>
        /// Kept here as raw text. Product.json_details is typed as JsonDetails instead, so reading
        /// cart lines through this class needs a separate parse step.
        /// </summary>
        public string json_details { get; set; }
        public string trans_type { get; set; }
        public string payment_type { get; set; }
        /// <summary>
        /// This and the tax and total fields below are strings. Any arithmetic needs a conversion
        /// first, and the caller must handle an empty or null value.
        /// </summary>
        public string sub_total { get; set; }
        public string tax { get; set; }
        public string taxable_total { get; set; }
        public string total_w_tax { get; set; }
        public string status { get; set; }
        public string stats_id { get; set; }
        public string viewed { get; set; }
        public string delivery_charge { get; set; }
        /// <summary>
        /// Date and time are held as separate strings, and combining them is left to the caller.
        /// </summary>
        public string delivery_date { get; set; }
        public string delivery_time { get; set; }
        public string delivery_asap { get; set; }
        public string delivery_instruction { get; set; }
        public string voucher_code { get; set; }
        public string voucher_amount { get; set; }
        public string voucher_type { get; set; }
        public string cc_id { get; set; }
        public string date_created { get; set; }
        public string date_modified { get; set; }
        public string ip_address { get; set; }
        public string order_change { get; set; }
        public string payment_provider_name { get; set; }
        public string discounted_amount { get; set; }
        public string discount_percentage { get; set; }
        public string percent_commision { get; set; }
        public string total_commission { get; set; }
        public string commision_ontop { get; set; }
        public string merchant_earnings { get; set; }
        public string packaging { get; set; }
        public string cart_tip_percentage { get; set; }
        public string cart_tip_value { get; set; }
        public string card_fee { get; set; }
        public string donot_apply_tax_delivery { get; set; }
        public string order_locked { get; set; }
        public string request_from { get; set; }
        /// <summary>
        /// Typed as object rather than string, so it can hold any value shape assigned to it,
        /// including null.
        /// </summary>
        public object mobile_cart_details { get; set; }
        public string points_discount { get; set; }
        public string apply_food_tax { get; set; }
        public string order_id_token { get; set; }
        public string admin_viewed { get; set; }
        public string merchantapp_viewed { get; set; }
        public string dinein_number_of_guest { get; set; }
        public string dinein_special_instruction { get; set; }
        public string critical { get; set; }
        public string commision_type { get; set; }
        public string calculation_method { get; set; }
        public string request_cancel { get; set; }
        public string request_cancel_viewed { get; set; }
        public string request_cancel_status { get; set; }
        public string sofort_trans_id { get; set; }
        public string dinein_table_number { get; set; }
        public string printed { get; set; }
        public string payment_gateway_ref { get; set; }
        public string service_charges { get; set; }
        public object cancel_reason { get; set; }
        public string distance { get; set; }
        public string android_printed { get; set; }
        /// <summary>
        /// The name, address and contact fields from here down exist on Order but not on Product.
        /// Product reaches them only through its nested order.
        /// </summary>
        public string full_name { get; set; }
        /// <summary>
        /// Typed as object, like cancel_reason and mobile_cart_details.
        /// </summary>
        public object credit_card_number { get; set; }
        public string email_address { get; set; }
        public string merchant_name { get; set; }
        public string restaurant_slug { get; set; }
        public string full_address { get; set; }
        public string location_name { get; set; }
        public string contact_phone { get; set; }
    }
}
