// Stand-in for the Android host: starts MainActivity as Android does, then plays the user: prints the
// current IP the page shows, types FROM and TO (the arguments) into the page's two Entries, taps
// Start Scan and prints each row once the scan is done.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using NetworkScanner.Droid;
using NetworkScanner.Models;
using Xamarin.Forms;

new MainActivity().PerformCreate(null);
var page = (ContentPage)((NavigationPage)Application.Current.MainPage).CurrentPage;
var views = Descendants(page.Content).ToList();
Console.WriteLine(string.Join(" ", views.OfType<Label>().Take(2).Select(label => label.Text)));
var entries = views.OfType<Entry>().ToList();
entries[0].Text = args[0];
entries[1].Text = args[1];
((IButtonController)views.OfType<Button>().Single()).SendClicked();
var list = views.OfType<ListView>().Single();
while (list.IsRefreshing)
{
	Thread.Sleep(100);
}
foreach (ScanItem row in list.ItemsSource)
{
	Console.WriteLine($"{row.IpAddress}\t{row.HostName}\tPing: {row.PingTime}");
}

static IEnumerable<View> Descendants(View view) =>
	new[] { view }.Concat(view is Layout<View> layout ? layout.Children.SelectMany(Descendants) : Enumerable.Empty<View>());
