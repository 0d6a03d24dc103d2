/*
 * Adapts the generated SOAP client to ISoapService and guards each remote call with a reachability
 * check. TestNetwork first asks Android's ConnectivityManager whether a network is active. It then
 * resolves the host of the current url and opens and closes a plain TCP connection to its port.
 * Only when both steps succeed does a method forward its arguments to the proxy. Every call
 * repeats the check, so each request costs a DNS lookup and a TCP handshake before the SOAP
 * request itself.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using static Android.Provider.DocumentsContract;
using static Android.Provider.Telephony;
using Eltarel.Data;

namespace Eltarel.Droid
{
	/// <summary>
	/// Wraps the generated SOAP proxy so that every call first runs TestNetwork; when the check
	/// fails, int methods return -1, string methods "" and bool methods false, without calling the
	/// service. blacklist throws instead, since its false means the phone is blacklisted.
	/// </summary>
	public class QrcodeWebServiceWrapper : ISoapService,IDisposable
	{
		/// <summary>
		/// Generated proxy, created in the constructor and set to null by Dispose, so no other
		/// member may be used after Dispose.
		/// </summary>
		QrcodeWebService.qrcode qrcode = null;

		public QrcodeWebServiceWrapper()
		{
			qrcode = new QrcodeWebService.qrcode();
		}


		/// <summary>
		/// A second call finds qrcode already null and does nothing.
		/// </summary>
		public void Dispose()
		{
			if (this.qrcode != null)
			{
				this.qrcode.Dispose();
				this.qrcode = null;
			}
		}


		/// <summary>
		/// Forwards to the proxy's endpoint. TestNetwork parses this value with new Uri outside any
		/// try, so it must hold an absolute URI before any service method runs, or that call
		/// throws.
		/// </summary>
		public string url
		{
			get { return this.qrcode.Url; }
			set { this.qrcode.Url = value; }
		}

		public string version
		{
			get;set;
			
		}

		/// <summary>
		/// Returns the first address DNS gives, IPv4 or IPv6; it throws if the lookup fails or
		/// returns no addresses.
		/// </summary>
		public static IPAddress ResolveHostAddress(string ip)
		{
			IPAddress[] iPAddresses = Dns.GetHostAddresses(ip);
			Debug.WriteLine("MaptoIpV6 from {0} mapto {1}", ip, iPAddresses[0].ToString());
			return iPAddresses[0];
		}

		/// <summary>
		/// Returns true only when Android reports an available active network and a TCP connect to
		/// the service host and port succeeds. A failure in either stage is logged or swallowed and
		/// gives false.
		/// </summary>
		private bool TestNetwork()
		{
			bool bNetwork = false;
			Uri u = new Uri(url);
			string ip = u.Host;
			int port = 443;
			if (url.IndexOf("https") < 0)
			{
				port = u.IsDefaultPort ? 80 : u.Port;
			}
			else
			{
				port = u.IsDefaultPort ? 443 : u.Port;
			}
			TcpClient tcpClient = null;
            
            try
            {
                Android.Net.ConnectivityManager cm = (Android.Net.ConnectivityManager)MainActivity.AppContext.ApplicationContext.GetSystemService(Android.Content.Context.ConnectivityService);
                if (cm != null)
                {
                    // With no active network, ActiveNetworkInfo is null and this dereference
                    // throws; the catch turns that into false.
                    bNetwork = cm.ActiveNetworkInfo.IsAvailable;
                }
            }
            catch
            {
                bNetwork = false;
            }
			
			if (!bNetwork)
			{
				Debug.WriteLine("Network can't connect");
				return bNetwork;
			}
			bNetwork = false;
			tcpClient = null;
			try
			{
                IPAddress ipaddress = ResolveHostAddress(ip);
				// The socket's address family must match the resolved address, so an IPv6 result
				// needs an InterNetworkV6 client, while the default constructor covers IPv4.
				if (ipaddress.AddressFamily == AddressFamily.InterNetworkV6)
				{
					tcpClient = new TcpClient(AddressFamily.InterNetworkV6);
				}
				else
				{
					tcpClient = new TcpClient();
				}
				// Connect blocks until the handshake completes or fails, so the check can delay
				// the caller. The connection is closed at once because it only proves the host is
				// reachable.
				tcpClient.Connect(ipaddress, port);
				bNetwork = true;
				Debug.WriteLine("Network IsAvailable");
				tcpClient.Client.Close();
				tcpClient.Close();
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.Message + e.StackTrace);
			}

			return bNetwork;

		}

		public int proprietorregister(string invitecode,string phonenumber,string name,string pass)
		{
			if (!TestNetwork())
				return -1;
			return qrcode.proprietorregister(invitecode,phonenumber,name,pass);
		}
		public int proprietorupdate(string proprietorId, int paramtype, string paramvalue)
		{
			if (!TestNetwork())
				return -1;
			return qrcode.proprietorupdate(proprietorId, paramtype, paramvalue);
		}
		public string proprietorlogin(string name, string pass, int passtype)
		{
			if (!TestNetwork())
				return "";
			return qrcode.proprietorlogin(name, pass, passtype);
		}

		public string proprietorqrcode(string proprietorId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.proprietorqrcode(proprietorId);
		}

		public string proprietorqrinfo(string proprietorId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.proprietorqrinfo(proprietorId);
		}

		public string makeqrcode(string qrcodeinfo, int effectNumber, int endtime)
		{
			if (!TestNetwork())
				return "";
			return qrcode.makeqrcode(qrcodeinfo, effectNumber, endtime);
		}

		public string visitorqrcode(string invitecode)
		{
			if (!TestNetwork())
				return "";
			return qrcode.visitorqrcode(invitecode);
		}

		public string createvisitor(string visitorphone, string visitorname, bool withcar, string IdNumber, string proprietorId, DateTime visitBeginTime, DateTime visitEndTime, string autoAim, string autoFloor, string baseFlooId, string companyId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.createvisitor(visitorphone, visitorname, withcar, IdNumber, proprietorId,visitBeginTime, visitEndTime, autoAim, autoFloor,  baseFlooId,  companyId);
		}
		public string getproprietorsdoors(string proprietorId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.getproprietorsdoors(proprietorId);
		}

		public string Getproprietorsfloornumber(string proprietorId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.Getproprietorsfloornumber(proprietorId);

		}

		public string Getproprietorsbuilding(string proprietorId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.Getproprietorsbuilding(proprietorId);
		}
		public int remoteopendoor(string door, string dalsatiaId)
		{
			if (!TestNetwork())
				return -1;
			return qrcode.remoteopendoor(door, dalsatiaId);
		}

		public string getattendance(string proprietorId, int type, string beginTime, string endTime)
		{
			if (!TestNetwork())
				return "";
			// The proxy method has a different name, but the arguments pass through in the same
			// order.
			return qrcode.GetAttendenceRecords(proprietorId, type, beginTime, endTime);
		}
		public bool setattendancenotes(string proprietorId, string attendancedate, string notes)
		{
			if (!TestNetwork())
				return false;
			// The proxy takes notes before the date, so these two arguments are swapped relative
			// to this method's parameters.
			return qrcode.SetAttendenceNotes(proprietorId, notes, attendancedate);
		}
		public bool blacklist(string phone)
		{

			if (!TestNetwork())
				throw new WebException("Network can't connect");
			return qrcode.GetBlackList(phone);
		}

		public int proregister(string phone, string pass)
		{
			if (!TestNetwork())
				return -1;
			return qrcode.proregister(phone, pass);
		}

		public int WriteShakeOpenLog(string OwnerQrcodeOpenLogJson)
		{
			if (!TestNetwork())
				return -1;
			return qrcode.WriteShakeOpenLog(OwnerQrcodeOpenLogJson);
		}

		public string GetVisitors(String proprietorId, int permision)
		{
			if (!TestNetwork())
				return "";
			return qrcode.GetVisitors(proprietorId, permision);


		}
		public string PermitVisitor(String VisitorId, bool allow)
		{
			if (!TestNetwork())
				return "";
			return qrcode.PermitVisitor(VisitorId, allow);
		}

		public string getappversions()
		{
			if (!TestNetwork())
				return "";
			return qrcode.GetAppVersions();

		}

		public string Getproprietorsfloornumberforbuild(string proprietorId,string buildId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.Getproprietorsfloornumberforbuild(proprietorId,buildId);
		}

		public string ProforgetPasswordSendSMS(string phone)
		{
			if (!TestNetwork())
				return "";
			return qrcode.ProforgetPasswordSendSMS(phone);
		}

		public int UpdateProprietorPass(string invitecode, string phone, string pass)
		{
			if (!TestNetwork())
				return -1;
			return qrcode.UpdateProprietorPass(invitecode,phone,pass);
		}

		public string Getproprietorsdoorforbuild(string proprietorId, string buildId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.Getproprietorsdoorforbuild(proprietorId,buildId);
		}

		public string GetPurposeAndCompanyFloor( string proprietorId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.GetPurposeAndCompanyFloor(proprietorId);
		}
		public string GetProprietorVisitHistory(string proprietorId, int startRow)
		{
			if (!TestNetwork())
				return "";
			return qrcode.GetProprietorVisitHistory(proprietorId, startRow);
		}

		public string GetVisitorInfoByNameOrPhone(string nameOrPhone, int type, string proprietorId)
		{
			if (!TestNetwork())
				return "";
			return qrcode.GetVisitorInfoByNameOrPhone(nameOrPhone,type,proprietorId);

		}

	}
}
