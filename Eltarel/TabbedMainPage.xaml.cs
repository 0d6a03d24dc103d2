/*
 * Hosts the app's main tabs and keeps them behind a login. The constructor and the settings logout
 * event both go through PassLoginToUI, which either shows a modal login page (or visitor login) or
 * builds the tabs for the stored user. CreateUI shows a loading page while door data is fetched
 * and open logs are submitted on a worker thread. It then adds the tabs in a fixed order, adding
 * the visitor tabs only for users allowed to add visitors. IsReadShow asks for consent to the
 * agreement text; accepting rebuilds the pages and declining closes the app.
 */
using System;
using System.Collections.Generic;
using Eltarel.Model;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Eltarel
{
	public partial class TabbedMainPage : TabbedPage
	{
		/// <summary>
		/// Created in the constructor and replaced by IsReadShow. CreateUI adds it as the first
		/// tab, and OnDisappearing stops its QR code timer and location.
		/// </summary>
		EltarelPage eltarelPage;
		AddVisitorPage addvisitorPage;

		SettingPage settingPage;
		/// <summary>
		/// Unlike the pages IsReadShow replaces, these two are created once with this page and
		/// reused by every CreateUI.
		/// </summary>
		AttentionPage attentionPage = new AttentionPage();
		VisitorApplyView visitorApplyView = new VisitorApplyView();
		/// <summary>
		/// Non-null while a login page is pushed, so a repeated PassLoginToUI does not push a
		/// second one. It is cleared after a successful login.
		/// </summary>
		LoginPage login;

		public TabbedMainPage()
		{
			InitializeComponent();
			// Removes any tabs declared in XAML, so tabs appear only after CreateUI adds them for
			// a logged-in user.
			Children.Clear();
			NavigationPage.SetHasNavigationBar(this, false);

			eltarelPage = new EltarelPage();
			addvisitorPage = new AddVisitorPage();
			settingPage = new SettingPage();
			settingPage.OnLogout += (sender, e) =>
			{
				PassLoginToUI();
			};
			PassLoginToUI();
		}
		/// <summary>
		/// The service agreement and privacy policy, shown for consent and by AgreementView.
		/// </summary>
		internal const string Agreement = "" +
@"请你务必审慎阅读，充分理解“服务协议和隐私政策”各条款，包括但不限于：为了向你提供即时通讯、实时定位、内容分享等服务，我们需要收集你的设备信息、操作日志等个人信息。 你可以在“设置”中查看、变更、删除个人信息并管理你的授权。
你可阅读
《服务协议和隐私政策》了解详细信息。如你同意，请点击“同意”开始接收我们的服务。

《服务协议和隐私政策》
您好！欢迎您使用天客汇应用
1.特别提示
    1.1为了更好地为您提供服务，请您仔细阅读这份协议。本协议是您与本应用就您登录本应用平台进行注册及使用等所涉及的全部行为所订立的权利义务规范。您在注册过程中点击“注册”等按钮、及注册后登录和使用时，均表明您已完全同意并接受本协议，愿意遵守本协议的各项规则、规范的全部内容，若不同意则可停止注册或使用本应用平台。如您是未成年人，您还应要求您的监护人仔细阅读本协议，并取得他/他们的同意。
    1.2为提高用户的使用感受和满意度，用户同意本应用将基于用户的操作行为对用户数据进行调查研究和分析，从而进一步优化服务。
2.服务内容
    2.1 天客汇APP是由样本软件公司为某保险客户开发的一款系统工具类APP。
    2.2 本应用服务的具体内容由本应用制作者根据实际情况提供。
    2.3 除非本注册及服务协议另有其它明示规定，本应用所推出的新产品、新功能、新服务，均受到本注册及注册协议规范。本应用仅提供相关的网络服务，除此之外与相关网络服务有关的设备(如个人电脑、手机、及其他与接入互联网或移动网有关的装置)及所需的费用(如为接入互联网而支付的电话费及上网费、为使用移动网而支付的手机费)均应由用户自行负担。
3.使用规则
    3.1 用户帐号的所有权归本应用，用户仅享有使用权。
    3.2 用户有义务保证密码和帐号的安全，用户利用该密码和帐号所进行的一切活动引起的任何损失或损害，由用户自行承担全部责任，本应用不承担任何责任。如用户发现帐号遭到未授权的使用或发生其他任何安全问题，应立即修改帐号密码并妥善保管，如有必要，请反馈通知本应用管理人员。因黑客行为或用户的保管疏忽导致帐号非法使用，本应用不承担任何责任。
    3.3 用户承诺对其发表或者上传于本应用的所有信息(即属于《中华人民共和国著作权法》规定的作品，包括但不限于文字、图片、音乐、电影、表演和录音录像制品和电脑程序等)均享有完整的知识产权，或者已经得到相关权利人的合法授权；如用户违反本条规定造成本应用被第三人索赔的，用户应全额补偿本应用的一切费用(包括但不限于各种赔偿费、诉讼代理费及为此支出的其它合理费用)；
    3.4 当第三方认为用户发表或者上传于本应用的信息侵犯其权利，并根据《信息网络传播权保护条例》或者相关法律规定向本应用发送权利通知书时，用户同意本应用可以自行判断决定删除涉嫌侵权信息，除非用户提交书面证据材料排除侵权的可能性，本应用将不会自动恢复上述删除的信息；
        (1)不得为任何非法目的而使用网络服务系统；
        (2)遵守所有与网络服务有关的网络协议、规定和程序；
        (3)不得利用本应用的服务进行任何可能对互联网的正常运转造成不利影响的行为；
        (4)不得利用本应用服务进行任何不利于本应用的行为。
    3.5 如用户在使用网络服务时违反上述任何规定，本应用有权要求用户改正或直接采取一切必要的措施(包括但不限于删除用户上传的内容、暂停或终止用户使用网络服务的权利)以减轻用户不当行为而造成的影响。
4.责任声明
    4.1 任何网站、单位或者个人如认为本应用或者本应用提供的相关内容涉嫌侵犯其合法权益，应及时向本应用提供书面权力通知，并提供身份证明、权属证明及详细侵权情况证明。本应用在收到上述法律文件后，将会尽快切断相关内容以保证相关网站、单位或者个人的合法权益得到保障。
    4.2 用户明确同意其使用本应用网络服务所存在的风险及一切后果将完全由用户本人承担，本应用对此不承担任何责任。
    4.3 本应用无法保证网络服务一定能满足用户的要求，也不保证网络服务的及时性、安全性、准确性。
    4.4 本应用不保证为方便用户而设置的外部链接的准确性和完整性，同时，对于该等外部链接指向的不由本应用实际控制的任何网页上的内容，本应用不承担任何责任。
5.知识产权
    5.1 本应用特有的标识、版面设计、编排方式等版权均属本应用享有，未经本应用许可授权，不得任意复制或转载。
    5.2 用户从本应用的服务中获得的信息，未经本应用的许可，不得任意复制或转载。
    5.3 本应用的所有内容，包括商品描述、图片等内容所有权归属于天客汇APP的用户，任何人不得转载。
    5.4 本应用所有用户上传内容仅代表用户自己的立场和观点，与本应用无关，由作者本人承担一切法律责任。
    5.5上述及其他任何本服务包含的内容的知识产权均受到法律保护，未经本应用、用户或相关权利人书面许可，任何人不得以任何形式进行使用或创造相关衍生作品。
6.隐私保护
    6.1 本应用不对外公开或向第三方提供单个用户的注册资料及用户在使用网络服务时存储在本社区的非公开内容，但下列情况除外：
        (1) 事先获得用户的明确授权；
        (2) 根据有关的法律法规要求；
        (3) 按照相关政府主管部门的要求；
        (4) 为维护社会公众的利益。
    6.2 本应用可能会与第三方合作向用户提供相关的网络服务，在此情况下，如该第三方同意承担与本社区同等的保护用户隐私的责任，则本社区有权将用户的注册资料等信息提供给该第三方，并无须另行告知用户。
    6.3 在不透露单个用户隐私资料的前提下，本应用有权对整个用户数据库进行分析并对用户数据库进行商业上的利用。
7.协议修改
    7.1 本应用有权随时修改本协议的任何条款，一旦本协议的内容发生变动，本应用将会在本应用上公布修改之后的协议内容，若用户不同意上述修改，则可以选择停止使用本应用。本应用也可选择通过其他适当方式（比如系统通知）向用户通知修改内容。
    7.2 如果不同意本应用对本协议相关条款所做的修改，用户有权停止使用本应用。如果用户继续使用本应用，则视为用户接受本应用对本协议相关条款所做的修改。
8. 通知送达
    8.1 本协议项下本应用对于用户所有的通知均可通过网页公告、电子邮件、系统通知、微博管理帐号主动联系、私信、手机短信或常规的信件传送等方式进行；该等通知于发送之日视为已送达收件人。
    8.2 用户对于本应用的通知应当通过本应用对外正式公布的通信地址、电子邮件地址等联系信息进行送达。
9.帐号注销流程
(1) 为了保障帐号的安全，本应用不设置自主注销帐号的操作。
(2) 如果您需要注销帐号，请您或您公司相应的对接人联系本应用管理员，提供您的相应帐号信息，管理员进行帐号审核注销操作。
10.获取传感器信息
在为你提供设备所在位置相关的内容或服务时，经过你的授权，我们会使用与本服务相关的地理位置信息（如精确定位信息、WLAN接入点、蓝牙和基站、传感器信息），以保障内容或服务的质量，并向你推荐可能感兴趣的内容或服务。其中精确定位信息是个人敏感信息，若你拒绝授权位置权限会影响定位的准确性，但不会影响其他功能与服务的正常使用。
 11.收集IMEI、IMSI、Android_id、MAC地址信息范围、方式和目的
为了保障软件与服务的安全运行、运营的质量及效率，我们会收集你的设备的硬件型号、操作系统版本号、设备标识符（Android如IMEI、AndroidID、OAID、IMSI、ICCID、MEID、硬件序列号）、网络设备硬件地址（MAC地址）、IP 地址、WLAN接入点（如SSID，BSSID）、蓝牙（Bluetooth）、基站、软件版本号、网络接入方式、类型、状态、网络质量数据、操作、使用、服务日志、设备传感器数据。
";
		/// <summary>
		/// DisplayAlert returns true for the accept button. Accepting sets App.isRead, replaces the
		/// three pages, hooks logout on the new settings page, and reruns the login check.
		/// Declining clears the flag and calls App.CancelAPP.
		/// </summary>
		public async void IsReadShow()
        {
			bool isRead = await DisplayAlert("服务协议和隐私政策", Agreement, "同意", "暂不使用");
			if (isRead)
			{
				App.isRead = true;
				if (App.isRead)
				{
					eltarelPage = new EltarelPage();
					addvisitorPage = new AddVisitorPage();
					settingPage = new SettingPage();
					settingPage.OnLogout+= (sender, e) =>
					{
						PassLoginToUI();
					};
					PassLoginToUI();
				}
			}
            else
            {
				App.isRead = false;
				App.CancelAPP();
            }
        }
		protected override void OnAppearing()
		{
			base.OnAppearing();

		}
		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			// Nothing here restarts these directly. CreateUI later calls Appearing and
			// getLocationBuildAsync on this page after it builds the tabs.
			eltarelPage.StopQrCodeChangeTimer();
			eltarelPage.DestroyLocation();
		}
		public void PassLoginToUI()
		{
			// The server URL comes from the ELTAREL_SERVER_URL environment variable, with a fixed
			// fallback. It is saved before login because the visitor login reads it back through
			// GetLoginUrl.
			App.Datacore.SaveLoginUrl(Environment.GetEnvironmentVariable("ELTAREL_SERVER_URL") ?? "http://203.0.113.10/");
			try
			{
				string deviceId = App.Datacore.DeviceSN;

				UserInfo userInfo = App.Datacore.GetUserInfo();
				// A null or empty id means no stored user. A login page is pushed unless one is
				// already showing, and the method returns without building tabs.
				if (string.IsNullOrEmpty(userInfo.id))
				{
					if (login == null)
					{
						login = new LoginPage();
						LoginEvent onLogin = (UserInfo info) =>
						{
							// The time is stamped as local time in yyyy-MM-dd HH:mm:ss form.
							// CreateUI then gets true for reLoadData, so a fresh login always
							// fetches door data.
							info.logintime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
							App.Datacore.SaveUserInfo(info);
							CreateUI(info, true);
							login = null;
						};
						login.OnLogin += onLogin;
						login.OnVisitorLoginRequest += (sender, e) =>
						{
							VisitorLogin visitorLogin = new VisitorLogin();
							visitorLogin.LoginUrl = App.Datacore.GetLoginUrl();
							// The visitor page pops itself; the login page under it goes too.
							visitorLogin.OnLogin += async (UserInfo info) =>
							{
								await Navigation.PopModalAsync(false);
								// Reusing onLogin means a visitor login saves the user and builds
								// the tabs exactly as a normal login does.
								onLogin(info);
							};
							Navigation.PushModalAsync(visitorLogin);
						};
						Navigation.PushModalAsync(login,false);
					}
					return;
				}
				CreateUI(userInfo);
			}
			catch (Exception ex)
			{
			}
		}
		async private void CreateUI(UserInfo info,bool reLoadData=false)
		{
			// After the awaits, the Children.Count check lets only the first of two overlapping
			// builds add tabs; the later one finds them present and skips.
			Children.Clear();
			try
			{
				LoadingPage loadPage = new LoadingPage();
				await Navigation.PushModalAsync(loadPage, false);
				await System.Threading.Tasks.Task.Run(() =>
				{
					// Door data is fetched when a fresh login asks for it or when App.Datacore
					// reports a re-login is needed. Open logs are submitted on every build.
					if (reLoadData||App.Datacore.NeedReLogin())
					{
						QrcodeUtily.LoadUserDoorsFormServer(info.id, true);
                    }
                    	QrcodeUtily.SumitAllOpenLog();
				});
				string lnglat = App.Datacore.GetLnglat();    
				List<Building> builds = App.Datacore.GetBuild();
				// If buildings are stored but no coordinates are, door data is fetched again. With
				// no buildings, missing coordinates trigger no fetch.
				if (string.IsNullOrEmpty(lnglat)&&builds.Count>0)
				{
					await System.Threading.Tasks.Task.Run(() =>
					{
						QrcodeUtily.LoadUserDoorsFormServer(info.id, true);
					});
				}

				// Pops the loading page pushed above, before any tabs are added.
				await Navigation.PopModalAsync();
				if (Children.Count < 1)
				{

					eltarelPage.User = info;
					Children.Add(eltarelPage);
					// Only a value of 1 adds the add-visitor and visitor-apply tabs between the
					// main and attention tabs; otherwise three tabs remain.
					if (info.canaddvisitor == 1)
					{
						Children.Add(addvisitorPage);
						Children.Add(visitorApplyView);
					}
					Children.Add(attentionPage);
					Children.Add(settingPage);

					eltarelPage.Appearing();
					eltarelPage.getLocationBuildAsync();
				}
			}
			catch (Exception ex)
			{
			}
		}
		/// <summary>
		/// Runs the same login check as the logout handlers attached in the constructor and
		/// IsReadShow.
		/// </summary>
		private void Setting_OnLogout(object sender, EventArgs e)
		{
			PassLoginToUI();
		}
	}
}
