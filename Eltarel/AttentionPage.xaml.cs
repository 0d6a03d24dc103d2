/*
 * Shows the signed-in user's attendance summary for the current month or the one before it, and
 * opens a detail list when a count label is tapped. The month offset drives both LoadData and the
 * detail view, which is handed the same offset. LoadData fetches records from the attendance web
 * service on a worker thread, then writes the counts and today's punch times back to labels. The
 * month buttons step the offset between -1 and 0 and reload, but they are ignored while the busy
 * indicator runs, so only one load updates the shared counters and labels at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Eltarel.Model;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

// 表示考勤页


namespace Eltarel
{
    public partial class AttentionPage : ContentPage
    {
        /// <summary>
        /// Detail overlay, created on first use and reused until its back request removes it from
        /// the layout and sets this field back to null.
        /// </summary>
        AttentionListView m_listView = null;

        public AttentionPage()
        {
            InitializeComponent();

            // 考勤详情
            TapGestureRecognizer normalTap = new TapGestureRecognizer();
            // One recognizer is shared by the three count labels, so the handler tells them apart
            // by sender; a sender that matches none of them does nothing.
            normalTap.Tapped += (object sender, EventArgs e) =>
            {
                try
                {
                    if (sender == Label_Late) {
                        LoadAttentionDetailsView(ExceptAttention.Late);
                    } else if (sender == Label_Atten){
                        LoadAttentionDetailsView(ExceptAttention.NoException);
                    } else if(sender == Label_LeaveEarly) {
                        LoadAttentionDetailsView(ExceptAttention.EarlyLeave);
                    }
                }
                catch (System.Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine("============= > {0} -{1}", ex.Message, ex.StackTrace);
                }
            };

            Label_Late.GestureRecognizers.Add(normalTap);
            Label_Atten.GestureRecognizers.Add(normalTap);
            Label_LeaveEarly.GestureRecognizers.Add(normalTap);
        }

        /// <summary>
        /// Month offset from the current month: 0 is this month and -1 the previous one.
        /// OnAppearing resets it to 0, and the month buttons keep it within -1..0.
        /// </summary>
        int month = 0;
        // 当页面加载成功
        protected override void OnAppearing()
        {
            base.OnAppearing();

            month = 0;

            LoadData();
        }

        /// <summary>
        /// Runs from OnAppearing and from the month buttons without being awaited. The busy
        /// indicator is switched on first, and the month buttons check it to refuse a second load
        /// while this one runs; it is switched off only at the end of the normal path.
        /// </summary>
        async void LoadData()
        {
            try
            {
                indicator.IsEnabled = true;
                indicator.IsRunning = true;

                if (month == 0)
                {
                    titleLable.Text = "当月考勤";
                }
                else
                {
                    // For month -1 this is the previous calendar month; AddMonths clamps the day
                    // to the shorter month, and only Year and Month are used for the title.
                    DateTime date = DateTime.Now.AddMonths(month);
                    titleLable.Text = string.Format("{0}年{1}月考勤", date.Year, date.Month);
                }

                // These counters are filled on the worker thread and read back on the UI thread
                // only after the await has finished. Unless every record was read, the counts
                // show "--".
                int allattention = 0, late = 0, earlyleave = 0;
                bool loaded = false;
                float overtime = 0.0f;
                int absent = 0;
                string ondutyText = "";
                string offdutyText = "";

                await Task.Run(() =>
                {
                    try
                    {
                        string loginurl = App.Datacore.GetLoginUrl();
                        // Appends the service page to the login base URL, adding a separator only
                        // when the base does not already end in '/', so both 'base' and 'base/'
                        // give 'base/qrcode.asmx'.
                        if (loginurl.LastIndexOf("/", StringComparison.CurrentCultureIgnoreCase) !=
                            (loginurl.Length - 1))
                        {
                            loginurl += "/qrcode.asmx";
                        }
                        else
                            loginurl += "qrcode.asmx";

                        // The shared service object's url is set again on every load, before any
                        // call is made.
                        App.QrcodeService.url = loginurl;

                        // 当月的考勤
                        UserInfo info = App.Datacore.GetUserInfo();

                        string returnString = "[]";
                        // Current month: from the 1st at 00:00:00 through today at 23:59:59. The
                        // on/off-duty texts default to '--:--', so the labels are reset even when
                        // no record for today comes back.
                        if (month == 0)
                        {
                            returnString = App.QrcodeService.getattendance(info.id, 0, DateTime.Now.ToString("yyyy-MM-01 00:00:00"), DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
                            
                           
                            ondutyText = "--:--";
                            offdutyText = "--:--";
                        }
                        else
                        {

                            // Past month: with month -1, begin falls in last month and end in this
                            // month, and both are sent as the 1st at 00:00:00, so the range is
                            // bounded by the first days of two consecutive months. The day is
                            // written unpadded as '1', and the on/off-duty texts stay empty here.
                            DateTime begin =  DateTime.Now.AddMonths(month);
                            DateTime end = DateTime.Now.AddMonths(month + 1);
                            returnString = App.QrcodeService.getattendance(info.id,0, string.Format("{0:0000}-{1:00}-1 00:00:00", begin.Year, begin.Month), string.Format("{0:0000}-{1:00}-1 00:00:00", end.Year, end.Month));
                        }
                        allattention = 0;

                        // A JSON 'null' body yields null, which leaves loaded false; a malformed
                        // body throws and is caught below with the same result.
                        List<AttRecord> attrList = JsonConvert.DeserializeObject<List<AttRecord>>(returnString);
                        if (attrList != null)
                        {
                            foreach (AttRecord record in attrList)
                            {
                                // Today's record supplies the punch times and is not counted as an
                                // attendance day. Every record, today's included, still feeds the
                                // late, early-leave and absence counts below.
                                if (record.AttDate.Date == DateTime.Now.Date)
                                {
                                    // With no on-duty description at all the time shows '--:--';
                                    // otherwise only Onduty1 is shown. DateTime.Parse throws on an
                                    // unparsable value, which ends the loop and leaves the counts
                                    // at '--'.
                                    if (string.IsNullOrEmpty(record.Onduty1Desc) && string.IsNullOrEmpty(record.Onduty2Desc))
                                    {
                                        ondutyText = "--:--";
                                    } else if (!string.IsNullOrEmpty(record.Onduty1)) {
                                        ondutyText = string.Format("{0}", DateTime.Parse(record.Onduty1).ToString("HH:mm"));
                                    }
                                    else
                                    {
                                        ondutyText = "--:--";
                                    }

                                    // Off-duty follows the same rule but prefers Offduty2 and
                                    // falls back to Offduty1 when Offduty2 is empty.
                                    if (string.IsNullOrEmpty(record.Offduty2Desc) && string.IsNullOrEmpty(record.Offduty1Desc))
                                    {
                                        offdutyText = "--:--";
                                    } else if (!string.IsNullOrEmpty(record.Offduty2)) {
                                        offdutyText = string.Format("{0}", DateTime.Parse(record.Offduty2).ToString("HH:mm"));
                                    }
                                    else if (!string.IsNullOrEmpty(record.Offduty1)) {
                                        offdutyText = string.Format("{0}", DateTime.Parse(record.Offduty1).ToString("HH:mm"));
                                    }
                                    else 
                                    {
                                        offdutyText = "--:--";
                                    }

                                }
                                //  记录到考勤表
                                else if (!string.IsNullOrEmpty(record.Onduty1Desc) ||
                                        !string.IsNullOrEmpty(record.Onduty2Desc) ||
                                        !string.IsNullOrEmpty(record.Offduty2Desc) ||
                                        !string.IsNullOrEmpty(record.Offduty1Desc))
                                {
                                    allattention++;
                                }

                                overtime += record.OvertimeTime; //加班时间
                                // These counts are days, not amounts: a record with LateTime 15
                                // adds 1 to late, as does one with LateTime 1.
                                if (record.LateTime > 0)        //迟到
                                {
                                    late++;
                                }
                                if (record.LeaveEarlyTime > 0)  // 退早
                                {
                                    earlyleave++;
                                }
                                if (record.AbsenceDay > 0)      // 旷工
                                {
                                    absent++;
                                }
                            }
                        }
                        loaded = attrList != null;
                    }
                    catch (System.Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("=========< {0}  {1}", ex.Message, ex.StackTrace);
                    }
                });

                Label_Late.Text = loaded ? late.ToString() : "--";
                Label_Atten.Text = loaded ? allattention.ToString() : "--";
                Label_LeaveEarly.Text = loaded ? earlyleave.ToString() : "--";
                // An empty text means the past-month branch ran and no record dated today was
                // seen, so the on/off-duty labels keep their previous values.
                if (ondutyText.Length > 0) label_onduty.Text = ondutyText;
                if (offdutyText.Length > 0) label_offduty.Text = offdutyText;
                indicator.IsEnabled = false;
                indicator.IsRunning = false;
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("=============> {0} -{1}", ex.Message, ex.StackTrace);
            }
        }

        // 显示详细考勤
        void LoadAttentionDetailsView(ExceptAttention type)
        {
            try
            {
                if (m_listView == null)
                {
                    m_listView = new AttentionListView();
                    m_listView.OnBackRequest += (Object s, EventArgs e1) =>
                    {
                        mainLayout.Children.Remove(m_listView);
                        m_listView = null;
                    };
                }
                // Proportional bounds (0, 0, 1, 1) with AbsoluteLayoutFlags.All make the overlay
                // cover the whole layout.
                mainLayout.Children.Add(m_listView, new Rectangle(0.0, 0.0, 1.0, 1.0), 
				                        AbsoluteLayoutFlags.All);
                // Type and month are set before LoadItems, so the list follows the tapped count
                // and the month currently on screen.
                m_listView.AttentionType = type;
                m_listView.AttentionMonth = month;
                m_listView.LoadItems(); 
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("=============> {0} -{1}", ex.Message, ex.StackTrace);
            }
        }
        void OnExcepteDetails(object Sender, EventArgs e)
        {
            // Opens the detail list for the AllException category through the same overlay the
            // count labels use.
            LoadAttentionDetailsView(ExceptAttention.AllException);
        }

        void OnNormalDetails(object Sender, EventArgs e)
        {
            LoadAttentionDetailsView(ExceptAttention.NoException);
        }

        // 减少月份
        void PreMonth_Handle_Clicked(object sender, System.EventArgs e)
        {
            // 如果控件处于繁忙状态，那么不能响应操作
            if (indicator.IsRunning) return;

            // Trace: 0 becomes -1. At -1 the decrement gives -2, which is clamped back to -1, so
            // the reload shows the same month again.
            month--;
            if (month < -1)
            {
                month = -1;
            }
            // 重新加载数据
            LoadData();
        }

        // 增加月份
        void NextMonth_Handle_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                // 如果控件处于繁忙状态，那么不能响应操作
                if (indicator.IsRunning) return;

                // Trace: -1 becomes 0. At 0 the increment gives 1, which is clamped to 0, so
                // future months are never requested.
                month++;
                if (month > 0)
                {
                    month = 0;
                }
                // 重新加载数据
                LoadData();
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("============== > {0} -{1}", ex.Message, ex.StackTrace);
            }
        }
    }
}
