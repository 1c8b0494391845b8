/*
 * Value type describing one scene change: the scene to load, the scene to unload, the loading
 * style, a fade flag and settings for the new scene. The properties only wrap private fields.
 * Serialize and Deserialize carry every field except SceneSettings, which a JSON round trip leaves
 * at its default.
 */
using uFrame.Kernel;
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
public struct SceneTransitionCommand : IJSonSerializable	{
	#region Private Members

	private string _LoadSceneName;
	/// <summary>
	/// Not written by Serialize, so it is lost when the command goes through JSON.
	/// </summary>
	private ISceneSettings _SceneSettings;
	private bool _IsFadeOut;
	private LoadingType _LoadingType;
	private string _UnloadSceneName;

	#endregion

	#region Public Properties
	public string LoadSceneName
	{
		get
		{
			return _LoadSceneName;
		}
		set
		{
			_LoadSceneName = value;
		}
	}
	public ISceneSettings SceneSettings
	{
		get
		{
			return _SceneSettings;
		}
		set
		{
			_SceneSettings = value;
		}
	}
	public bool IsFadeOut
	{
		get
		{
			return _IsFadeOut;
		}
		set
		{
			_IsFadeOut = value;
		}
	}
	public LoadingType LoadingType
	{
		get
		{
			return _LoadingType;
		}
		set
		{
			_LoadingType = value;
		}
	}
	public string UnloadSceneName
	{
		get
		{
			return _UnloadSceneName;
		}
		set
		{
			_UnloadSceneName = value;
		}
	}
	#endregion

	#region Serialization
	public string Serialize()
	{
		JSONClass jsonClass = new JSONClass();
		jsonClass.Add("LoadSceneName", new JSONData(LoadSceneName));
		jsonClass.Add("IsFadeOut", new JSONData(IsFadeOut));
		// Stored as the enum's integer, so reordering LoadingType changes what earlier JSON means.
		jsonClass.Add("LoadingType", new JSONData((int)LoadingType));
		jsonClass.Add("UnloadSceneName", new JSONData(UnloadSceneName));
		return jsonClass.ToString();
	}
	public void Deserialize(string json)
	{
		// Each key is applied only when present; absent keys leave this struct's current values,
		// so "{}" changes nothing.
		JSONNode jsonNode = JSON.Parse(json);
		if (jsonNode["LoadSceneName"] != null)
		{
			LoadSceneName = jsonNode["LoadSceneName"].AsString;
		}
		if (jsonNode["IsFadeOut"] != null)
		{
			IsFadeOut = jsonNode["IsFadeOut"].AsBool;
		}
		if (jsonNode["LoadingType"] != null)
		{
			LoadingType = (LoadingType)jsonNode["LoadingType"].AsInt;
		}
		if (jsonNode["UnloadSceneName"] != null)
		{
			UnloadSceneName = jsonNode["UnloadSceneName"].AsString;
		}
	}
	#endregion
}
}
