/*
 * Sends one SMS through Twilio with the account SID, token and sender number from SystemSettings,
 * and returns a status string. On failure it returns the exception message and also shows the full
 * exception in a dialog.
 */
using System;
using System.Threading.Tasks;
using System.Windows;

namespace melneDex.SMS
{
    public class ClsSendSms
    {
        public static async Task<string> SendTwilioSMS(string phoneNumber, string sms)
        {
            string returnMessage = string.Empty;
            string bodySMS = sms;
            string twilioAccountSid = RetailShop_POS.GernalClasses.SystemSettings.AccountSID;
            string twilioAuthToken = RetailShop_POS.GernalClasses.SystemSettings.Token;
            string twilioPhoneNumber = RetailShop_POS.GernalClasses.SystemSettings.SenderID;
            // Init is outside the try, so an exception here reaches the caller instead of the
            // dialog.
            Twilio.TwilioClient.Init(twilioAccountSid, twilioAuthToken);
            try
            {
                // This setting is process-wide and affects every later connection, not just this
                // send.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                var twillioResult =
                    await Twilio.Rest.Api.V2010.Account.MessageResource.CreateAsync(
                        new Twilio.Types.PhoneNumber(phoneNumber),
                        from: new Twilio.Types.PhoneNumber(twilioPhoneNumber),
                        body: bodySMS);
                // The status text is joined to "Message sent" with no space between them.
                returnMessage = $"{twillioResult.Status}Message sent";
            }
            catch (Exception err)
            {
                returnMessage = err.Message;
                MessageBox.Show(err.ToString());
            }
            return returnMessage;
        }
    }
}
