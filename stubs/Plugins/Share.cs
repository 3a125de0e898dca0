// Stand-in for Xamarin.Essentials' Share, built instead of the package: off a phone the package
// throws NotImplementedInReferenceAssemblyException. The share sheet writes what it was handed.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class ShareTextRequest
    {
        public string Uri { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            Console.WriteLine("Sharing " + request.Title + ": " + request.Text + " " + request.Uri);
            return Task.CompletedTask;
        }
    }
}
