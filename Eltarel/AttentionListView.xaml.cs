/*
 * Shows a user's attendance records for a chosen month window as a grouped list, optionally
 * filtered to one kind of exception, and lets the user attach a note to a record. The host sets
 * AttentionType and AttentionMonth and then calls LoadItems; pull-to-refresh and a saved note call
 * it again. LoadItems fetches records from the web service on a background task, then fills the
 * shared attItems collection with up to two month groups. Tapping a row opens an InputView
 * overlay, and its OK handler sends the note through UpdateNotes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Eltarel.Model;
using Newtonsoft.Json;


namespace Eltarel
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AttentionListView : ContentView
    {
        public event EventHandler OnBackRequest;

        /// <summary>
        /// Selects the filter used in LoadItems. Late, Absent, EarlyLeave and OverTime each drop
        /// records that lack that exception, and AllException also changes the type sent to the
        /// server.
        /// </summary>
        public ExceptAttention AttentionType { get; set; }
        /// <summary>
        /// Month offset from now: 0 for the current month, negative for earlier ones. It sets both
        /// the request range and the two groups built from the reply.
        /// </summary>
        public int AttentionMonth { get; set; }

        /// <summary>
        /// Bound once as the list's ItemsSource and changed in place, so the ListView follows Clear
        /// and Add without needing a new source. Each element is one month header with its rows.
        /// </summary>
        ObservableCollection<AttListItemGroup> attItems = new ObservableCollection<AttListItemGroup>();

        public AttentionListView()
        {
            InitializeComponent();

            
            AttentionType = ExceptAttention.NoException;


            // Setting SelectedItem back to null lets the same row be tapped again. That reset
            // raises ItemSelected once more with a null item, which the null check skips.
            listView.ItemSelected += (sender,e) => 
            {
                try
                {
                    AttListItem s = (sender as ListView).SelectedItem as AttListItem;
                    if (s != null && s.AttDate.Length >0)
                    {
                        //选中打卡素条目,弹出备注编辑窗口
                        showUpdateNoteDlg(s.AttDate);
                    }

                    (sender as ListView).SelectedItem = null;
                }
                catch (Exception ex)
                {

                }
            };

            listView.IsPullToRefreshEnabled = true;
            // Pull-to-refresh reloads everything. LoadItems sets IsRefreshing back to false once
            // the request has ended, whether or not data arrived.
            listView.Refreshing += (sender,e) => { LoadItems(); };
            listView.ItemsSource = attItems;
            
            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.Tapped += (sender,e) => 
            {
                OnBackRequest(sender, e);
            };
            ImageBack.GestureRecognizers.Add(tap);

        }


        /// <summary>
        /// Runs as async void, so callers cannot await it and several calls may overlap. The list
        /// is cleared at once, the request runs on a thread-pool task, and the rows are rebuilt
        /// after it. Any failure in the request leaves the list empty.
        /// </summary>
        public async void LoadItems()
        {
            attItems.Clear();

            List<AttRecord> list = null;
            await Task.Run(() =>
            {
                try
                {
                    //从WEB服务器请求列表数据

                    //定位服务器
                    UserInfo info = App.Datacore.GetUserInfo();
                    string addr = App.Datacore.GetLoginUrl();
                    // True when the address ends in a slash, so no second slash is added. An empty
                    // address also matches, since both sides are -1, and becomes just the service
                    // file name.
                    if (addr.LastIndexOf("/", StringComparison.OrdinalIgnoreCase) == addr.Length - 1)
                    {
                        addr += "qrcode.asmx";
                    }
                    else
                    {
                        addr += "/qrcode.asmx";
                    }
                    // The service client's url is shared state, so it is set here before every
                    // call.
                    App.QrcodeService.url = addr;

                    int type = 0;
                    //打卡记录时间范围
                    //取当月的考勤
                    string start = DateTime.Now.ToString("yyyy-MM-01 00:00:00");
                    string end = DateTime.Now.ToString("yyyy-MM-dd 23:59:59");
                    // For an offset below zero the range is a whole month: with AttentionMonth -1
                    // in month 5, start is month 4 day 1 and end is month 5 day 1 at midnight.
                    if (AttentionMonth < 0)
                    {   //取上个月的考勤
                        DateTime lastMonth = DateTime.Now.AddMonths(AttentionMonth);
                        DateTime thisMonth = DateTime.Now.AddMonths(AttentionMonth + 1);

                        start = String.Format("{0:0000}-{1:00}-1 00:00:00", lastMonth.Year, lastMonth.Month);
                        end = String.Format("{0:0000}-{1:00}-1 00:00:00", thisMonth.Year, thisMonth.Month);
                    }

                    // Type 1 asks the server for all records, and 0 asks for exceptions only.
                    if (AttentionType == ExceptAttention.AllException)
                    {   //取全部统计
                        type = 1;
                    }
                    else
                    {   //统计异常
                        type = 0;
                    }
                    string res = App.QrcodeService.getattendance(info.id, type, start, end);
                    // A failed call or bad JSON lands in the empty catch, so list stays null and
                    // nothing is shown.
                    list = JsonConvert.DeserializeObject<List<AttRecord>>(res);

                    
                }
                catch (Exception ex)
                {
                }
            });
            listView.IsRefreshing = false;

            if (list != null)
            {
                //将验证列表中的数据解析,填充到listview显示
                try
                {
                    
                    DateTime t = DateTime.Now;
                    // The first group covers the month before the offset month: with
                    // AttentionMonth 0 in month 5 it is month 4, and the second group below is
                    // month 5.
                    DateTime dat = t.AddMonths(AttentionMonth-1);
                    AttListItemGroup items = new AttListItemGroup();
                    items.GroupDate = String.Format("{0}年{1}月",dat.Year,dat.Month);

                    foreach (var it in list)
                    {
                        if (it.AttDate.Month == dat.Month && it.AttDate.Year == dat.Year)
                        {   //取上月的考勤记录
                            // LateTime and LeaveEarlyTime under 1, and AbsenceDay and OvertimeTime
                            // under 0.01, count as no exception. Any AttentionType not tested here
                            // keeps every record of the month.
                            if (AttentionType == ExceptAttention.Late && it.LateTime < 1)
                            {
                                continue;
                            }
                            if (AttentionType == ExceptAttention.Absent && it.AbsenceDay < 0.01)
                            {
                                continue;
                            }
                            if (AttentionType == ExceptAttention.EarlyLeave && it.LeaveEarlyTime < 1)
                            {
                                continue;
                            }
                            if (AttentionType == ExceptAttention.OverTime && it.OvertimeTime < 0.01)
                            {
                                continue;
                            }

                            AttListItem item = new AttListItem();
                            // This string is the key later passed to the note dialog and on to
                            // setattendancenotes.
                            item.AttDate = it.AttDate.ToString("yyyy-MM-dd HH:mm");
                            item.AttNote = it.Notes;
                            item.Day = it.AttDate.Day.ToString();
                            item.Late = String.Format("迟到:{0}分钟", it.LateTime);
                            item.LeaveEarly = String.Format("早退:{0}分钟", it.LeaveEarlyTime);
                            item.TitleColor = "#125DDB";
                            if (it.AttDate.DayOfWeek == DayOfWeek.Saturday || it.AttDate.DayOfWeek == DayOfWeek.Sunday)
                            {   // 如果是周六或周日,则显示为灰色
                                item.TitleColor = "#AEAEAE";
                            }

                            // The Desc field decides whether a time is shown, but the time itself
                            // is parsed from Onduty1. If DateTime.Parse throws, control jumps to
                            // the catch and the rest of the fill stops, keeping only groups
                            // already added.
                            if (String.IsNullOrEmpty(it.Onduty1Desc))
                            {
                                item.Onduty = "上班打卡--:--";
                            }
                            else
                            {
                                item.Onduty = String.Format("上班打卡:{0}", DateTime.Parse(it.Onduty1).ToString("HH:mm"));
                            }
                            // The second clock-out wins when both its Desc and its time are
                            // present. Otherwise Offduty1 is parsed, which also happens when only
                            // Offduty2Desc is set.
                            if (String.IsNullOrEmpty(it.Offduty1Desc) && String.IsNullOrEmpty(it.Offduty2Desc))
                            {
                                item.Offduty = "下班打卡--:--";
                            }
                            else if(!String.IsNullOrEmpty(it.Offduty2Desc) && !String.IsNullOrEmpty(it.Offduty2))
                            {
                                item.Offduty = String.Format("下班打卡:{0}", DateTime.Parse(it.Offduty2).ToString("HH:mm"));
                            }
                            else
                            {
                                item.Offduty = String.Format("下班打卡:{0}", DateTime.Parse(it.Offduty1).ToString("HH:mm"));
                            }

                            items.Add(item);

                        }
                    }

                    // Empty months add no header, so the list can show zero, one or two groups.
                    if (items.Count > 0)
                    {
                        attItems.Add(items);
                    }



                    DateTime t2 = DateTime.Now;
                    // Second group: the offset month itself. The loop below repeats the first
                    // group's filters and formatting.
                    DateTime dat2 = t2.AddMonths(AttentionMonth);
                    AttListItemGroup items2 = new AttListItemGroup();
                    items2.GroupDate = String.Format("{0}年{1}月", dat2.Year, dat2.Month);

                    foreach (var it in list)
                    {
                        if (it.AttDate.Month == dat2.Month && it.AttDate.Year == dat2.Year)
                        {   //取本月的考勤记录
                            if (AttentionType == ExceptAttention.Late && it.LateTime < 1)
                            {
                                continue;
                            }
                            if (AttentionType == ExceptAttention.Absent && it.AbsenceDay < 0.01)
                            {
                                continue;
                            }
                            if (AttentionType == ExceptAttention.EarlyLeave && it.LeaveEarlyTime < 1)
                            {
                                continue;
                            }
                            if (AttentionType == ExceptAttention.OverTime && it.OvertimeTime < 0.01)
                            {
                                continue;
                            }

                            AttListItem item = new AttListItem();
                            item.AttDate = it.AttDate.ToString("yyyy-MM-dd HH:mm");
                            item.AttNote = it.Notes;
                            item.Day = it.AttDate.Day.ToString();
                            item.Late = String.Format("迟到:{0}分钟", it.LateTime);
                            item.LeaveEarly = String.Format("早退:{0}分钟", it.LeaveEarlyTime);
                            item.TitleColor = "#125DDB";
                            if (it.AttDate.DayOfWeek == DayOfWeek.Saturday || it.AttDate.DayOfWeek == DayOfWeek.Sunday)
                            {   // 如果是周六或周日,则显示为灰色
                                item.TitleColor = "#AEAEAE";
                            }

                            if (String.IsNullOrEmpty(it.Onduty1Desc))
                            {
                                item.Onduty = "上班打卡--:--";
                            }
                            else
                            {
                                item.Onduty = String.Format("上班打卡:{0}", DateTime.Parse(it.Onduty1).ToString("HH:mm"));
                            }

                            if (String.IsNullOrEmpty(it.Offduty1Desc) && String.IsNullOrEmpty(it.Offduty2Desc))
                            {
                                item.Offduty = "下班打卡--:--";
                            }
                            else if (!String.IsNullOrEmpty(it.Offduty2Desc) && !String.IsNullOrEmpty(it.Offduty2))
                            {
                                item.Offduty = String.Format("下班打卡:{0}", DateTime.Parse(it.Offduty2).ToString("HH:mm"));
                            }
                            else
                            {
                                item.Offduty = String.Format("下班打卡:{0}", DateTime.Parse(it.Offduty1).ToString("HH:mm"));
                            }

                            items2.Add(item);

                        }
                    }

                    if (items2.Count > 0)
                    {
                        attItems.Add(items2);
                    }

                    // Reassigns the same collection that was already bound in the constructor.
                    listView.ItemsSource = attItems;

                }
                catch(Exception ex)
                {

                }
                
            }

           

            return;
        }

        private void showUpdateNoteDlg(string date)
        {
            //显示考勤记录备注窗口
            InputView dlg;

            try
            {
                dlg = new InputView();
                dlg.LabelTitle = "添加考勤备注";
                dlg.Placeholder = "请输入考勤备注";
                dlg.OnDialogOK += (s,e1) => 
                {
                    // The dialog is closed after the request has finished, because UpdateNotes
                    // runs synchronously on the UI thread. A note that was not saved stays in the
                    // open dialog.
                    if (UpdateNotes(dlg.InputText, date))
                    {
                        mainLayout.Children.Remove(dlg);
                    }
                    else
                    {
                        dlg.LabelTitle = "抱歉,考勤备注保存失败";
                    }
                };
                dlg.OnDialogCancel += (s,e1) => 
                {
                    mainLayout.Children.Remove(dlg);
                };

                // Proportional bounds 0,0,1,1 with AbsoluteLayoutFlags.All stretch the dialog over
                // the whole layout. It covers the list until one of the handlers removes it.
                mainLayout.Children.Add(dlg, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs on the caller's thread. On success it reloads the whole list and returns true.
        /// </summary>
        private bool UpdateNotes(string note,string date)
        {
            //发送备注
            bool ret = false;

            try
            {
                //定位服务器
                UserInfo info = App.Datacore.GetUserInfo();
                // Builds the service address the same way LoadItems does, ending in qrcode.asmx.
                string addr = App.Datacore.GetLoginUrl();
                if (addr.LastIndexOf("/", StringComparison.OrdinalIgnoreCase) == addr.Length - 1)
                {
                    addr += "qrcode.asmx";
                }
                else
                {
                    addr += "/qrcode.asmx";
                }
                App.QrcodeService.url = addr;

                // info.id identifies the user, and date is the AttDate string of the tapped row.
                if(App.QrcodeService.setattendancenotes(info.id,date,note))
                {
                    //成功,刷新考勤数据
                    ret = true;
                    // LoadItems is not awaited, so true is returned while the reload is still
                    // running.
                    LoadItems();
                }
            }
            catch (Exception ex)
            {

            }

            return ret;
        }

    }
}
