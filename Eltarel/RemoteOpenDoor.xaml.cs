/*
 * Shows the doors the signed-in user may open at the current time of day, and raises
 * OnOpenDoorRequest when the header image or a row is tapped. LoadItems empties the shared
 * doorItems collection and refills it on a background task, from the remote qrcode service or from
 * locally stored doors. A door is kept only if one of its four daily time windows contains now,
 * and in Bluetooth mode only if its type has bit 0x02 set. After loading, a lone real door in
 * Bluetooth mode is opened without a tap.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Newtonsoft.Json;

using Eltarel.Data;
using Eltarel.Model;

namespace Eltarel
{
	public partial class RemoteOpenDoor : ContentView
	{
		/// <summary>
		/// Handlers receive the door id, its key and the opening type; the image tap passes empty
		/// strings for both id and key.
		/// </summary>
		public delegate void OpenDoorRequest(String doorId,String doorKey,DoorOpenType type);
		public event OpenDoorRequest OnOpenDoorRequest;

		/// <summary>
		/// When true, loading keeps only doors whose type has bit 0x02 set, and a single remaining
		/// door is opened automatically.
		/// </summary>
		public bool BlueThooth { get; set; }

		/// <summary>
		/// Backs listView; each LoadItems call clears and refills it.
		/// </summary>
		ObservableCollection<DoorItem> doorItems=new ObservableCollection<DoorItem>();

		public RemoteOpenDoor ()
		{
			InitializeComponent ();

			//设置图片的点击事件
			TapGestureRecognizer tap = new TapGestureRecognizer();
			tap.Tapped += (sender, e) =>
			{
				//开门
				OnOpenDoorRequest("","",DoorOpenType.AutoSelect);
			};
			ImageBack.GestureRecognizers.Add(tap);

			listView.ItemsSource = doorItems;
			listView.ItemSelected += OnList_Select;

			// Pull-to-refresh reloads from the server, while the constructor's first load reads
			// the local door list.
			listView.IsPullToRefreshEnabled=true;
			listView.Refreshing+=(sender, e) =>
			{
				LoadItems(true);
			};

			LoadItems(false);
		}

		async void LoadItems(bool fromServer)
		{
			// The load waits for the main thread, so BlueThooth set after the constructor counts.
			await Task.Yield();
			//清除当前显示的内容
			listView.ItemsSource=null;
			// The list is detached before the collection is emptied and is reattached only after
			// the background task ends.
			doorItems.Clear();

			await Task.Run (() => {
				try
				{
					//获取授权的门
					UserInfo userInfo=App.Datacore.GetUserInfo();
					List<Doors> doors=null;
					// A user id equal to the empty Guid string skips all loading, so only the
					// placeholder row appears.
					if(userInfo.id!=Guid.Empty.ToString())
					{
						//取远程授权门列表
						if(fromServer)
						{
							var url=App.Datacore.GetLoginUrl();
							if(url.LastIndexOf("/",StringComparison.CurrentCultureIgnoreCase)!=url.Length-1)
							{
								url=url+"/qrcode.asmx";
							}
							else
							{
								url=url+"qrcode.asmx";
							}
							App.QrcodeService.url=url;

							var strDoors = App.QrcodeService.getproprietorsdoors (userInfo.id);
							List<ProprietorDoorInfo> serverDoors=JsonConvert.DeserializeObject<List<ProprietorDoorInfo>> (strDoors);

							doors = new List<Doors> ();
							foreach (var item in serverDoors)
							{
								Model.Doors door=new Model.Doors();

								door.doorid=item.doorid;
								door.location = item.location;
								door.name = item.name;
								door.online = int.Parse(item.online);
								door.sdkkey = item.key;
								// Only the time of day is kept from each server value, in
								// "HH:mm:ss" form, matching how the windows are read below.
								door.validbegin1 = DateTime.Parse(item.validbegin1).ToString("HH:mm:ss");
								door.validbegin2 = DateTime.Parse(item.validbegin2).ToString("HH:mm:ss");
								door.validbegin3 = DateTime.Parse(item.validbegin3).ToString("HH:mm:ss");
								door.validbegin4 = DateTime.Parse(item.validbegin4).ToString("HH:mm:ss");
								door.validend1 = DateTime.Parse(item.validend1).ToString("HH:mm:ss");
								door.validend2 = DateTime.Parse(item.validend2).ToString("HH:mm:ss");
								door.validend3 = DateTime.Parse(item.validend3).ToString("HH:mm:ss");
								door.validend4 = DateTime.Parse(item.validend4).ToString("HH:mm:ss");
								door.type = item.Type;

								// Server doors lacking bit 0x02 are dropped here in Bluetooth
								// mode; a type of 3 is kept and a type of 1 is dropped.
								if(BlueThooth)
								{
									//蓝牙方式打开的门
									if((door.type&0x02)>0)
									{
										doors.Add(door);
									}
								}
								else
								{
									doors.Add(door);
								}
							}
						}
						else
						{
							doors = App.Datacore.GetDoors();
						}

						//加载门禁列表
						foreach (var item in doors)
						{
							// 该时段可用的门
							DateTime begin1 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validbegin1));
							DateTime begin2 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validbegin2));
							DateTime begin3 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validbegin3));
							DateTime begin4 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validbegin4));

							DateTime end1 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validend1));
							DateTime end2 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validend2));
							DateTime end3 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validend3));
							DateTime end4 = DateTime.Parse (string.Format ("{0} {1}", DateTime.Now.ToString ("yyyy-MM-dd"), item.validend4));

							DateTime now = DateTime.Now;

							// Each stored time is joined to today's date, so a window of 08:00:00
							// to 18:00:00 matches from 8 am through 6 pm inclusive; any one of the
							// four windows is enough.
							if((now>=begin1 && now<=end1) || (now>=begin2 && now<=end2) || (now>=begin3 && now<=end3) || (now >= begin4 && now <= end4))
							{
								//验证蓝牙方式
								if(((item.type&0x02)>0 && BlueThooth) || !BlueThooth)
								{
									string imgDoorStatus="";
									if(item.online>0)
									{
										// Android images are referenced with the "drawable/"
										// prefix, other platforms by bare file name.
										if(Device.RuntimePlatform == "Android")
										{
											imgDoorStatus="drawable/readeronline.png";
										}
										else
										{
											imgDoorStatus="readeronline.png";
										}

										doorItems.Add(new DoorItem()
											{
												Name =item.name,
												Location = item.location,
												StatusImage = imgDoorStatus,
												SdkKey = item.sdkkey,
												Online=true,
												DoorId=item.doorid.ToString()
											});
									}
									else
									{
										if(Device.RuntimePlatform == "Android")
										{
											imgDoorStatus="drawable/readeroffline.png";
										}
										else
										{
											imgDoorStatus="readeroffline.png";
										}

										doorItems.Add(new DoorItem()
											{
												Name =item.name,
												Location = item.location,
												StatusImage = imgDoorStatus,
												SdkKey = item.sdkkey,
												Online=false,
												DoorId=item.doorid.ToString()
											});
									}
								}
							}
						}
					}

					// With no usable door a placeholder row is added whose empty DoorId keeps the
					// auto-open check below from firing.
					if (doorItems.Count < 1) 
					{
							string imgDoorStatus="";
							if(Device.RuntimePlatform == "Android")
							{
								imgDoorStatus="drawable/readeroffline.png";
							}
							else
							{
								imgDoorStatus="readeroffline.png";
							}

							doorItems.Add(new DoorItem()
								{
									Name ="(无可用的门)",
									Location = "(无)",
									StatusImage = imgDoorStatus,
									SdkKey = "",
									Online=false,
									DoorId=""
								});
					}
				}
				catch (Exception)
				{
				}
			});

			//显示当前显示的内容
			listView.ItemsSource = doorItems;
			// Ends the pull-to-refresh indicator, whether the load came from the server or the
			// local store.
			listView.IsRefreshing=false;

			//如果只有1个蓝牙方式的门，自动打开
			if(BlueThooth && doorItems.Count==1 && OnOpenDoorRequest!=null && doorItems[0].DoorId.Length>0)
			{
				//开门
				OnOpenDoorRequest(doorItems[0].DoorId,doorItems[0].SdkKey,DoorOpenType.AutoSelect);
			}
		}

		/// <summary>
		/// Clearing the selection lets the same row be tapped again; the resulting null selection
		/// event is ignored by the null check.
		/// </summary>
		void OnList_Select(object sender, EventArgs e)
		{
			var DoorItem = ((DoorItem)((ListView)sender).SelectedItem);
			((ListView)sender).SelectedItem=null;
			if (DoorItem != null)
			{
				//开门
				DoorOpenType type=DoorOpenType.AutoSelect;
				// Selecting the placeholder row still raises the request, with an empty id and
				// key.
				if(OnOpenDoorRequest!=null)
				{
					OnOpenDoorRequest(DoorItem.DoorId,DoorItem.SdkKey,type);
				}
			}
		}
	}
}
