/*
 * Lists visitor requests fetched from a web service and lets the user approve or reject each one.
 * LoadItems clears the bound collection, calls the service on a background thread, and turns each
 * returned record into a display item with labelled text. Visits whose end time has passed get a
 * visibility flag of "False". The list reloads on page appearance, on pull-to-refresh and after
 * each approve or reject call. The approve and reject handlers reuse the service URL that
 * LoadItems last set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Eltarel.Model;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Eltarel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VisitorApplyView : ContentPage
    {
        public event EventHandler OnBackRequest;
        const string permitFailed = "抱歉,审批失败,请稍后重试";
        /// <summary>
        /// Set as the list's ItemsSource once in the constructor and refilled in place, so the view
        /// follows its collection-change notifications.
        /// </summary>
        ObservableCollection<ProprietorsVisitorItem> pvItems = new ObservableCollection<ProprietorsVisitorItem>();

        public VisitorApplyView()
        {
            this.InitializeComponent();
            this.listView.IsPullToRefreshEnabled = true;
            this.listView.Refreshing += (sender, e) =>
            {
                this.LoadItems();
            };
            this.listView.ItemsSource = pvItems;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.LoadItems();   
        }

        /// <summary>
        /// Callers do not await this, and every exception is swallowed.
        /// </summary>
        public async void LoadItems()
        {
            try
            {
                // Cleared before fetching, so a failed load leaves an empty list rather than stale
                // items.
                this.pvItems.Clear();
                List<ProprietorsVisitor> list = null;
                await Task.Run(() =>
                {
                    try
                    {
                        UserInfo user = App.Datacore.GetUserInfo();
                        string url = App.Datacore.GetLoginUrl();
                        if (url.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) != (url.Length - 1))
                        {
                            url = url + "/qrcode.asmx";
                        }
                        else
                        {
                            url = url + "qrcode.asmx";
                        }
                        // Stored on the shared service object, where the later PermitVisitor calls
                        // pick it up.
                        App.QrcodeService.url = url;
                        string json = App.QrcodeService.GetVisitors(user.id, 0);
                        // Any failure in this block, including a null URL or bad JSON, is
                        // swallowed, so list stays null and nothing is added.
                        list = JsonConvert.DeserializeObject<List<ProprietorsVisitor>>(json);
                    }
                    catch (Exception) { }
                });

                // The pull-to-refresh spinner stops whether or not loading succeeded.
                this.listView.IsRefreshing = false;
                if (list!=null)
                {
                    foreach(var item in list) {
                        ProprietorsVisitorItem pvItem = new ProprietorsVisitorItem();
                        pvItem.VisitorId = item.VisitorId.ToString();
                        pvItem.Name = item.Name.ToString();
                        pvItem.Phone = string.Format("手机号:{0}", item.Phone.ToString());
                        pvItem.IdNumber = string.Format("身份证号:{0}", item.IdNumber.ToString());
                        pvItem.WithcarDisplay = string.Format("是否开车:{0}", item.WithcarDisplay.ToString());
                        pvItem.VisitBeginTime = string.Format("开始访问:{0}", item.VisitBeginTime.ToString());
                        pvItem.VisitEndTime = string.Format("结束访问:{0}", item.VisitEndTime.ToString());
                        //如果当前访问已经过期 按钮就不可用
                        DateTime endTime = DateTime.Parse(item.VisitEndTime.ToString());
                        if (endTime<DateTime.Now)
                        {
                            // Kept as the strings "True"/"False" rather than a bool, for whatever
                            // binding reads this field.
                            pvItem.visible = "False";
                        }else
                        {
                            pvItem.visible = "True";
                        }
                        this.pvItems.Add(pvItem);
                    }

                    this.listView.ItemsSource = this.pvItems;
                }
            }
            catch (Exception) { }
        }

        async void OnAdoptButtonClicked(object sender, EventArgs e)
        {
            // The visitor id is the ToString of the button's BindingContext, so the row binding
            // must supply the id itself.
            string visitorId = ((Button)sender).BindingContext.ToString();
            try
            {
                // The service call blocks, so it runs off the UI thread; no answer is a failure.
                string json = await Task.Run(() => App.QrcodeService.PermitVisitor(visitorId,true));
                // A non-empty reply is shown as is. The alert is not awaited, so the reload starts
                // while it is still open.
                this.DisplayAlert("提示", string.IsNullOrEmpty(json) ? permitFailed : json, "确定");
                this.LoadItems();
            }
            catch(Exception){ this.DisplayAlert("提示", permitFailed, "确定"); }
        }
        /// <summary>
        /// Same flow as the approve handler, but passes false to PermitVisitor.
        /// </summary>
        async void OnRejectButtonClicked(object sender, EventArgs e)
        {
            string visitorId = ((Button)sender).BindingContext.ToString();
            try
            {
                string json = await Task.Run(() => App.QrcodeService.PermitVisitor(visitorId, false));
                this.DisplayAlert("提示", string.IsNullOrEmpty(json) ? permitFailed : json, "确定");
                this.LoadItems();
            }
            catch (Exception) { this.DisplayAlert("提示", permitFailed, "确定"); }
        }


    }
}
