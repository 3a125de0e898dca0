/*
 * Wraps Xamarin.Essentials Share.RequestAsync, sending the address, title and message to the
 * platform share sheet.
 */
using System;
using Xamarin.Essentials;
using System.Threading.Tasks;

namespace CalnoRex
{
    public class ShareTest
    {
        public async Task ShareUri(string uri, string title, string message)
        {
            await Share.RequestAsync(new ShareTextRequest
            {
                Uri = uri,
                Title = title,
                Text = message
            });
        }
    }
}
