// BelteTix.Data.ErrorSetting: record of the program's own data model, as the screens and the Web API use it.
namespace BelteTix.Data
{
    public class ErrorSetting
    {
        public int RecId { get; set; }
        public byte CaptureError { get; set; }
        public int MailSend { get; set; }
        public string Smtp { get; set; }
        public string Port { get; set; }
        public string Sender { get; set; }
        public string Password { get; set; }
        public string Recivers { get; set; }
        public State State { get; set; }
    }
}
