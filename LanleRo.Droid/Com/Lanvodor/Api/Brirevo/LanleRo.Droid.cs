using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;

namespace Com.Lanvodor.Api.Brirevo
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='BrireVoAdvCallback']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/BrireVoAdvCallback", "", "Com.Lanvodor.Api.Brirevo.ILLingAdvCallbackInvoker")]
	public interface ILLingAdvCallback : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='BrireVoAdvCallback']/method[@name='onStartFail' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onStartFail", "(I)V", "GetOnStartFail_IHandler:Com.Lanvodor.Api.Brirevo.ILLingAdvCallbackInvoker, LanleRo.Droid")]
		void OnStartFail (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='BrireVoAdvCallback']/method[@name='onStartSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onStartSuccess", "()V", "GetOnStartSuccessHandler:Com.Lanvodor.Api.Brirevo.ILLingAdvCallbackInvoker, LanleRo.Droid")]
		void OnStartSuccess ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='BrireVoAdvCallback']/method[@name='onStopFail' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onStopFail", "()V", "GetOnStopFailHandler:Com.Lanvodor.Api.Brirevo.ILLingAdvCallbackInvoker, LanleRo.Droid")]
		void OnStopFail ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='BrireVoAdvCallback']/method[@name='onStopSuccess' and count(parameter)=0]"
		[global::Android.Runtime.Register ("onStopSuccess", "()V", "GetOnStopSuccessHandler:Com.Lanvodor.Api.Brirevo.ILLingAdvCallbackInvoker, LanleRo.Droid")]
		void OnStopSuccess ();

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='ScanDeviceStateListener']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/ScanDeviceStateListener", "", "Com.Lanvodor.Api.Brirevo.IScanDeviceStateListenerInvoker")]
	public interface IScanDeviceStateListener : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='ScanDeviceStateListener']/method[@name='onFoundDevice' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[global::Android.Runtime.Register ("onFoundDevice", "(Ljava/lang/String;Ljava/lang/String;II)V", "GetOnFoundDevice_Ljava_lang_String_Ljava_lang_String_IIHandler:Com.Lanvodor.Api.Brirevo.IScanDeviceStateListenerInvoker, LanleRo.Droid")]
		void OnFoundDevice (string p0, string p1, int p2, int p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='ScanDeviceStateListener']/method[@name='onScanComplete' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onScanComplete", "(I)V", "GetOnScanComplete_IHandler:Com.Lanvodor.Api.Brirevo.IScanDeviceStateListenerInvoker, LanleRo.Droid")]
		void OnScanComplete (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo']/interface[@name='ScanDeviceStateListener']/method[@name='onScanFaild' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("onScanFaild", "(IILjava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetOnScanFaild_IILjava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler:Com.Lanvodor.Api.Brirevo.IScanDeviceStateListenerInvoker, LanleRo.Droid")]
		void OnScanFaild (int p0, int p1, string p2, string p3, string p4);

	}
}

namespace Com.Lanvodor.Api.Brirevo.Bluetooth.BLE {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/interface[@name='OnScanListener']"
	[global::Android.Runtime.Register ("com/lanvodor/api/brirevo/bluetooth/BLE/OnScanListener", "", "Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.IOnScanListenerInvoker")]
	public interface IOnScanListener : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.lanvodor.api.brirevo.bluetooth.BLE']/interface[@name='OnScanListener']/method[@name='onScanFinished' and count(parameter)=1 and parameter[1][@type='java.util.HashMap&lt;android.bluetooth.BluetoothDevice, java.lang.Integer&gt;']]"
		[global::Android.Runtime.Register ("onScanFinished", "(Ljava/util/HashMap;)V", "GetOnScanFinished_Ljava_util_HashMap_Handler:Com.Lanvodor.Api.Brirevo.Bluetooth.BLE.IOnScanListenerInvoker, LanleRo.Droid")]
		void OnScanFinished (global::System.Collections.Generic.IDictionary<global::Android.Bluetooth.BluetoothDevice, global::Java.Lang.Integer> p0);

	}
}
