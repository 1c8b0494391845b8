/*
 * A struct carrying one Message string through JSON. Serialize writes it under the "Message" key.
 * Deserialize assigns it only when that lookup is not null, so JSON without the key leaves the
 * current Message as it was.
 */
using System.Xml.Serialization;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.Services;
using uFrame.MVVM.ViewModels;
using uFrame.Kernel.Serialization;
using uFrame.Json;
using UnityEngine;
using uFrame.Serialization;
using uFrame.Serialization.Surrogates;

namespace Welravia
{
	public struct LevelMessageCommand : IJSonSerializable
	{

        private string _Message;

	public string Message
	{
	get { return this._Message; }
	set
	{
	this._Message = value;
	}
	}
	public string Serialize()
	{
	var jsonObject = new JSONClass();
	jsonObject.Add("Message",new JSONData(this.Message));
	return jsonObject.ToString();
	}
	public void Deserialize(string json)
	{
	var jsonObject = JSON.Parse(json);
	if (jsonObject["Message"] != null)
	{
	this.Message = jsonObject["Message"].AsString;
	}
	}
	}
}
