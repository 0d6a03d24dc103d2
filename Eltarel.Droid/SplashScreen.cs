/*
 * Launcher activity that gates the app behind a privacy agreement. If a stored AGREE flag is set,
 * it goes straight to MainActivity. Otherwise it shows a non-cancelable dialog with the
 * privacy.txt asset text. Agreeing stores the flag and continues, while declining closes the app.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Eltarel.Droid
{
	[Activity(Icon = "@drawable/icon", MainLauncher = true, Theme = "@style/Theme.Splash")]
	public class SplashScreen : Activity
	{
		private Context m_context;
		private Dialog m_dialog;

		protected override void OnCreate(Bundle bundle)
		{
			m_context = this;
			PrivacyCheck();
			base.OnCreate(bundle);
		}

		public void PrivacyCheck()
		{
			// The flag lives in the private preferences file named "file" and defaults to false,
			// so a first run or cleared data shows the dialog.
			bool agree = GetSharedPreferences("file", FileCreationMode.Private).GetBoolean("AGREE", false);
			if (agree)
			{
				Intent intent = new Intent(this, typeof(MainActivity));
				StartActivity(intent);
				// Finish removes the splash from the back stack, so Back from MainActivity does
				// not return here.
				Finish();
			}
			else
			{
				showPrivacy("privacy.txt");
			}

		}
		public void showPrivacy(string privacyFileName)
		{
			string content = initAssets(privacyFileName);
			View privacy = LayoutInflater.From(m_context).Inflate(Resource.Layout.SplashPrivacy, null);
			TextView tvTitle = (TextView)privacy.FindViewById(Resource.Id.title);
			TextView tvPrivacy = (TextView)privacy.FindViewById(Resource.Id.privacy_content);
			tvTitle.Text = "服务协议和隐私政策";
			tvPrivacy.Text = content;
			m_dialog = new AlertDialog.Builder(m_context).SetView(privacy).Show();
			// 获取屏幕宽高
			DisplayMetrics metrics = new DisplayMetrics();
			WindowManager.DefaultDisplay.GetMetrics(metrics);
			// 设置对话框宽高
			Android.Views.WindowManagerLayoutParams layoutParams = m_dialog.Window.Attributes;
			// The dialog takes 4/5 of the screen width and half its height; for example, 1080x1920
			// gives 864x960, with integer division truncating.
			layoutParams.Width = metrics.WidthPixels * 4 / 5;
			layoutParams.Height = metrics.HeightPixels / 2;
			// Back or an outside tap cannot dismiss the dialog, so the user must press one of its
			// buttons.
			m_dialog.SetCancelable(false);
			m_dialog.Window.Attributes = layoutParams;
			m_dialog.Window.SetBackgroundDrawableResource(global::Android.Resource.Color.Transparent);
			Button btnDisgree = (Button)privacy.FindViewById(Resource.Id.btn_disgree);
			Button btnAgree = (Button)privacy.FindViewById(Resource.Id.btn_agree);
			btnAgree.Click += (object sender, EventArgs e) => 
			{
				m_dialog.Dismiss();
				GetSharedPreferences("file", FileCreationMode.Private).Edit().PutBoolean("AGREE", true).Apply();

				Intent intent = new Intent(this, typeof(MainActivity));
				StartActivity(intent);
				Finish();

			};

			btnDisgree.Click += (object sender, EventArgs e) =>
			{
				// FinishAffinity closes this activity and any below it in the task.
				FinishAffinity();
			};
		}
		/// <summary>
		/// Returns the whole asset as text, or null if it cannot be opened or read, in which case
		/// the dialog shows no text.
		/// </summary>
		public string initAssets(string fileName)
		{
			string content = null;
			try
			{
				using (StreamReader sr = new StreamReader(Assets.Open(fileName)))
				{
					content = sr.ReadToEnd();
				}
			}
			catch (Exception)
			{

			}
			return content;

		}
	}
}
