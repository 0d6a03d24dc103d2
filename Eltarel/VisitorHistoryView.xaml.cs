/*
 * Fetches the visit history on a worker thread as soon as the view is built. It then binds the
 * parsed list to listView and forwards row taps and cancel clicks to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Eltarel.Model;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    /// <summary>
    /// The stored user's earlier visitors; a tapped row is handed to OnListTap.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitorHistoryView : ContentView
    {
        public event EventHandler Oncancel;
        public event Action<ProprietorVisitHistory> OnListTap;

        public VisitorHistoryView()
        {
            InitializeComponent();
            // LoadItems is async void, so the constructor returns before the list is filled.
            LoadItems();
        }

        async void LoadItems()
        {
            List<ProprietorVisitHistory> list = null;
            await Task.Run(() =>
            {
                try
                {
                    string url = App.Datacore.GetLoginUrl();
                    // The endpoint is rebuilt from the login address on each load, so a changed
                    // login address is picked up.
                    App.QrcodeService.url = url + (url.EndsWith("/") ? "" : "/") + "qrcode.asmx";
                    string json = App.QrcodeService.GetProprietorVisitHistory(App.Datacore.GetUserInfo().id, 0);
                    list = JsonConvert.DeserializeObject<List<ProprietorVisitHistory>>(json);
                }
                catch (Exception) { }
            });
            // Any failure in fetching or parsing is caught and leaves list null, so the list
            // simply shows nothing. This line runs after the await, once the worker thread has
            // finished.
            listView.ItemsSource = list;
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            // ItemsSource is only ever set to the deserialized list, so each tapped item is a
            // ProprietorVisitHistory.
            OnListTap?.Invoke((ProprietorVisitHistory)e.Item);
        }

        void OnCancelClicked(object sender, EventArgs e)
        {
            Oncancel?.Invoke(this, e);
        }
    }
}
