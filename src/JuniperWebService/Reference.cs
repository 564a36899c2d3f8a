namespace BelteTix.JuniperWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void getBookingListCompletedEventHandler(object sender, getBookingListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void getBookingsCompletedEventHandler(object sender, getBookingsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void setBookingDocumentsCompletedEventHandler(object sender, setBookingDocumentsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void showModuleTypeCompletedEventHandler(object sender, showModuleTypeCompletedEventArgs e);
}
