/*
 * Declares the handler signature for events that pass a sender and OfferEventArgs.
 */
namespace Com.HP.App.HPAppTools
{
    public delegate void OfferEventHandler(object sender, OfferEventArgs e);
}
