/*
 * On start, copies the inspector-set region and credentials into ZDynamoDB's static settings, then
 * gathers device, CPU, GPU and screen details into a CItem and sends its table to
 * ZDynamoDB.PutItem for the configured table.
 */
using UnityEngine;
using System.Collections;

public class ZDeviceInfo : MonoBehaviour 
{
	public string Region;
	public string Table;
	public string AWS_ACCESS_KEY_ID = "AWSACCESSKEY";
	public string AWS_SECRET_ACCESS_KEY = "AWSSECRETKEYUPDATEME";

	// Use this for initialization
	void Start () 
	{
		// These must be assigned before PutItem, which reads the static keys and region while
		// signing.
		ZDynamoDB.AccessKeyId = AWS_ACCESS_KEY_ID;
		ZDynamoDB.SecretAccessKey = AWS_SECRET_ACCESS_KEY;
		ZDynamoDB.Region = Region;

		CItem oItem = PrepareInfo();
		Hashtable oData = oItem.GetHT();
		ZDynamoDB.PutItem(Table,oData);
	}

	private CItem PrepareInfo()
	{
		string sPlatform = "android";
		string sModel = SystemInfo.deviceModel;
		string sManufacturer;
		string sDevice;
		// Splits at the first space, so "Acme Phone 5" gives manufacturer "Acme" and model "Phone
		// 5"; no space, or a space at index 0, leaves the manufacturer unknown and keeps the whole
		// string.
		int nIndex = sModel.IndexOf(' ');
		if( nIndex > 0 )
		{
			sManufacturer = sModel.Substring(0,nIndex);
			sDevice = sModel.Substring(nIndex+1);
		}
		else
		{
			sManufacturer = "<unknown>";
			sDevice = sModel;
		}

		CItem oItem = new CItem();
		oItem.Add("platform",sPlatform);
		oItem.Add("manufacturer",sManufacturer);
		oItem.Add("model",sDevice);
		oItem.Add("cpuType",SystemInfo.processorType);
		oItem.Add("cpuCount",SystemInfo.processorCount);
		oItem.Add("cpuMemory",SystemInfo.systemMemorySize);
		oItem.Add("gpuName",SystemInfo.graphicsDeviceName);
		oItem.Add("gpuVersion",SystemInfo.graphicsDeviceVersion);
		oItem.Add("gpuVendor",SystemInfo.graphicsDeviceVendor);
		oItem.Add("gpuMemory",SystemInfo.graphicsMemorySize);
		oItem.Add("width",Screen.width);
		oItem.Add("height",Screen.height);

		return oItem;
	}
}
